/*
 * Drives the painting. While an object named "car" stays inside the trigger of the object named
 * "bcollider", each call raises the alpha of "carp" by 0.005 and keeps the "pp" sound and the
 * particles for the colour in GameManager.Instance.ps playing. Once the alpha reaches 1, it
 * removes dragging from the brush and turns off the car's collider, and
 * TruckSceneController.Update, watching the same alpha, moves the scene on. Leaving the trigger
 * stops the sound and the particles.
 */
using UnityEngine;

public class s7_col : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Pulling the car out of the trigger mid-paint silences "pp" and any colour particles; the
	/// next stay call starts them again if alpha is still below 1.
	/// </summary>
	void  OnTriggerExit ( Collider  other){
		if (gameObject.name == "bcollider" && other.gameObject.name == "car") {
			GameObject.Find ("pp").GetComponent<AudioSource>().Stop ();
			if(GameObject.Find ("purp").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("purp").GetComponent<ParticleSystem>().Stop();
				
			}
			if(GameObject.Find ("red").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("red").GetComponent<ParticleSystem>().Stop();
				
				
			}
			if(GameObject.Find ("blue").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("blue").GetComponent<ParticleSystem>().Stop();
				
				
			}
		}
	}
	
	void OnTriggerStay(Collider other){
		if (gameObject.name == "bcollider" && other.gameObject.name == "car") {
			// Below full alpha the car is still being painted; the isPlaying checks keep Play from
			// restarting the sound or particles on every call.
			if (GameObject.Find ("carp").GetComponent<tk2dSprite> ().color.a < 1f) {
				if (!GameObject.Find ("pp").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("pp").GetComponent<AudioSource> ().Play ();
				}
				if (GameManager.Instance.ps == 1 && !GameObject.Find ("purp").GetComponent<ParticleSystem> ().isPlaying) {
					GameObject.Find ("purp").GetComponent<ParticleSystem> ().Play ();
					
				}
				if (GameManager.Instance.ps == 2 && !GameObject.Find ("red").GetComponent<ParticleSystem> ().isPlaying) {
					GameObject.Find ("red").GetComponent<ParticleSystem> ().Play ();
					
				}
				if (GameManager.Instance.ps == 3 && !GameObject.Find ("blue").GetComponent<ParticleSystem> ().isPlaying) {
					GameObject.Find ("blue").GetComponent<ParticleSystem> ().Play ();
					
				}
				// The colour is reset to white with the raised alpha, so an alpha of 0.5 becomes
				// 0.505.
				GameObject.Find ("carp").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("carp").GetComponent<tk2dSprite> ().color.a + 0.005f);
				
			}
			else{
				// At full alpha, removing s7_drag from "brush" and disabling the car's collider
				// stop further dragging and trigger calls.
				Destroy(GameObject.Find ("brush").GetComponent<s7_drag> ());
				GameObject.Find("pp").GetComponent<AudioSource>().Stop ();
				other.GetComponent<BoxCollider>().enabled = false;
				if(GameObject.Find ("purp").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("purp").GetComponent<ParticleSystem>().Stop();
				
			}
			if(GameObject.Find ("red").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("red").GetComponent<ParticleSystem>().Stop();
				
				
			}
			if(GameObject.Find ("blue").GetComponent<ParticleSystem> ().isPlaying){
				GameObject.Find("blue").GetComponent<ParticleSystem>().Stop();
				
				
			}
			}
		}
	}
	void OnTriggerEnter(Collider other){
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
