/*
 * Makes a puzzle piece draggable by mouse. CarStorySequence.AddPiece adds this component at
 * runtime, so Start records the piece's position and sorting order after it has been parented
 * under "s5". A press pauses the piece's tweens, lifts it to sorting order 250 and shows its
 * target, named like the piece plus "a", at alpha 0.3. Every drag frame moves the piece and tests
 * whether it is within 0.4 units of that target. A match locks the piece and calls move on the
 * CarStorySequence of "s5" to hand out the next piece. Release restores everything.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s5_drag : MonoBehaviour {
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
	/// The match box is open on both axes. With the target at (-1, 2), a piece at (-0.7, 2.3)
	/// matches, but one at (-0.6, 2) does not. On a match the component is destroyed so the piece
	/// can't be dragged again, the sound and star play at the target, and only the target stays
	/// visible.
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
			Destroy(GameObject.Find(first_object).GetComponent<s5_drag>());
			GameObject.Find("ts").GetComponent<AudioSource>().Play();
			GameObject.Find("star").transform.position = GameObject.Find(second_object).transform.position;
			GameObject.Find("star").GetComponent<ParticleSystem>().Play();
			GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 0;
			// This is what moves the puzzle on: CarStorySequence.move raises pieceIndex and
			// reveals the next piece, or plays the ending after the sixth.
			GameObject.Find("s5").GetComponent<CarStorySequence>().move();
		}
	}
	void Start()
	{
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	void OnMouseDown()
	{
		iTween.Pause(gameObject);
		// The offset between the piece and the cursor's world point keeps the grab point fixed
		// during the drag.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 250;
		GameObject.Find(gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.3f);
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	
	void OnMouseDrag()
	{
		// This uses the stored screenPoint's z as the depth for ScreenToWorldPoint.
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (position.x, position.y, 0);
		gameObject.transform.position = new Vector3 (position.x, position.y, 0);
		place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp() {
		// Release hides the target, resumes the tweens and returns the piece to Pos with its
		// original sorting order.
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
