/*
 * Lets the player drag a sprite with the mouse and snaps it back to its start unless it reaches a
 * fixed box. Reaching the box ends dragging and calls step9 on the CraneLevel2 of "s2". While
 * held, the sprite draws on top, its tweens pause and "i2" is shown. Optional events report press,
 * move and release.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class s2_drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int sort;
	public GameObject Highlight;
	public int Rank;
	public int Group;
	public int Tier;
	public int Index;
public Vector3 LastVector;
	// Use this for initialization
	void Start()
	{
		// Records the home position and sort order that OnMouseUp restores.
		Pos = gameObject.transform.position;
		sort = GetComponent<tk2dSprite>().SortingOrder;
	}

	void OnMouseDown()
	{
		iTween.Pause(gameObject);
		// The offset keeps the grab point under the pointer instead of jumping the sprite's center
		// to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;
		GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 scenePosition = Camera.main.ScreenToWorldPoint(mouse) + offset;
		gameObject.transform.position = new Vector3(scenePosition.x, scenePosition.y, 0);
		gameObject.transform.position = new Vector3(scenePosition.x, scenePosition.y, 0);
		// Target box: x between -3.11 and -1.12, y between -2.41 and -1.75; a drag to (-2, -2),
		// for example, lands inside.
		if (gameObject.transform.position.x > -3.11f)
		{
			if (gameObject.transform.position.y > -2.41f)
			{
				if (gameObject.transform.position.x < -1.12f)
				{
					if (gameObject.transform.position.y < -1.75f)
					{
						// Removing this component stops further mouse handling here, so OnMouseUp
						// no longer snaps the sprite back and it stays where it was dropped.
						Destroy(gameObject.GetComponent<s2_drag>());
						GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						GameObject.Find("s2").GetComponent<CraneLevel2>().step9();
					}
				}
			}
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp()
	{
		iTween.Resume(gameObject);
		GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
		// Any release outside the box returns the sprite to Pos.
		gameObject.transform.position = Pos;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	public void ResetDrag()
	{
	}

}
