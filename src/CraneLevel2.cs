/*
 * Scripts the second level as a chain of iTween moves whose oncomplete callbacks call the next
 * step on this object, with two player inputs gating it. A truck delivers trash, a holder carries
 * the trash into dish1, and a cap closes over it. The wheel's tk2dButton is then enabled, and
 * StartWheelRotation schedules step7 with a 2 s Invoke; step7 brings in a lighter, which step8
 * makes draggable. step9 burns the contents: the fire shows and Pivot1 rotates, then the trash
 * hides, lava appears, and holder2 moves DishPiece over to dish2. Finally the hand's button is
 * enabled, FinishPour tips the hand and Pivot2 while shrinking the lava, and step77 reveals the
 * next button.
 */
using UnityEngine;

public class CraneLevel2 : MonoBehaviour
{

    public GameObject camera;
    public GameObject truck2;
    public GameObject TruckWheel1;
    public GameObject TruckWheel2;

    public GameObject holder;
    public GameObject trash;
    public GameObject dish1;
    public GameObject cap;
    public GameObject lighter;
    public GameObject fire;
    public GameObject Pivot1;
    public GameObject wheel;
    public GameObject holder2;
    public GameObject DishPiece;
    public GameObject lava;
    public GameObject dish2;

    public GameObject hand;

    public GameObject Pivot2;

    // Use this for initialization
    void Start()
    {

		// An interstitial ad is shown as the level opens.
		TsAdsManager.ShowAdmobInterstitial();

        // Both buttons start disabled; each is switched on only when the sequence reaches it, in
        // step66 and step666.
        wheel.GetComponent<tk2dButton>().enabled = false;
        hand.GetComponent<tk2dButton>().enabled = false;
        // step0 starts the truck sound at 2 s, matching the 2 s delay on the truck tween below.
        Invoke("step0", 2f);
        iTween.MoveTo(camera, iTween.Hash("x", -4.7f, "y", 0f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(truck2, iTween.Hash("x", -8.35f, "y", -1.069f, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));
    
    }

	public void step0()
	{
		
		GameObject.Find("trucks").GetComponent<AudioSource>().Play();
	}
    public void step1()
    {
		
		GameObject.Find("trucks").GetComponent<AudioSource>().Stop();
        iTween.Pause(TruckWheel1);
        iTween.Pause(TruckWheel2);
        iTween.MoveTo(holder, iTween.Hash("x", -7.14f, "y", 1.47f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", this.gameObject));
    }
    public void step2()
    {
        // The trash becomes a child of the holder, so its tween below is in the holder's local
        // space and it travels with the holder afterwards.
        trash.transform.parent = holder.transform;
		GameObject.Find("mg").GetComponent<AudioSource>().Play();
        iTween.MoveTo(trash, iTween.Hash("x", -0.01f, "y", -0.73f, "islocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step3", "oncompletetarget", this.gameObject));

    }
    public void step3()
    {
		GameObject.Find("mg").GetComponent<AudioSource>().Stop();
        iTween.Resume(TruckWheel1);
        iTween.Resume(TruckWheel2);
        // Three tweens start together; truck2 leaves after a 2 s delay, and only the holder's
        // completion continues to step4.
        iTween.MoveTo(camera, iTween.Hash("x", -3.92f, "y", 0f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(truck2, iTween.Hash("x", -18.35f, "y", -1.069f, "time", 2f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(holder, iTween.Hash("x", -2.62f, "y", 1.47f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", this.gameObject));

    }

    public void step4()
    {
		GameObject.Find("tg").GetComponent<AudioSource>().Play();
        // Reparenting to dish1 hands the trash from the holder to the dish before it settles at
        // local (0.08, 1.14).
        trash.transform.parent = dish1.transform;
        iTween.MoveTo(trash, iTween.Hash("x", 0.08f, "y", 1.14f, "islocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step5", "oncompletetarget", this.gameObject));

    }

    public void step5()
    {
		GameObject.Find("tg").GetComponent<AudioSource>().Stop();
        // The holder withdraws to x -12, and step6 then brings the cap down.
        iTween.MoveTo(holder, iTween.Hash("x", -12f, "y", 1.47f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", this.gameObject));

    }

    public void step6()
    {
        iTween.MoveTo(cap, iTween.Hash("x", -2.61f, "y", 0.38f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step66", "oncompletetarget", this.gameObject));
        

    }

    public void step66()
    {
        // The wheel becomes pressable, and the i1 hint sprite is made fully opaque.
        wheel.GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }


	/// <summary>
	/// Hides the hint and disables both buttons so the press can't repeat, adds LoopRotate to the
	/// wheel, and schedules step7 for 2 s later.
	/// </summary>
	public void StartWheelRotation()
	{GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("gg").GetComponent<AudioSource>().Play();
		GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        wheel.GetComponent<tk2dButton>().enabled = false;
        hand.GetComponent<tk2dButton>().enabled = false;
        wheel.AddComponent<LoopRotate>();
        Invoke("step7", 2f);
    }

    public void step7()
    {
        iTween.Pause(wheel);
        iTween.MoveTo(lighter, iTween.Hash("x", -5.66f, "y",- 2.1f, "islocal", true,"time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step8", "oncompletetarget", this.gameObject));

    }

    public void step8()
    {
        // The lighter gains its drag script and button effect only after it has arrived; no
        // callback in this class leads on to step9.
        lighter.AddComponent<s2_drag>();
        lighter.AddComponent<ButtonEffect>();
    }

    public void step9()
    {
        
		GameObject.Find("gg").GetComponent<AudioSource>().Stop();
        // The lighter leaves to local x -25.66 and the fire becomes visible, while Pivot1 rotates
        // to -153 over 2.5 s after a 0.2 s delay; that rotation's completion calls step10.
        iTween.MoveTo(lighter, iTween.Hash("x", -25.66f, "y", -2.1f, "islocal", true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step", "oncompletetarget", this.gameObject));
        fire.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.RotateTo(Pivot1, iTween.Hash("Z", -153,"time", 2.5f, "easetype",iTween.EaseType.linear, "delay", 0.2f,   "oncomplete", "step10", "oncompletetarget", this.gameObject));

    }

    public void step10()
    {
        iTween.MoveTo(camera, iTween.Hash("x", -0.28f, "y", 0f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step11", "oncompletetarget", this.gameObject));
        // The fire is hidden again as the camera pans on toward step11.
        fire.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
       
    }

    public void step11()
    {
        // Swapping alphas replaces the trash with the lava sprite; the cap then lifts to y 5.4.
        trash.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        lava.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(cap, iTween.Hash("x", -2.61f, "y",5.4f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step12", "oncompletetarget", this.gameObject));

    }

    public void step12()
    {
        iTween.MoveTo(holder2, iTween.Hash("x", -2.63f, "y", 1.47f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step13", "oncompletetarget", this.gameObject));
    }

    public void step13()
    {
        // DishPiece is parented to holder2 so it rides along to dish2 in step14.
        DishPiece.transform.parent = holder2.transform;
        iTween.MoveTo(DishPiece, iTween.Hash("x", 0f, "y", -1.8f, "time", 1f, "delay", 0f, "islocal",true, "easetype", iTween.EaseType.linear, "oncomplete", "step14", "oncompletetarget", this.gameObject));

    }


    public void step14()
    {
        trash.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.MoveTo(holder2, iTween.Hash("x", 2.66f, "y",  1.47f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step15", "oncompletetarget", this.gameObject));
    }

    public void step15()
    {
        // DishPiece moves under dish2 and settles at local (0.1, 0.71), while holder2 leaves after
        // a 1 s delay; only DishPiece's completion leads to step16.
        DishPiece.transform.parent = dish2.transform;
	
        iTween.MoveTo(holder2, iTween.Hash("x", 16.63f, "y", 1.47f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(DishPiece, iTween.Hash("x", 0.1f, "y", 0.71f, "time", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step16", "oncompletetarget", this.gameObject));
   
    }

    public void step16()
    {
        iTween.MoveTo(camera, iTween.Hash("x", 4.71f, "y", 0f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step666", "oncompletetarget", this.gameObject));
    }

    public void step666()
    {
        // The hand becomes pressable, and its i3 hint is shown.
        hand.GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("i3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

	/// <summary>
	/// Disables both buttons and hides the hint, then over 2.5 s rotates the hand to 80 and Pivot2
	/// to -87 while scaling the lava to zero; Pivot2's completion calls step77.
	/// </summary>
	public void FinishPour()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
        wheel.GetComponent<tk2dButton>().enabled = false;
        hand.GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("i3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.RotateTo(hand, iTween.Hash("Z", 80, "time", 2.5f, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo(lava, iTween.Hash("x", 0f, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

		iTween.RotateTo(Pivot2, iTween.Hash("Z", -87, "time", 2.5f, "easetype", iTween.EaseType.linear, "delay", 0.2f, "oncomplete", "step77", "oncompletetarget", this.gameObject));
		
     }

	public void step77()
	{GameObject.Find("ends").GetComponent<AudioSource>().Play();
		GameObject.Find("end").GetComponent<ParticleSystem>().Play();
		// The next button bounces in and then pulses in an endless ping-pong scale loop.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 7.28f, "y", -2.02f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time",.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

	}

	public void gonext()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 3.
		Application.LoadLevel(3);
	}


    // Update is called once per frame
    void Update()
    {

    }
}
