/*
 * Trigger handler that acts only on the object named hand and only for pieces tagged my. For each
 * such piece it takes the drag script off h, snaps h back to the position that s1_drag stored in
 * GameManager, and freezes the t1–t3 and truck tweens. It then parents the piece under the hand
 * and tweens it into a slot chosen by the piece's name. When that tween ends, done makes h
 * draggable again, and CraneLevel1 counts the hand's children to tell when loading is finished.
 */
using UnityEngine;

public class s1_cols : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerExit(Collider other)
	{
	    
	}

	void OnTriggerStay(Collider other)
	{
		
	}

    void OnTriggerEnter(Collider other)
    {
		if((gameObject.name == "hand") &&(other.gameObject.tag == "my"))
		{
			Destroy(GameObject.Find("h").GetComponent<s1_drag>());
			GameObject.Find("h").transform.position = GameManager.Instance.pos;
			iTween.Pause(GameObject.Find("t1"));
			iTween.Pause(GameObject.Find("t2"));
			iTween.Pause(GameObject.Find("t3"));
			iTween.Stop(GameObject.Find("truck"));

				// Disabling the piece's collider keeps it from entering the trigger again once it
				// sits under the hand.
				other.GetComponent<BoxCollider>().enabled = false;
				other.transform.parent = this.gameObject.transform;
				// Slots by name in hand-local space are z1 at the centre (0, 0), z2 at the right
				// (0.7, -0.5) and z4 at the left (-0.7, -0.5); a tagged piece with any other name
				// is parented but not moved, and it never calls done.
				if(other.transform.name == "z4")
				{
				GameObject.Find("mg").GetComponent<AudioSource>().Play();
				  iTween.MoveTo(other.gameObject, iTween.Hash("x", -0.7f, "y",-0.5f , "islocal",true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "done", "oncompletetarget", this.gameObject));
				}

			if(other.transform.name == "z1")
			{
				GameObject.Find("mg").GetComponent<AudioSource>().Play();
				iTween.MoveTo(other.gameObject, iTween.Hash("x", 0f, "y",0f , "islocal",true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "done", "oncompletetarget", this.gameObject));
			}
			if(other.transform.name == "z2")
			{
				GameObject.Find("mg").GetComponent<AudioSource>().Play();
				iTween.MoveTo(other.gameObject, iTween.Hash("x", 0.7f, "y",-0.5f , "islocal",true, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "done", "oncompletetarget", this.gameObject));
			}


		}
    }

	public void done()
	{
		// The fresh s1_drag runs its own Start, storing h's current position in
		// GameManager.Instance.pos again.
		GameObject.Find("h").AddComponent<s1_drag>();
		if (GameObject.Find("h").GetComponent<ScaleBtnEffect>() == null)
			GameObject.Find("h").AddComponent<ScaleBtnEffect>();
		if (GameObject.Find("Sprite").GetComponent<ScaleBtnEffect>() == null)
			GameObject.Find("Sprite").AddComponent<ScaleBtnEffect>();
		if (GameObject.Find("Sprite (1)").GetComponent<ScaleBtnEffect>() == null)
			GameObject.Find("Sprite (1)").AddComponent<ScaleBtnEffect>();
		iTween.Pause(GameObject.Find("Sprite"));
		iTween.Pause(GameObject.Find("Sprite (1)"));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
