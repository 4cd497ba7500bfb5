using UnityEngine;

public class maincollide : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnCollisionEnter(Collision col)
	{
		
		// Only the object named "mouth" reacts, and only to "chips"-tagged items.
		if (this.gameObject.transform.name=="mouth" && col.transform.tag=="chips")
		{
			
			

			// Disabling the collider first stops the shrinking chip from triggering this again.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0.01f, "y", 0.01f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

	}
}
