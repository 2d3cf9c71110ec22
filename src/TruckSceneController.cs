/*
 * Runs a scripted paint scene as a chain of iTween moves, each naming the next public step method
 * through oncomplete with this object as the target. The truck drives in, the tracks pause, and
 * the button panel drops in. A Select method stores the colour in GameManager.Instance.ps, swaps
 * the "carp" sprite and brings in the brush, which step5 makes draggable. s7_col raises the alpha
 * of "carp" while painting; Update waits for it to reach 1, then sends the brush away, leading
 * through step6 and step7 to the truck leaving and the "next" button appearing.
 */
using UnityEngine;

public class TruckSceneController : MonoBehaviour
{
	/// <summary>
	/// Objects the step chain animates or changes; car's BoxCollider stays off from Start until
	/// step5.
	/// </summary>
	public GameObject truck,TrackOne,TrackTwo,car,buttons,PurpleButton,RedButton,BlueButton,brush;
	// Use this for initialization
	void Start ()
	{
		// With its collider off, the car cannot enter the trigger that s7_col checks for an object
		// named "car", so no painting happens before a colour is chosen.
		car.GetComponent<BoxCollider> ().enabled = false;
		// Arms the one-shot block in Update that reacts when the car is fully painted.
		paintPending = true;
		// The truck drives to x -5.09 over 2 seconds; when it arrives, iTween calls step1 on this
		// object and the chain starts.
		iTween.MoveTo(truck,iTween.Hash("x",-5.09f,"y",-1.53f,
		                                     "time",2f,
		                                     "delay",0f,
		                                     "easetype",iTween.EaseType.linear,
		                                     "oncomplete","step1",
		                                     "oncompletetarget",this.gameObject
		                                     ));
	
	}
	public void step1(){
		// Pausing the track tweens stops their motion while the truck is parked; step6 resumes
		// them when it leaves.
		iTween.Pause(TrackOne);
		iTween.Pause(TrackTwo);
		// Slides "ttt" in local space to y -0.68; step6 moves it back up to y 1.19.
		iTween.MoveTo(GameObject.Find("ttt"),iTween.Hash("x",3.28f,"y",-0.68f,"islocal",true,
		                                 "time",0.5f,
		                                 "delay",0f,
		                                 "easetype",iTween.EaseType.linear,
		                                 "oncomplete","step2",
		                                 "oncompletetarget",this.gameObject
		                                 ));
	}
	public void step2(){
		// Drops the button panel to x 4.36 with a bouncing ease, then step3 runs.
		iTween.MoveTo(buttons,iTween.Hash("x",4.36f,"y",0.36f,
		                                  "time",1f,"delay",0f,
		                                  "easetype",iTween.EaseType.easeOutBounce,
		                                  "oncomplete","step3",
		                                  "oncompletetarget",this.gameObject));
	}
	public void step3(){

		// ButtonEffect is added only at the end of the panel's tween, so the buttons get it after
		// the panel has landed.
		PurpleButton.AddComponent<ButtonEffect>();
		RedButton.AddComponent<ButtonEffect>();
		BlueButton.AddComponent<ButtonEffect>();
	
	}
	/// <summary>
	/// The three Select methods differ only in the ps value (1, 2 or 3) and the sprite name; s7_col
	/// reads ps to pick which particle system plays during painting.
	/// </summary>
	public void SelectPurpleCar(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameManager.Instance.ps = 1;
		// Swaps "carp" to the chosen colour's sprite; painting later changes only its alpha.
		GameObject.Find("carp").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carp").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("purplecar"));
		// Moves the panel off to x 8.36, and step4 follows when it gets there.
		iTween.MoveTo(buttons,iTween.Hash("x",8.36f,"y",0.36f,
		                                  "time",1f,"delay",0f,
		                                  "easetype",iTween.EaseType.easeInElastic,
		                                  "oncomplete","step4",
		                                  "oncompletetarget",this.gameObject));
	}
	public void SelectRedCar(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("carp").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carp").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("redcar"));
		GameManager.Instance.ps = 2;
		iTween.MoveTo(buttons,iTween.Hash("x",8.36f,"y",0.36f,
		                                  "time",1f,"delay",0f,
		                                  "easetype",iTween.EaseType.easeInElastic,
		                                  "oncomplete","step4",
		                                  "oncompletetarget",this.gameObject));
	}
	public void SelectBlueCar(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameManager.Instance.ps = 3;
		GameObject.Find("carp").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("carp").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluecar"));
		iTween.MoveTo(buttons,iTween.Hash("x",8.36f,"y",0.36f,
		                                  "time",1f,"delay",0f,
		                                  "easetype",iTween.EaseType.easeInElastic,
		                                  "oncomplete","step4",
		                                  "oncompletetarget",this.gameObject));
	}
	public void step4(){
		// Brings the brush to x 3.85; step5 runs when it arrives.
		iTween.MoveTo(brush,iTween.Hash("x",3.85f,"y",0.43f,
		                                "time",1f,"delay",0f,
		                                "easetype",iTween.EaseType.easeInElastic,
		                                "oncomplete","step5",
		                                "oncompletetarget",this.gameObject));
	}
	public void step5(){
		// Turning the car's collider back on lets s7_col's trigger callbacks see it, and s7_drag
		// lets the player move the brush.
		car.GetComponent<BoxCollider> ().enabled = true;
		brush.AddComponent<ScaleBtnEffect>();
		brush.AddComponent<s7_drag>();
		
	}
	public void step6()
	{
		// Moves "ttt" back up to local y 1.19, reversing the y of the step1 slide.
		iTween.MoveTo(GameObject.Find("ttt"),iTween.Hash("x",3.28f,"y",1.19f,"islocal",true,
		                                                 "time",0.5f,
		                                                 "delay",0f,
		                                                 "easetype",iTween.EaseType.linear,
		                                                 "oncomplete","step",
		                                                 "oncompletetarget",this.gameObject
		                                                 ));
		
		// The tracks resume as the truck, after a 0.6 second delay, drives off to x 13.09 and then
		// calls step7.
		iTween.Resume(TrackOne);
		iTween.Resume(TrackTwo);
		iTween.MoveTo(truck,iTween.Hash("x",13.09f,"y",-1.53f,
		                                 "time",2f,
		                                 "delay",0.6f,
		                                 "easetype",iTween.EaseType.linear,
		                                 "oncomplete","step7",
		                                 "oncompletetarget",this.gameObject
		                                 ));
	}
	
	public void step7(){
		GameObject.Find ("ends").GetComponent<AudioSource> ().Play ();
		GameObject.Find("end").GetComponent<ParticleSystem>().Play();
		// "next" bounces into place after a 1 second delay, while ScaleTo pulses its scale toward
		// 1.4 by 1.2 and back with pingPong, repeating with no end.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.75f,"y",-2.02f,
		                                 "time",2.1f,
		                                 "delay",1f,
		                                 "easetype",iTween.EaseType.easeOutBounce,
		                                 "oncomplete","",
		                                 "oncompletetarget",this.gameObject
		                                 ));
		
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,
		                                 "time",0.9f,
		                                 "easetype",iTween.EaseType.easeInBounce,
		                                 "loopType",iTween.LoopType.pingPong
		                                 ));
	}
	
	public void gonext(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads the scene at build index 9.
		Application.LoadLevel (9);
		
	}
	/// <summary>
	/// Stays true from Start until the first frame Update sees the car fully painted; clearing it
	/// makes that block run once, so the brush tween and step6 are not restarted every frame.
	/// </summary>
	private bool paintPending;
	void Update(){
		// s7_col raises the alpha of "carp" by 0.005 per trigger-stay call; from 0 it takes 200
		// calls to reach 1.
		if (GameObject.Find("carp").GetComponent<tk2dSprite>().color.a>=1f&&paintPending == true) {
			Debug.Log(GameManager.Instance.ps);
			paintPending = false;
			// Stops whichever colour's particles s7_col left playing.
			if(GameObject.Find ("purp").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("purp").GetComponent<ParticleSystem>().Stop();
				
			}
			if(GameObject.Find ("red").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("red").GetComponent<ParticleSystem>().Stop();
				
				
			}
			if(GameObject.Find ("blue").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("blue").GetComponent<ParticleSystem>().Stop();
				
				
			}
			// Hides "i1" by setting its alpha to 0.
			GameObject.Find ("i1").GetComponent<tk2dSprite> ().color = new Color(1, 1, 1, 0);
			GameObject.Find ("pp").GetComponent<AudioSource> ().Stop ();
			// Sends the brush off to x 9.85; its arrival triggers step6.
			iTween.MoveTo(brush,iTween.Hash("x",9.85f,"y",0.43f,
			                                "time",1f,"delay",0f,
			                                "easetype",iTween.EaseType.easeInElastic,
			                                "oncomplete","step6",
			                                "oncompletetarget",this.gameObject));
		}
	}
}
