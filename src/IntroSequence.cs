/*
 * Runs an intro as a chain of iTween callbacks and button presses. After a camera pan the wheel
 * becomes pressable; pressing it spins the wheel and grows ProgressPanel, and then the action
 * button becomes pressable. Pressing that button sends "hand" through a sequence that pushes the
 * button, pans to the car and drives it away before "next" appears. Each step is reached only from
 * a tween's oncomplete or from OnWheelPressed or OnButtonPressed, so those links fix the order.
 */
using UnityEngine;

public class IntroSequence : MonoBehaviour {
	public GameObject camera;
	public GameObject wheel;
	public GameObject ProgressPanel;
	public GameObject WheelGlow;
	public GameObject ButtonGlow;
	public GameObject ActionButton;
    public GameObject hand;
    public GameObject car;
    // Use this for initialization
    void Start () {
		TsAdsManager.InitializeAdmobInterstitial();
		// Both buttons start disabled and are enabled only when their step is reached, and each
		// handler disables its button again, so each press runs once per enabling.
		wheel.GetComponent<tk2dButton>().enabled=false;
		ActionButton.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(camera, iTween.Hash("x",-4.7f,"y",0f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step1", "oncompletetarget", gameObject));
	}
	public void step1(){
		wheel.GetComponent<tk2dButton>().enabled=true;
		// Alpha 1 shows the glow; the press handlers set alpha 0 to hide it.
		WheelGlow.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	public void step2(){
		GameObject.Find("fs").GetComponent<AudioSource> ().Stop ();
		// Pauses tweens on the wheel; LoopRotate spins it through iTween, so this stops the
		// spinning too.
		iTween.Pause(wheel);
		iTween.MoveTo(camera, iTween.Hash("x",-3.52f,"y",0f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step3", "oncompletetarget", gameObject));
	}
	public void step3(){
		ButtonGlow.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		ActionButton.GetComponent<tk2dButton>().enabled=true;
	}
	public void step4(){
		car.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo(hand, iTween.Hash("x",-4.89f,"y",1.27f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step5", "oncompletetarget", gameObject));
		// The button rises back to y 0.54 with the hand, undoing the press from OnButtonPressed;
		// only the hand's tween leads on, to step5.
		iTween.MoveTo(ActionButton, iTween.Hash("x",-0.69f,"y",0.54f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step", "oncompletetarget", gameObject));
	}
	public void step5(){
		iTween.MoveTo(camera, iTween.Hash("x",4.77f,"y",0f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step", "oncompletetarget", gameObject));
		iTween.MoveTo(hand, iTween.Hash("x",6.04f,"y",1.27f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step6", "oncompletetarget", gameObject));
	}
	public void step6(){
		GameObject.Find ("bs").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(hand, iTween.Hash("x",6.04f,"y",-0.41f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step7", "oncompletetarget", gameObject));
	}
	public void step7(){
        // Assigning transform.parent keeps the car's world position, so the world-space MoveTo to
        // x 13 below is unaffected, and from here on the car follows "s3".
        car.transform.parent = GameObject.Find("s3").transform;
        iTween.MoveTo(hand, iTween.Hash("x",6.04f,"y",1.27f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step", "oncompletetarget", gameObject));
		iTween.MoveTo (car, iTween.Hash ("x", 13f, "y", -1.02f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.easeInOutCirc, "oncomplete", "step8", "oncompletetarget", gameObject));
	}
	public void step8(){

GameObject.Find("bs").GetComponent<AudioSource> ().Stop ();
GameObject.Find("bbbb").GetComponent<tk2dSpriteAnimator> ().Stop ();

			GameObject.Find("ends").GetComponent<AudioSource> ().Play ();
			GameObject.Find("end").GetComponent<ParticleSystem> ().Play ();
			// Same reveal as at the end of the car ride: "next" slides in after one second, then
			// pulses without end.
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",7.5f,"y",-2.02f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.easeOutQuart,"oncomplete",string.Empty, "oncompletetarget", gameObject));
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1.4f,"y",1.2f,"time",.9f, "easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void OnButtonPressed(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		ActionButton.GetComponent<tk2dButton>().enabled=false;
		ButtonGlow.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		// Hand and button move down together over 2 s to act out a press; the hand's arrival calls
		// step4.
		iTween.MoveTo(hand, iTween.Hash("x",-4.89f,"y",-0.98f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step4", "oncompletetarget", gameObject));
		iTween.MoveTo(ActionButton, iTween.Hash("x",-0.69f,"y",-0.28f,"time",2f,"delay",0f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step", "oncompletetarget", gameObject));
	}
	public void OnWheelPressed(){

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Each press adds one LoopRotate; disabling the wheel button just below keeps it to one,
		// and step2 later pauses the spin.
		wheel.AddComponent<LoopRotate> ();
		GameObject.Find ("fs").GetComponent<AudioSource> ().Play ();
		wheel.GetComponent<tk2dButton>().enabled=false;
		WheelGlow.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		// Growing ProgressPanel to full scale takes 2 s and then calls step2.
		iTween.ScaleTo(ProgressPanel, iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.easeInOutCirc, "oncomplete", "step2", "oncompletetarget", gameObject));
	}
	public void gonext(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}
	// Update is called once per frame
	void Update () {

	}
}
