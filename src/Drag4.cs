/*
 * Lets the player drag this object with the mouse across a plane at its starting distance from the
 * camera, and plays or stops effects picked by the object's name. OnMouseDown must run first,
 * because it records the depth and grab offset that OnMouseDrag reads every frame. On press the
 * position is saved in the shared GameManager instance, and OnMouseUp puts the object back there,
 * so a drag never leaves it moved. Each phase also raises its own event for other scripts.
 */
using UnityEngine;

/// <summary>
/// Unity only sends mouse callbacks to objects with a collider, so a BoxCollider is added when this
/// component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	/// <summary>
	/// Each event is raised with no arguments, and a null check comes first because an event with
	/// no subscribers is null.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	private Vector3 screenPoint;
	/// <summary>
	/// Difference between the object's position and the cursor's world point, so the grabbed spot
	/// stays under the cursor instead of the object jumping to its centre.
	/// </summary>
	private Vector3 offset;
	
	void OnMouseDown()
	{
		// The tool's depth from the camera, so the cursor maps to the tool's plane.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// For example, with the object at x = 2 and the cursor mapping to x = 1.5, offset.x is
		// 0.5; dragging the cursor to x = 3 then places the object at 3.5.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		Cursor.visible = true;
		
		if(ActionDownEvent != null)
			ActionDownEvent();
		// Only one saved position exists for all draggable objects, since GameManager is a single
		// shared instance.
		GameManager.Instance.is_old_position=gameObject.transform.position;

		if (this.gameObject.transform.name == "fertilizerbag1") {

			GameObject.Find ("touch").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("fertilizer_particle").GetComponent<ParticleSystem> ().Play ();
			
			// Tilts the bag 45 degrees on z over one second; OnMouseUp rotates it back to 0.
			iTween.RotateTo (gameObject, iTween.Hash ("z", 45, "easetype", iTween.EaseType.linear, "time", 1));
		} 
		else if(this.gameObject.transform.name == "water_bucket"){
			GameObject.Find ("touch").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find ("water_particle").GetComponent<ParticleSystem> ().Play ();

			iTween.RotateTo (gameObject, iTween.Hash ("z", -45, "easetype", iTween.EaseType.linear, "time", 1));
		
		}
		
		else if(this.gameObject.transform.name == "germ_killer"){
			
			GameObject.Find ("touch").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find ("spray_particle").GetComponent<ParticleSystem> ().Play ();
			
			GameObject.Find ("spray").GetComponent<AudioSource> ().Play ();
			
		}
		else if(this.gameObject.transform.name == "tool_1"){
			
			GameObject.Find ("sand").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Play ();
		}
		else if(this.gameObject.transform.name == "tool_2" || this.gameObject.transform.name == "tool_3" ||
		        this.gameObject.transform.name == "tool_4" || this.gameObject.transform.name == "tool_5" ||
		        this.gameObject.transform.name == "tool_6" || this.gameObject.transform.name == "tool_7"){

			// These tools only play a one-shot sound, so OnMouseUp has no branch for them.
			GameObject.Find ("touch").GetComponent<AudioSource> ().Play ();
				
			}

		}
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition    = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		transform.position = curPosition;
		
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		
		// Handlers run before the snap-back below, so they still see the dropped position.
		if(ActionUpEvent != null)
			ActionUpEvent();
		
		gameObject.transform.position=GameManager.Instance.is_old_position;
		
		if (this.gameObject.transform.name == "fertilizerbag1") {
			
			GameObject.Find ("fertilizer_particle").GetComponent<ParticleSystem> ().Stop ();
			
			iTween.RotateTo (gameObject, iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear, "time", 1));
		} 
		else if(this.gameObject.transform.name == "water_bucket"){
			
			GameObject.Find ("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource> ().Stop ();
			
			GameObject.Find ("water_particle").GetComponent<ParticleSystem> ().Stop ();

			iTween.RotateTo (gameObject, iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear, "time", 1));

			
		}
		
		else if(this.gameObject.transform.name == "germ_killer"){
			
			GameObject.Find ("spray_particle").GetComponent<ParticleSystem> ().Stop ();
			
			GameObject.Find ("spray").GetComponent<AudioSource> ().Stop ();
			
		}
		else if(this.gameObject.transform.name == "tool_1"){
			
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
			
			GameObject.Find ("sand").GetComponent<AudioSource> ().Stop ();
		}
		
		
	}
}
