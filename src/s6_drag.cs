/*
 * Lets the player drag the object up and down along a fixed x of 4.01, pausing its own iTween and
 * resuming "u" and "d" while held. On release it snaps back to its start position and sorting
 * order, and the three events let other scripts react to press, move and release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s6_drag : MonoBehaviour {
  
	#region Events
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	#endregion Events
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject TargetObject;
	// Use this for initialization
	
	void Start ()
	{
	// OnMouseUp returns the object to this start position, which is also written to
	// GameManager.Instance.pos.
	Pos = gameObject.transform.position;
		GameManager.Instance.pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown()
	{
			iTween.Pause(gameObject);
		iTween.Resume(GameObject.Find("u"));
		iTween.Resume(GameObject.Find("d"));
		// The offset keeps the grab point under the pointer rather than jumping the object's
		// centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Order 250 draws the held object above the rest; OnMouseUp restores sort.
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;
		if (ActionDownEvent != null)
			ActionDownEvent();
		
	}
	
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		  gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
	   
		// x is pinned at 4.01 and y is clamped to -2.34..-2, so a pointer y of -3 gives -2.34 and
		// a pointer y of 0 gives -2.
		transform.position = new Vector3(Mathf.Clamp(curPosition.x, 4.01f, 4.01f), 
			                                 Mathf.Clamp(curPosition.y, -2.34f, -2f),0);
			if (ActionMoveEvent != null)
			ActionMoveEvent();
			

	}

	void OnMouseUp()
	{
			// pslected decides whether the "hand2" or the "hand" tween is stopped.
			if(GameManager.Instance.pslected==1){
				iTween.Stop(GameObject.Find("hand2"));
			}
			else{
				iTween.Stop(GameObject.Find("hand"));
			}
			iTween.Resume(gameObject);
		
		iTween.Pause(GameObject.Find("u"));
		iTween.Pause(GameObject.Find("d"));
		Cursor.visible = true;
				gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
			transform.position = Pos;
		if (ActionUpEvent != null)
			ActionUpEvent();
	}

	public int SlotA,SlotB,SlotC,SlotI;
	public Vector3 SpareVector;
	public void EmptyHook(){
	
	}




	
	
}
