/*
 * Plays a scripted assembly scene by chaining iTween tweens, where each tween's oncomplete string
 * names the next method, which iTween calls on this GameObject. Start pans the camera into step1,
 * and step1 brings truck2 into step2. Each step2 call advances partIndex to choose the next part;
 * step3 makes that part draggable, and s8_drag calls step2 again when the part is dropped in
 * place. After the fifth step2, step4 runs; b1p unfreezes the car and leads into step55, step5 and
 * step6, which drive the car off and show "next". PauseAll and ResumeAll stop and restart the "ca"
 * audio, the gears and the car tween.
 */
using UnityEngine;

public class CarSceneController : MonoBehaviour
{

    public GameObject camera;
    public GameObject truck2;
    public GameObject truck;
    public GameObject car;
    public GameObject box;
    public GameObject truck3;
    public GameObject van;


    public GameObject gearLeft;
    public GameObject gearRight;

    /// <summary>
    /// Counts step2 calls; step2 and step3 build the part name "t" + partIndex from it, so a value
    /// of 2 means part "t2".
    /// </summary>
    private int partIndex;



    // Use this for initialization

    void Start()
    {

        partIndex = 0;


        // Keeps the car in place during assembly until b1p clears the constraints.
        car.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePosition;

        iTween.Pause(gearLeft);
        iTween.Pause(gearRight);

        // When this 3 second pan ends, iTween calls step1 by name, so renaming any step method
        // breaks the chain.
        iTween.MoveTo(camera, iTween.Hash("x", -4.7f, "y",0, "time", 3f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));



        //type of car serves 1,2,3

        //1-purple
        //2-red
        //3-blue

        if (GameManager.Instance.ps == 1)
        {
            // A ps of 1, 2 or 3 recolours both "car" and "car2"; any other value leaves the
            // sprites from the scene.
            GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("purplecar"));
            GameObject.Find("car2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("purplecar"));
        }


        if (GameManager.Instance.ps == 2)
        {
            GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("redcar"));
            GameObject.Find("car2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("redcar"));
        }


        if (GameManager.Instance.ps == 3)
        {
            GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluecar"));
            GameObject.Find("car2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluecar"));
        }

    }



    public void step1()
    {

        iTween.MoveTo(truck2, iTween.Hash("x", 0.9f, "y",0.34f, "time", 2f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", this.gameObject));


    }



    public void step2()
    {

        // The increment comes before every check, so the first call sees 1; values 1 to 5 each
        // take one branch below, and 6 or more do nothing.
        partIndex = partIndex + 1;



        // Parts 1, 2 and 4 tween straight to the same local spot, and step3 then makes them
        // draggable.
        if (partIndex <= 2 || partIndex == 4)
        {

            iTween.MoveTo(GameObject.Find("t" + partIndex), iTween.Hash("x", -6.7f, "y", -2.01f, "islocal", true, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step3", "oncompletetarget", this.gameObject));


        }



        if (partIndex == 3)
        {

            // For part 3, truck2 leaves, truck arrives after 2 seconds, and t3 moves at 4 seconds
            // so it comes after the swap.
            iTween.MoveTo(truck2, iTween.Hash("x", 18f, "y", 0.34f, "time", 2f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
            iTween.MoveTo(truck, iTween.Hash("x", -10f, "y", -1.23f, "time", 2f, "delay", 2, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
            iTween.MoveTo(GameObject.Find("t" + partIndex), iTween.Hash("x", -6.7f, "y", -2.01f, "islocal", true, "time", 1f, "delay", 4, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step3", "oncompletetarget", this.gameObject));



        }



        // The fifth call comes after part 4 is placed; it moves "tr1" into step4 instead of adding
        // a part.
        if (partIndex == 5)
        {

            iTween.MoveTo(GameObject.Find("tr1"), iTween.Hash("x", 3.28f, "y", -1.11f, "islocal", true, "time", 2f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", this.gameObject));


        }

    }



    public void step3()
    {

        // Reads the current partIndex, which still matches because step2 runs again only after
        // this part is dropped.
        GameObject.Find("t" + partIndex).AddComponent<ButtonEffect>();
        GameObject.Find("t" + partIndex).AddComponent<s8_drag>();

    }



    //after parts moved to the place
    public void step4()
    {


        car.transform.parent = GameObject.Find("s8").transform;


        iTween.MoveTo(truck, iTween.Hash("x", -20f, "y", 0.34f, "time", 2f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));

        iTween.MoveTo(box, iTween.Hash("x", -0.74f, "y", -2.1f, "time", 1f, "delay", 2, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step", "oncompletetarget", this.gameObject));

    }


    void b1p()
    {

        // Clears the freeze set in Start so physics can move the car.
        car.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;

        GameObject.Find("bb").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bb").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("eo"));

        //pop sound

        GameObject.Find("es").GetComponent<AudioSource>().Play();

        iTween.MoveTo(box, iTween.Hash("x", -3.08f, "y", -8.1f, "time", 1f, "delay", 2, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step55", "oncompletetarget", this.gameObject));

    }

    public void step55()
    {



        iTween.Resume(gearLeft);
        iTween.Resume(gearRight);



        gearLeft.AddComponent<LoopRotate>();
        gearRight.AddComponent<LoopRotate>();


        // All four tweens start together; only the van's, which ends at 3.5 seconds, leads on to
        // step5.
        iTween.MoveTo(camera, iTween.Hash("x", 1.95f, "y", 0, "time", 3f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(car, iTween.Hash("x", -2.16, "y", -1.16, "time", 3f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(truck3, iTween.Hash("x", 9.3, "y", -0.9, "time", 3f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", this.gameObject));
        iTween.MoveTo(van, iTween.Hash("x", 4.64, "y", -2.68, "time", 1f, "delay", 2.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step5", "oncompletetarget", this.gameObject));




    }




    public void step5()
    {


        iTween.Pause(gearLeft);
        iTween.Pause(gearRight);




        // The path tween is paused as soon as it is created, so the car waits until
        // iTween.Resume(car) runs, as in ResumeAll; step6 follows when the path ends.
        iTween.MoveTo(car, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 3f, "delay", 0, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", this.gameObject));
        iTween.Pause(car);

    }



    public void step6()
    {

        GameObject.Find("ends").GetComponent<AudioSource>().Play();
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 5.8f, "y", -2f, "time", 2.1f, "delay", 1, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));


        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

    }



    public void ResumeAll()
    {
        // Starts "ca" only when it is silent, so repeated calls do not restart it.
        if (!GameObject.Find("ca").GetComponent<AudioSource>().isPlaying)
        {


            GameObject.Find("ca").GetComponent<AudioSource>().Play();

        }



        iTween.Resume(gearLeft);
        iTween.Resume(gearRight);


        iTween.Resume(car);



    }



    public void PauseAll()
    {

        // Because this is Stop and not Pause, the next ResumeAll plays "ca" from the start.
        GameObject.Find("ca").GetComponent<AudioSource>().Stop();


        iTween.Pause(gearLeft);
        iTween.Pause(gearRight);


        iTween.Pause(car);


    }



    public void gonext()
    {

        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // Replaces this scene with the one at build index 10.
        Application.LoadLevel(10);
    }



    // Update is called once per frame
    void Update()
    {




    }
}
