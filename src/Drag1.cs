using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	public event Action ActionDownEvent;//These events will be occured only if "Drag1" script is present
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

    private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		// Same offset rule as Drag: the grab point stays under the cursor.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;	
		if(ActionDownEvent != null)
			ActionDownEvent();//Where  Drag1 script present  do events
        // Restored in OnMouseUp, so each press overwrites the shared position.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // Boxes and potatoes share the "touch" sound; packets 1 to 9 use "touch1".
        if (gameObject.transform.name== "box1" || gameObject.transform.name == "box2" || gameObject.transform.name == "box3" || gameObject.transform.name == "box4" || gameObject.transform.name == "box5")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "potato1" || gameObject.transform.name == "potato2" || gameObject.transform.name == "potato3")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "packet1" || gameObject.transform.name == "packet2" || gameObject.transform.name == "packet3" || gameObject.transform.name == "packet4" || gameObject.transform.name == "packet5" || gameObject.transform.name == "packet6" || gameObject.transform.name == "packet7" || gameObject.transform.name == "packet8" || gameObject.transform.name == "packet9")
        {
            GameObject.Find("touch1").GetComponent<AudioSource>().Play();
        }
	}
	void OnMouseDrag()
	{
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 worldPosition = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
        transform.position = worldPosition;//Moving the gameobject which has  this  script

        if (ActionMoveEvent != null)//If Drag1 Script is presented in   the above  code   do the event
            ActionMoveEvent();
	}
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)//If Drag1 Script                                                                      ,is presented in   the above  code   do the event
			ActionUpEvent ();
        // Listeners run first and still see the dropped position before the snap back.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }

}
