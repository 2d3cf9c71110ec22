/*
 * Lets the player drag a sprite with the mouse. When the sprite comes within 0.4 world units of
 * the object named like it plus "a", it locks in and calls move on the CarRideSequence of "s4".
 * OnMouseDown pauses the sprite's tweens, lifts it above other sprites and shows the target
 * faintly. OnMouseDrag moves the sprite and tests for a match on every drag frame, so a match
 * happens mid-drag, not on release. OnMouseUp restores the state saved in Start. Subscribers to
 * the three events are told at each stage.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s4_drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject TargetObject;
	public int FirstIndex;
	public int SecondIndex;
	public int ThirdIndex;
	public int Index;
	public Vector3 TempPosition;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// The box test is strict on both axes. With the target at (2, 1), a piece at (2.3, 0.7)
	/// matches, but x 2.4 or y 0.6 does not. On a match, destroying this component stops further
	/// drags, the star plays at the target, the piece turns transparent and the target turns
	/// opaque.
	/// </summary>
	private void place_sprites(string first_object, string second_object)
	{
		if (
			  	GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f
			&&  GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f
			&&	GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f
			&&	GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f
		   )
		{
			Destroy(GameObject.Find(first_object).GetComponent<s4_drag>());
			GameObject.Find("star").transform.position = GameObject.Find(second_object).transform.position;
			GameObject.Find("star").GetComponent<ParticleSystem>().Play();
			GameObject.Find("ts").GetComponent<AudioSource>().Play();
			GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 0;
			GameObject.Find("s4").GetComponent<CarRideSequence>().move();
		}
	}
	void Start()
	{
		// Resting position and sorting order that OnMouseUp returns to.
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	void OnMouseDown()
	{
		iTween.Pause(gameObject);
		// The offset keeps the grab point under the cursor, so the sprite's centre doesn't jump to
		// it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// 250 draws the dragged sprite above the others. place_sprites drops it to 0 on a match.
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 250;
		GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.6f);
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	
	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to 0 so the sprite stays on the 2D plane.
		gameObject.transform.position = new Vector3 (position.x, position.y, 0);
		place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp() {
		// On release the target hides again, the tweens resume, and the sprite snaps back to Pos.
		GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.Resume(gameObject);
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort;
		gameObject.transform.position = Pos;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
	public void Placeholder()
	{

	}
}
