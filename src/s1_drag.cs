/*
 * Mouse drag handler for a lever sprite: pressing lifts the sprite in sort order and records its
 * offset from the cursor. Dragging follows the cursor but clamps the sprite to a short horizontal
 * track, and releasing puts it back where it started. It raises down, move and up events for
 * listeners, and it also pauses or resumes the tweens of named scene objects.
 */
using UnityEngine;

/// <summary>
/// Unity's OnMouse callbacks need a collider on the object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s1_drag : MonoBehaviour
{

	Vector3 screenPoint; 
	Vector3 offset;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    public Vector3 Pos;
    
    public int sort;

	public GameObject PlaceholderObject;
	public int Index;
	public int Score;
	public int Count;
	public int Step;
	public Vector3 ScratchPosition;


	// Use this for initialization
	void Start ()
	{
       
        // The start position is kept both here, for the snap back on release, and in GameManager,
        // where s1_cols reads it.
        Pos = gameObject.transform.position;
		GameManager.Instance.pos = this.gameObject.transform.position;
       
        sort = GetComponent<tk2dSprite>().SortingOrder;
	}

 	void OnMouseDown()
	{
		iTween.Pause(this.gameObject);
		iTween.Resume(GameObject.Find("Sprite"));
		iTween.Resume(GameObject.Find("Sprite (1)"));
		// The offset keeps the grab point under the cursor instead of jumping the object's centre
		// to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

	}

   
  
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);


	
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		// The final clamp keeps x in 4.11–4.6 and pins y at -1.57, so a cursor at x 5 leaves the
		// lever at 4.6; CraneLevel1.Update reads this x.
		gameObject.transform.position = new Vector3 (Mathf.Clamp(curPosition.x, 4.11f, 4.6f), Mathf.Clamp (curPosition.y, -1.57f,-1.57f) , 0);
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
	}


  

	
    void OnMouseUp()
    {
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		iTween.Pause(GameObject.Find("t3"));
		iTween.Stop(GameObject.Find("truck"));

		iTween.Resume(this.gameObject);
		iTween.Pause(GameObject.Find("Sprite"));
		iTween.Pause(GameObject.Find("Sprite (1)"));
        Cursor.visible = true;
    
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
        // Snaps the lever back to its start position, and the line above restores its original
        // sort order.
        gameObject.transform.position = Pos;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

	public void ResetPosition()
	{
	}
}
