/*
 * Plays a scripted car ride as a chain of iTween moves, each naming the next method of this object
 * in its oncomplete callback. The chain runs from a camera pan and the car's arrival, through a
 * loop that brings "t1" to "t5" into place one per call to move, to a stop where "hand" and "h"
 * animate, and ends with a drive-off that reveals "next". ProgressIndex is the only state carried
 * between steps, and PauseCarMovers and ResumeCarMovers bracket each stop.
 */
using UnityEngine;

public class CarRideSequence : MonoBehaviour {
	public GameObject camera;
	public GameObject car;
	/// <summary>
	/// Counts calls to move; it picks which "t" object moves next and which one add equips.
	/// </summary>
	public int ProgressIndex;
	// Use this for initialization
	void Start () {
		ProgressIndex = 0;

		GameObject.Find("bs").GetComponent<AudioSource> ().Play ();

		// Callbacks are looked up by name on oncompletetarget, so renaming step1, move, step2,
		// step3, step4 or add breaks the chain.
		iTween.MoveTo(camera, iTween.Hash("x",-4.7f,"y",0f,"time",3f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step1", "oncompletetarget", gameObject));


	}
	public void step1(){
		iTween.MoveTo(car, iTween.Hash("x",-6.12f,"y",-1.14f,"time",2.5f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "move", "oncompletetarget", gameObject));
	}
	public void move(){
		
		GameObject.Find ("bs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("bbbb").GetComponent<tk2dSpriteAnimator> ().Stop ();
		PauseCarMovers ();
		// Incremented before the test, so the first call moves "t1"; a call that raises it from 5
		// to 6 skips the "t" objects and resumes the ride.
		ProgressIndex = ProgressIndex + 1;
		if (ProgressIndex < 6) {
			// Every "t" object goes to the same point; add then reads the same ProgressIndex, so
			// it equips the object that just arrived.
			iTween.MoveTo (GameObject.Find ("t" + ProgressIndex),iTween.Hash("x",-1.23f,"y",-0.13f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "add", "oncompletetarget", gameObject));
		} else {
			GameObject.Find ("bbbb").GetComponent<tk2dSpriteAnimator> ().Play ();
			ResumeCarMovers ();
			GameObject.Find ("bs").GetComponent<AudioSource> ().Play ();

			iTween.MoveTo(camera, iTween.Hash("x",4.7f,"y",0f,"time",3f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step", "oncompletetarget", gameObject));
			// Only this tween continues the chain, into step2.
			iTween.MoveTo (car,iTween.Hash("x",5.8117f,"y",-1.14f,"time",2.5f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step2", "oncompletetarget", gameObject));

		}
	}
	public void step2(){

		PauseCarMovers ();

		GameObject.Find ("bs").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("ss").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("bbbb").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("fr").GetComponent<ParticleSystem> ().Play ();
		// The delays form one timeline: "h" turns at 0.2 s, "hand" moves out from 0.5 to 2.5 s and
		// back from 2.5 to 4.5 s, "h" turns back at 4.5 s, and the last hand move, from 5 to 7 s,
		// calls step3. Each hand move starts as the previous one ends, so changing one time means
		// shifting the later delays.
		iTween.RotateTo(GameObject.Find ("h"), iTween.Hash("Z",-27,"time",.5f,"easetype",iTween.EaseType.easeInOutCirc,"delay",.2f,"oncomplete",string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash("x",6.56f,"y",0.87f,"time",2f,"easetype",iTween.EaseType.easeInOutCirc,"delay",.5f,"oncomplete","step","oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash("x",3.69f,"y",0.87f,"time",2f,"easetype",iTween.EaseType.easeInOutCirc,"delay",2.5f,"oncomplete","step","oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find ("h"), iTween.Hash("Z",-5.29,"time",.5f,"easetype",iTween.EaseType.easeInOutCirc,"delay",4.5f,"oncomplete",string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash("x",5.2f,"y",0.87f,"time",2f,"easetype",iTween.EaseType.easeInOutCirc,"delay",5f,"oncomplete","step3","oncompletetarget", gameObject));
	}
	public void step3(){

		GameObject.Find ("ss").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("fr").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("bbbb").GetComponent<tk2dSpriteAnimator> ().Play ();
		ResumeCarMovers ();
		// x 25.8117 is 20 units past the stop at 5.8117 reached from move.
		iTween.MoveTo (car,iTween.Hash("x",25.8117f,"y",-1.14f,"time",2.5f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step4", "oncompletetarget", gameObject));
	}
	public void step4(){
		
		GameObject.Find ("bbbb").GetComponent<tk2dSpriteAnimator> ().Stop ();
		PauseCarMovers ();
		GameObject.Find("ends").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("end").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 7.5f, "y", -2.02f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutQuart, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		// The pingPong loop keeps "next" pulsing until the scene changes.
		iTween.ScaleTo(GameObject.Find ("next"), iTween.Hash("x",1.4f,"y",1.2f,"time",.9f, "easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));


	}
	public void add(){
		// The name is built when the tween ends, so ProgressIndex must not change during the
		// one-second move.
		GameObject.Find ("t" + ProgressIndex).AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("t" + ProgressIndex).AddComponent<s4_drag> ();
	}
	public void PauseCarMovers(){
		
		// Pauses the iTweens on every object tagged "www", so they move only while the car drives.
		GameObject[] gosArray = GameObject.FindGameObjectsWithTag ("www"); 
		foreach(GameObject go in gosArray){ iTween.Pause(go ); }
	}
	public void ResumeCarMovers(){
		GameObject[] gosArray = GameObject.FindGameObjectsWithTag ("www"); 
		foreach(GameObject go in gosArray){ iTween.Resume(go ); }
	}
	public void gonext(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Loads the scene at build index 5.
		Application.LoadLevel (5);
	}
	// Update is called once per frame
	void Update () {

	}
}
