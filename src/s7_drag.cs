using UnityEngine;


/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider. This
/// attribute adds a BoxCollider when the component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s7_drag : MonoBehaviour
{
    // Vector3 position of the gameObject on the Start
    public Vector3 Pos;
    public int sort; //to change the SortOrder for the sprites  
    public GameObject linkedObject;
    public int spawnCount;
    public int spawnLimit;
    public int spawnIndex;
    public int activeIndex;
    public Vector3 restPosition;

    private Vector3 screenPoint;
    private Vector3 offset;


    // fields and properties for ActionDownEvent
    public event System.Action ActionDownEvent;

    // fields and properties for ActionMoveEvent
    public event System.Action ActionMoveEvent;

    // fields and properties for ActionUpEvent
    public event System.Action ActionUpEvent;



    void Start()
    {
        //get the "gameObject" positions to return them back, when the mouse will be released
        Pos = gameObject.transform.position;
        // Saved so that OnMouseUp can put back the order that OnMouseDown raises to 250.
        sort = GetComponent<tk2dSprite>().SortingOrder;
    }


    void OnMouseDown()
    {
        // "i1" is fully opaque only while a drag is held. OnMouseUp sets its alpha back to 0.
        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);


        //pause the tween while dragging
        iTween.Pause(this.gameObject);


        // The grab offset keeps the point under the pointer fixed, so the sprite does not jump its
        // centre to the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


        //change Sprite Sort Order
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;


        //ActionDownEvent event - just a simple call with -"null-conditional operator"- and Invoke the ActionDownEvent
        ActionDownEvent?.Invoke();
    }


    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Z is forced to 0 so the dragged sprite stays in the 2D plane whatever depth
        // ScreenToWorldPoint returns.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);


        //ActionMoveEvent event - just a simple call with -"null-conditional operator"- and Invoke the ActionMoveEvent 

        ActionMoveEvent?.Invoke();
    }


    void OnMouseUp()
    {
        //resume the paused tween
        iTween.Resume(this.gameObject);


        GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);


        //stop the particles

        if (GameObject.Find("purp").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("purp").GetComponent<ParticleSystem>().Stop();
        }


        if (GameObject.Find("red").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("red").GetComponent<ParticleSystem>().Stop();
        }


        if (GameObject.Find("blue").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("blue").GetComponent<ParticleSystem>().Stop();
        }


        Cursor.visible = true;


        //change back the Sort Order
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;

        //send a sprite back to the original world position
        gameObject.transform.position = Pos;


        //ActionUpEvent event - just a simple call with -"null-conditional operator"- and Invoke the ActionUpEvent 
        ActionUpEvent?.Invoke();
    }


    public void DoNothing()
    {
    }
}
