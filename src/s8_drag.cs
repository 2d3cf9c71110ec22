using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class s8_drag : MonoBehaviour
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


    /// <summary>
    /// A part fits when it is strictly within 0.4 of the outline on both axes. For an outline at
    /// (1, 2), a part at (1.3, 1.7) fits but one at (1.4, 2) does not.
    /// </summary>
    void place_sprites(string first_object, string second_object)
    {
        //the place to put the object in
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f
             && GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f
             && GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f
             && GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
        {
            // With this component gone, OnMouseUp no longer runs for the part, so it is not sent
            // back to Pos. Later drags of it are ignored.
            Destroy(GameObject.Find(first_object).GetComponent<s8_drag>());



            GameObject.Find("ts").GetComponent<AudioSource>().Play();

            GameObject.Find("star").transform.position = GameObject.Find(second_object).transform.position;
            GameObject.Find("star").GetComponent<ParticleSystem>().Play();




            // The part is hidden and its outline becomes fully opaque, so the outline now stands
            // in for the fitted part.
            GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;



            // This runs once per part, because the removed drag component stops the check on later
            // frames.
            GameObject.Find("s8").GetComponent<CarSceneController>().step2();

        }
    }




    void Start()
    {
        //get the "gameObject" positions to return them back, when the mouse will be released
        Pos = gameObject.transform.position;
        sort = GetComponent<tk2dSprite>().SortingOrder;
    }


    void OnMouseDown()
    {

        //pause the tween while dragging
        iTween.Pause(this.gameObject);


        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


        //change Sprite Sort Order
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;



        // The outline is named after the part plus "a". It shows at 30% alpha as a hint while
        // held, and OnMouseUp hides it again.
        GameObject.Find(transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);



        //ActionDownEvent event - just a simple call with -"null-conditional operator"- and Invoke the ActionDownEvent
        ActionDownEvent?.Invoke();
    }


    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);


        // The fit is tested every drag frame, so a part snaps in while still held without needing
        // a release.
        place_sprites(transform.name, transform.name + "a");


        //ActionMoveEvent event - just a simple call with -"null-conditional operator"- and Invoke the ActionMoveEvent 

        ActionMoveEvent?.Invoke();
    }


    void OnMouseUp()
    {


        GameObject.Find(transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);


        //resume the paused tween
        iTween.Resume(this.gameObject);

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
