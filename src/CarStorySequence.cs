/*
 * Plays a scripted cut-scene and then a six-piece puzzle, with each iTween tween's oncomplete
 * sending the next step method to this object. The camera pans, the car drives in, and a hand
 * lifts the car and carries it off, after which step4 passes control to move. move reveals one
 * piece from t1 to t6 at a time, and a second hand delivers it in AddPiece. The s5_drag added to
 * that piece calls move back here once it reaches its target, so pieceIndex is the counter the two
 * classes share.
 */
using UnityEngine;

public class CarStorySequence : MonoBehaviour {
	public GameObject car;
	public GameObject hand;
	public GameObject camera;
	public GameObject hand2;
	/// <summary>
	/// Number of the piece handed out last: 0 until move first runs, then 1 to 6, and 7 once the
	/// ending plays.
	/// </summary>
	private int pieceIndex;
	void Start () {
		pieceIndex = 0;
		GameObject.Find("bs").GetComponent<AudioSource>().Play();
		// A 3 s camera pan whose completion sends step1, starting the chain.
		iTween.MoveTo(camera, iTween.Hash("x", -4.7f, "y", 0f, "time", 3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
	
	}
	public void step1()
	{
		iTween.MoveTo(car, iTween.Hash("x", -7.06f, "y", -0.79f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", gameObject));

	}
	public void step2()
	{
		// Stops the "bs" sound started in Start and the "bbbb" animation, and freezes tweens on
		// every "www"-tagged object before the hand reaches down.
		GameObject.Find("bs").GetComponent<AudioSource>().Stop();
		GameObject.Find("bbbb").GetComponent<tk2dSpriteAnimator>().Stop();
		PauseTaggedObjects();
		iTween.MoveTo(hand, iTween.Hash("x", -7.2f, "y", 1.47f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step3", "oncompletetarget", gameObject));
	}
	public void step3()
	{
		// Parenting the car to the hand makes it follow the hand's later moves. The 0.5 s local
		// move then seats it at (0.13, -1.65) relative to the hand.
		car.transform.parent = hand.transform;
		iTween.MoveTo(car, iTween.Hash("x", 0.13f, "y", -1.65f, "time", 0.5f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", gameObject));
		// Camera and hand wait 0.5 s for the car to settle, then travel right together. Only the
		// hand's tween continues the chain, to step4.
		iTween.MoveTo(camera, iTween.Hash("x", 3.62f, "y", 0f, "time", 2f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", gameObject));

		iTween.MoveTo(hand, iTween.Hash("x", 4.94f, "y", 1.47f, "time", 2f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", gameObject));

	}
	public void step4()
	{
		// Re-parenting to "s5" frees the car from the hand, so it stays put while the hand leaves
		// to x 12.
		car.transform.parent = GameObject.Find("s5").transform;
		iTween.MoveTo(hand, iTween.Hash("x", 12f, "y", 1.47f, "time", 1.5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "move", "oncompletetarget", gameObject));
	}
	public void move()
	{
		pieceIndex = pieceIndex + 1;
		// Values 1 to 6 hand out t1 to t6, and the seventh call ends the puzzle. move runs again
		// only when a piece is placed, so one piece is out at a time and pieceIndex still names it
		// in AddPiece.
		if (pieceIndex <= 6) {
			GameObject.Find ("t" + pieceIndex).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			iTween.MoveTo (hand2, iTween.Hash ("x", 0.31f, "y", 1.01f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "AddPiece", "oncompletetarget", gameObject));
		} else {
			GameObject.Find("ends").GetComponent<AudioSource>().Play();
			GameObject.Find("end").GetComponent<ParticleSystem>().Play();
			// Ending: "next" bounces in after 1 s and then pulses in scale in an endless ping-pong
			// loop.
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 7.5f, "y", -2.02f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType",iTween.LoopType.pingPong));
			
		}
	}
	public void AddPiece()
	{
		// Runs when hand2 arrives. Moving piece pieceIndex under "s5" and adding s5_drag makes it
		// draggable, while hand2 heads back to x -3.36.
		GameObject.Find("t"+pieceIndex).transform.parent =  GameObject.Find("s5").transform;
		iTween.MoveTo(hand2, iTween.Hash("x", -3.36f, "y", 1.01f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find("t"+pieceIndex).AddComponent<ScaleBtnEffect>();
		GameObject.Find("t"+pieceIndex).AddComponent<s5_drag>();
	}
	/// <summary>
	/// Pauses the tweens on every "www"-tagged object. ResumeTaggedObjects undoes this for the same
	/// set.
	/// </summary>
	public void PauseTaggedObjects()
	{
		GameObject[] gbjs = GameObject.FindGameObjectsWithTag("www");
		foreach(GameObject x in gbjs)
		{
			iTween.Pause(x);
		}
	}
	public void ResumeTaggedObjects()
	{
		GameObject[] gbjs = GameObject.FindGameObjectsWithTag("www");
		foreach(GameObject x in gbjs)
		{
			iTween.Resume(x);
		}
	}
	/// <summary>
	/// Plays "click" and loads the scene at build index 6.
	/// </summary>
	public void gonext() {
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel (6);
	}
	
	void Update () {
	
	}
}
