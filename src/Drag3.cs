/*
 * Drags an object with the mouse and snaps it back on release, like the other drag scripts, but on
 * press it also plays a click and sets up a guide "hand" sprite for the item picked. Tags and
 * names pick the case. Most of them scale the item to full size over 0.1 s, show the hand and
 * place it at a fixed local position. Some also enable the collider of the next target, chosen by
 * GameManager.Instance.count and ctr. The start position goes into
 * GameManager.Instance.is_old_position, and OnMouseUp reads it back.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

    private Vector3 screenPoint;
	private Vector3 offset;
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;	
        // Unlike Drag, the start position is stored before ActionDownEvent fires, so handlers
        // already see this object's position.
        GameManager.Instance.is_old_position = gameObject.transform.position;
		if(ActionDownEvent != null)
			ActionDownEvent();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
        // For a seed1 item the hand is shown and turned to z = 0 after 0.1 s, once the item's
        // scale-up has finished.
        if (gameObject.transform.tag == "seed1")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 0f,"time",0.01f,"delay",0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.68f, -1.42f);
        }
        // The seed3 and seed4 cases apply only while the scene with build index 5 is loaded.
        if (Application.loadedLevel == 5)
        {
            if (gameObject.transform.tag == "seed3")
            {
                iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.33f, -1.02f);
            }
            if (gameObject.transform.tag == "seed4")
            {
                iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 0f, "time", 0.01f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.01f, -1.07f);
                // A ping-pong loop sends the hand back and forth between its new local position
                // and (1.34, 0.9), one second each way, until something else stops it.
                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 1.34, "y", 0.9f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
        }
        // The items p4, p5 and p6 differ only in where the hand is placed.
        if (gameObject.transform.name == "p4")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(3.09f, -1.02f);
        }
        if (gameObject.transform.name == "p5")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(2.26f, -0.84f);
        }
        if (gameObject.transform.name == "p6")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(2.73f, -1.02f);
        }
        // count picks the hand position and a group of three targets, and ctr picks one target in
        // that group. For example, count = 2 and ctr = 1 places the hand at (0.57, -0.93) and
        // enables "p5". A ctr outside 0 to 2 enables no target. A count outside 1 to 4 only scales
        // the item.
        if (gameObject.transform.tag=="pack1")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            if (GameManager.Instance.count == 1) 
			{
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("hand").transform.localPosition = new Vector3 (3.92f, -1f);
				Debug.Log("ctr="+GameManager.Instance.ctr);
				if (GameManager.Instance.ctr == 0) 
				{
					GameObject.Find ("p7").GetComponent<BoxCollider> ().enabled = true;
				}
				else if (GameManager.Instance.ctr == 1) 
				{
					GameObject.Find ("p8").GetComponent<BoxCollider> ().enabled = true;
				}
				else if(GameManager.Instance.ctr==2)
				{
					GameObject.Find ("p9").GetComponent<BoxCollider> ().enabled = true;
				}
			} 
			else if (GameManager.Instance.count == 2) 
			{
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("hand").transform.localPosition = new Vector3 (0.57f, -0.93f);
				Debug.Log("ctr="+GameManager.Instance.ctr);
				if (GameManager.Instance.ctr == 0)
				{
					GameObject.Find ("p4").GetComponent<BoxCollider> ().enabled = true;
				}
				else if(GameManager.Instance.ctr==1)
				{
					GameObject.Find ("p5").GetComponent<BoxCollider> ().enabled = true;
				}
				else if(GameManager.Instance.ctr==2)
				{
					GameObject.Find ("p6").GetComponent<BoxCollider> ().enabled = true;
				}
			}
			else if (GameManager.Instance.count == 3) 
			{
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("hand").transform.localPosition = new Vector3 (-2.06f, -0.93f);
				Debug.Log("ctr="+GameManager.Instance.ctr);
				if (GameManager.Instance.ctr == 0) 
				{
					GameObject.Find ("p1").GetComponent<BoxCollider> ().enabled = true;
				} 
				else if (GameManager.Instance.ctr == 1) 
				{
					GameObject.Find ("p2").GetComponent<BoxCollider> ().enabled = true;
				}
				else if (GameManager.Instance.ctr == 2) 
				{
					GameObject.Find ("p3").GetComponent<BoxCollider> ().enabled = true;
				}
			}
            else if (GameManager.Instance.count == 4) 
			{
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                // Count 4 reuses the hand position of count 2 but opens targets p10 to p12.
                GameObject.Find ("hand").transform.localPosition = new Vector3 (0.57f, -0.93f);
				Debug.Log("ctr="+GameManager.Instance.ctr);
				if (GameManager.Instance.ctr == 0) 
				{
					GameObject.Find ("p10").GetComponent<BoxCollider> ().enabled = true;
				}
				else if (GameManager.Instance.ctr == 1) 
				{
					GameObject.Find ("p11").GetComponent<BoxCollider> ().enabled = true;
				}
				else if(GameManager.Instance.ctr==2)
				{
					GameObject.Find ("p12").GetComponent<BoxCollider> ().enabled = true;
				}
			}
		}
		 // For pista, count 1 opens pk1 and count 2 opens pk2. The hand is set at z = -9, which
		 // keeps it in front of the other sprites along the camera axis.
		 if(gameObject.transform.tag=="pista")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			if (GameManager.Instance.count == 1) 
			{
				GameObject.Find ("pk1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hand").transform.localPosition = new Vector3 (0.53f, -0.57f,-9f);
			} 
			else if (GameManager.Instance.count == 2) 
			{
				GameObject.Find ("pk2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hand").transform.localPosition = new Vector3 (3.25f, -0.72f,-9f);
			}
		}
		if (gameObject.transform.name == "choc1") 
		{
			// The negative y scale flips the chocolate vertically as it grows to 0.4.
			iTween.ScaleTo(gameObject, iTween.Hash("x", 0.4f, "y", -0.4f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("hand").transform.localPosition=new Vector3(0.25f, 0.67f,-9f);
		}
		if (gameObject.transform.name == "choc2") 
		{
			iTween.ScaleTo(gameObject, iTween.Hash("x", 0.4f, "y", -0.4f, "time", 0.1f, "easetype", iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("hand").transform.localPosition=new Vector3(3.2f, 0.71f ,-9f);
		}
	}
	void OnMouseDrag()
	{
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 worldPosition = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
        transform.position = worldPosition;//Moving the gameobject which has  this  script

        if (ActionMoveEvent != null)
            ActionMoveEvent();
	}
	void OnMouseUp()
	{
		Cursor.visible = true;
        // The position is restored before ActionUpEvent, so handlers see the object already back
        // at its start. Drag uses the opposite order.
        gameObject.transform.position = GameManager.Instance.is_old_position;
        if (ActionUpEvent != null)
			ActionUpEvent ();
    }

}
