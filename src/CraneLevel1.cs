/*
 * Scripts the first crane level as a chain of iTween moves, where each tween's oncomplete callback
 * on this object starts the next step: the crane drives in, the camera pans, a truck arrives and a
 * lever button drops in. The lever (DragItem) is then made draggable, and while leverLive is 1,
 * Update reads its x position each frame to drive the crane forward, drive it back, or stop its
 * sound. s1_cols fills the hand by parenting cargo pieces under it. Once the hand has three
 * children, Update takes the lever away and resumes the chain through step4 to step7, which load
 * cargo onto the truck, send the truck off and reveal the next button, whose handler gonext loads
 * the next scene.
 */
using UnityEngine;

public class CraneLevel1 : MonoBehaviour
{
    /// <summary>
    /// The crane body moved by every crane tween in this class; the tweens on its three segments
    /// are paused whenever it stands and resumed whenever it moves.
    /// </summary>
    public GameObject krane;
    public GameObject CraneSegment1;
    public GameObject CraneSegment2;
    public GameObject CraneSegment3;

    /// <summary>
    /// Truck body; its wheel tweens are paused while it stands in step2 and resumed when it drives
    /// off in step6.
    /// </summary>
    public GameObject truck;
    public GameObject TruckWheel1;
    public GameObject TruckWheel2;

    public GameObject CargoPart1;
    public GameObject CargoPart2;
    public GameObject CargoPart3;
    public GameObject CargoPart4;

    /// <summary>
    /// Its child count is polled in Update; three children end the lever phase.
    /// </summary>
    public GameObject hand;

    public GameObject camera;

    public GameObject button;
    public GameObject DragItem;
    public GameObject LeftItem;
    public GameObject RightItem;

    public GameObject GuideItem;
    /// <summary>
    /// leverLive is 1 from step3 until hand holds three children; handFull makes the hand-full
    /// branch in Update run only once.
    /// </summary>
    int leverLive;
    int handFull;
    int set2;
    int set3;
    /// <summary>
    /// Resets the flags and starts the crane's opening drive, whose completion calls step1.
    /// </summary>
    void Start()
    {
        leverLive = 0;
        handFull = 0;
        set2 = 0;
        set3 = 0;

        GameObject.Find("crane").GetComponent<AudioSource>().Play();
        iTween.MoveTo(krane, iTween.Hash("x", -8.35f, "y", 1.15f, "time", 3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));


    }

    public void step1()
    {
        iTween.Pause(CraneSegment1);
        iTween.Pause(CraneSegment2);
        iTween.Pause(CraneSegment3);

        GameObject.Find("crane").GetComponent<AudioSource>().Stop();

        // The camera pan's completion calls step111, which drives the truck in.
        iTween.MoveTo(camera, iTween.Hash("x", 4.7f, "y", 0f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step111", "oncompletetarget", this.gameObject));

    }

    public void step111()
    {
        GameObject.Find("trucks").GetComponent<AudioSource>().Play();
        iTween.MoveTo(truck, iTween.Hash("x", 8.64f, "y", -0.4f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", this.gameObject));

      }

    public void step2()
    {
        GameObject.Find("trucks").GetComponent<AudioSource>().Stop();
        iTween.Pause(TruckWheel1);
        iTween.Pause(TruckWheel2);
        // The camera and button tweens run together; the button's 1.9 s delay lands it near the
        // end of the 2 s camera pan, and only the button's completion leads on to step3.
        iTween.MoveTo(camera, iTween.Hash("x", 1.41f, "y", 0f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(button, iTween.Hash("x", 4.4f, "y", -1.56f, "time", 1f, "delay", 1.9f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step3", "oncompletetarget", this.gameObject));



    }

    public void step3()
    {
        // The lever is reparented under s1 and given s1_drag, which clamps its x to 4.11–4.6, the
        // range that Update's thresholds fall inside.
        DragItem.transform.parent = GameObject.Find("s1").transform;
        DragItem.AddComponent<s1_drag>();
        DragItem.AddComponent<ScaleBtnEffect>();
        LeftItem.AddComponent<ScaleBtnEffect>();
        RightItem.AddComponent<ScaleBtnEffect>();
        iTween.Pause(LeftItem);
        iTween.Pause(RightItem);
        // From here Update reads the lever every frame until the hand is full.
        leverLive = 1;
    }
    /// <summary>
    /// Entered when the camera pan started by the hand-full branch of Update completes; the crane
    /// drives to the truck and then calls step5.
    /// </summary>
    public void step4()
    {
        iTween.MoveTo(krane, iTween.Hash("x", 1.25f, "y", 1.15f, "time", 1.5f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step5", "oncompletetarget", this.gameObject));
        iTween.Resume(CraneSegment1);
        iTween.Resume(CraneSegment2);
        iTween.Resume(CraneSegment3);
    }
    public void step5()
    {
        // The t1–t3 tweens are paused, as s1_cols also does when a piece reaches the hand.
        iTween.Pause(GameObject.Find("t1"));
        iTween.Pause(GameObject.Find("t2"));
        iTween.Pause(GameObject.Find("t3"));
        GameObject.Find("tg").GetComponent<AudioSource>().Play();
        // The cargo pieces move in their parent's local space; all run for 2 s, and only
        // CargoPart4's completion continues to step6.
        iTween.MoveTo(CargoPart1, iTween.Hash("x", -0.69f, "y", -1.71f, "time", 2f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(CargoPart2, iTween.Hash("x", -1f, "y", -1.71f, "time", 2f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
       
        iTween.MoveTo(CargoPart4, iTween.Hash("x", 0.7f, "y", -1.71f, "time", 2f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", this.gameObject));
    }

    public void step6()
    {
        GameObject.Find("tg").GetComponent<AudioSource>().Stop();
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
        GameObject.Find("tasks").GetComponent<AudioSource>().Play();
        // Reparenting to the truck makes the cargo ride along with the truck's departing tween
        // below.
        CargoPart1.transform.parent = truck.transform;
    
        CargoPart2.transform.parent = truck.transform;
    
        CargoPart4.transform.parent = truck.transform;
        iTween.Resume(TruckWheel1);
        iTween.Resume(TruckWheel2);
        // The truck starts 1 s after this step, and its arrival at x 15.64 calls step7; the crane
        // meanwhile returns to its starting x of -8.35.
        iTween.MoveTo(truck, iTween.Hash("x", 15.64f, "y", -0.4f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step7", "oncompletetarget", this.gameObject));
        GameObject.Find("trucks").GetComponent<AudioSource>().Play();
        iTween.MoveTo(krane, iTween.Hash("x", -8.35f, "y", 1.15f, "time", 3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
    }

    public void step7()
    {
        GameObject.Find("trucks").GetComponent<AudioSource>().Stop();
        GameObject.Find("ends").GetComponent<AudioSource>().Play();
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();
        // The next button bounces in, and its scale then pulses in an endless ping-pong loop.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 7.28f, "y", -2.02f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", .9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

    }

  
    public void gonext()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Loads the scene at build index 2.
        Application.LoadLevel(2);
    }





    void Update()
    {
        // Three children under hand means all cargo pieces were attached by s1_cols; leverLive
        // is cleared first so the lever branch stops moving the crane this frame.
        if ((hand.transform.childCount == 3)&&(handFull==0))
        {
            Debug.Log("1");
            leverLive = 0;
            handFull = 1;
            // h loses its drag script and is reparented under button, so it moves off with the
            // button's tween below.
            Destroy(GameObject.Find("h").GetComponent<s1_drag>());
            GameObject.Find("h").transform.parent = button.transform;
            iTween.MoveTo(button, iTween.Hash("x", 4.4f, "y", -9.56f, "time", 1f, "delay", 1.9f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step", "oncompletetarget", this.gameObject));
            // The completion of this camera pan calls step4, which restarts the chain.
            iTween.MoveTo(camera, iTween.Hash("x", 3.8f, "y", 0f, "time", 2f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", this.gameObject));
        }

        // Lever thresholds, with x limited to 4.11–4.6 by s1_drag: at 4.5 or above the crane is
        // sent toward x 0.48, at 4.12 or below it is sent back toward -8.35, and in between (say
        // 4.3) only the crane sound is stopped.
        if(leverLive==1)
        {
            Debug.Log("2");
            if (DragItem.transform.localPosition.x >= 4.5)
            {
                // The isPlaying check keeps the sound from restarting every frame while the lever
                // is held at an end.
                if (!GameObject.Find("crane").GetComponent<AudioSource>().isPlaying)
                    GameObject.Find("crane").GetComponent<AudioSource>().Play();
                iTween.Resume(CraneSegment1);
                iTween.Resume(CraneSegment2);
                iTween.Resume(CraneSegment3);
                iTween.MoveTo(krane, iTween.Hash("x", 0.48f, "y", 1.15f, "time", 3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
            }
            else if (DragItem.transform.localPosition.x <= 4.12)
            {
                if (!GameObject.Find("crane").GetComponent<AudioSource>().isPlaying)
                    GameObject.Find("crane").GetComponent<AudioSource>().Play();
                iTween.Resume(CraneSegment1);
                iTween.Resume(CraneSegment2);
                iTween.Resume(CraneSegment3);
                iTween.MoveTo(krane, iTween.Hash("x", -8.35f, "y", 1.15f, "time", 3f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
            }
            else
            {
                GameObject.Find("crane").GetComponent<AudioSource>().Stop();
            }
        }
    }


}
