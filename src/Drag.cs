/*
 * Lets the player drag an object with the mouse at its own depth from the camera, then snaps it
 * back to where the press began when the button is released. On press it hides the cursor, raises
 * ActionDownEvent, stores the start position in GameManager.Instance.is_old_position for OnMouseUp
 * to restore, plays a hit effect and sound for the object named "cutter", and re-enables box
 * colliders chosen by the GameManager counters i, j, k, m and n. Subscribers are called once on
 * press, on every drag frame, and once on release.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		// screenPoint holds the object's depth from the camera; the offset keeps the grab point under
		// the cursor instead of snapping the object's centre to it.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;	
		if(ActionDownEvent != null)
			ActionDownEvent();
        // This is saved after ActionDownEvent runs, so a handler reading is_old_position during
        // the press still sees the value left by the previous drag.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        if (gameObject.transform.name == "cutter")
        {
            GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
		// Each counter picks at most one collider per prefix pair. A value of 3 or less uses the
		// first prefix, 4 to 6 uses the second, and anything above 6 enables nothing. For example,
		// i = 2 enables "l2" and i = 5 enables "m5".
		if (GameManager.Instance.i <= 3) 
		{
			GameObject.Find ("l" + GameManager.Instance.i).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.i == 4 || GameManager.Instance.i == 6 || GameManager.Instance.i == 5) 
        {
			GameObject.Find ("m" + GameManager.Instance.i).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.j <= 3) 
        {
			GameObject.Find ("n" + GameManager.Instance.j).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.j == 4 || GameManager.Instance.j == 6 || GameManager.Instance.j == 5) 
        {
			GameObject.Find ("p" + GameManager.Instance.j).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.k <= 3) 
        {
			GameObject.Find ("a" + GameManager.Instance.k).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.k == 4 || GameManager.Instance.k == 6 || GameManager.Instance.k == 5) 
        {
			GameObject.Find ("b" + GameManager.Instance.k).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.m <= 3) 
        {
			GameObject.Find ("c" + GameManager.Instance.m).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.m == 4 || GameManager.Instance.m == 6 || GameManager.Instance.m == 5) 
        {
			GameObject.Find ("d" + GameManager.Instance.m).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.n <= 3) 
        {
			GameObject.Find ("e" + GameManager.Instance.n).GetComponent<BoxCollider> ().enabled = true;
		}
		if (GameManager.Instance.n == 4 || GameManager.Instance.n == 6 || GameManager.Instance.n == 5) 
        {
			GameObject.Find ("f" + GameManager.Instance.n).GetComponent<BoxCollider> ().enabled = true;
		}
    }
    void OnMouseDrag()
    {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 worldPosition = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
        // The offset saved on press is added back here, so the object keeps the same distance from
        // the cursor for the whole drag.
        transform.position = worldPosition;//Moving the gameobject which has  this  script

        if (ActionMoveEvent != null)
            ActionMoveEvent();
	}
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent ();
        // This runs after ActionUpEvent, so handlers still see the dropped position before the
        // object returns to its starting place.
        gameObject.transform.position = GameManager.Instance.is_old_position;
	}

}
