/*
 * Plays the closing scene: the camera, truck and plan glide right together. When the plan's 5.5 s
 * move finishes, step1 stops the wheels and the sound, plays the end effects, shows a Chartboost
 * ad, and bounces in the rate, home and replay buttons. goh, gor and rateus are the handlers for
 * those buttons.
 */
using UnityEngine;

public class EndScreenController : MonoBehaviour {

	public GameObject truck;
	public GameObject TruckWheel1;
	public GameObject TruckWheel2;
	public GameObject TruckWheel3;
	public GameObject TruckWheel4;
	public GameObject plan;

	public GameObject camera;

	public GameObject home;
	public GameObject rate;
	public GameObject replay;


	// Use this for initialization
	void Start () {
		GameObject.Find("tg").GetComponent<AudioSource>().Play();
		iTween.MoveTo(camera, iTween.Hash("x", 23.5f, "y", 0f, "time", 5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
		iTween.MoveTo(truck, iTween.Hash("x", 23.8f, "y", -1.3f, "time", 5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
		// Only the plan's tween leads to step1; at 5.5 s it outlasts the 5 s camera and truck
		// moves, so step1 runs after both have arrived.
		iTween.MoveTo(plan, iTween.Hash("x", 30.9f, "y", 2.1f, "time", 5.5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));
	}

	public void step1()
	{
		iTween.Pause(TruckWheel1);
		iTween.Pause(TruckWheel2);
		iTween.Pause(TruckWheel3);
		iTween.Pause(TruckWheel4);
		GameObject.Find("tg").GetComponent<AudioSource>().Stop();
		GameObject.Find("ends").GetComponent<AudioSource>().Play();
		GameObject.Find("end").GetComponent<ParticleSystem>().Play();
		TsAdsManager.ShowChartboost();
		// Delays of 0, 0.5 and 1 s stagger the arrival of the three buttons.
		iTween.MoveTo(rate, iTween.Hash("x", 21.75f, "y", 0.28f, "time", 2.1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(home, iTween.Hash("x", 20.72f, "y", 1.42f, "time", 2.1f, "delay", .5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.MoveTo(replay, iTween.Hash("x", 22.83f, "y", 1.42f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step3", "oncompletetarget", this.gameObject));
	}

	public void goh()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Home goes to build index 0, while gor reloads index 1.
		Application.LoadLevel(0);
	}

	public void gor()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}

	public void rateus()
	{	GameObject.Find("click").GetComponent<AudioSource>().Play();
		TsAdsManager.RateUs();
	}


	// Update is called once per frame
	void Update () {
	
	}
}
