/*
 * When an object tagged suck hits the object named empty, this plays a sound and particles, slides
 * the chip across then down, and adds one to GameManager counter3. Below 16 it brings the next
 * numbered chip forward; at 16 it pulses and enables the on button and shows hand19.
 */
using UnityEngine;
using System.Collections;

public class chipscollide : MonoBehaviour {
	/// <summary>
	/// Starts at 1, so the first handled collision brings chips2 forward.
	/// </summary>
	int i =1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the waits pace the two moves.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{ 
		Debug.Log ("collide");
		if(gameObject.transform.name == "empty" && col.transform.tag =="suck")
		{
			Debug.Log ("collide1");
			GameObject.Find ("pick").GetComponent <AudioSource>().Play ();
			GameObject.Find ("complete").GetComponent <ParticleSystem>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false ;
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 4.34f, "y",-0.04f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 4.34f, "y",-4.51f, "time", 0.5f,"islocal", true,  "easetype", iTween.EaseType.linear));
			// Waiting 0.6 s lets the 0.5 s drop finish before counting.
			yield return new WaitForSeconds(0.6f);
			i = i+1 ;
			GameManager.Instance.counter3 = GameManager.Instance.counter3+1 ;
			if (GameManager.Instance.counter3 != 16) {
				iTween.MoveTo (GameObject.Find ("chips" + i), iTween.Hash ("x", 2.83f, "y", -0.039f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			} 
			else if (GameManager.Instance.counter3 == 16) {
				iTween.ScaleTo(GameObject.Find ("on"), iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f, "islocal", true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find ("on").GetComponent <tk2dButton>().enabled = true ;
				GameObject.Find ("on").GetComponent <tk2dButton>().ActionUp = "pipeoff" ;
				GameObject.Find ("hand19").GetComponent <SpriteRenderer>().enabled = true ;
				GameObject.Find ("great").GetComponent <AudioSource>().Play();
			}
				
				
		}

	}
}
