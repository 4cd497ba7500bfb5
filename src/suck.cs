/*
 * Runs one scene's sequence of effects. Start puts the trails on the "bg" sorting layer, sets
 * GameManager's counter3, pulses "on" and plays a sound. pipe_on and pipeoff each disable the "on"
 * button, then start or stop the air effects and run timed follow-ups. gotonext plays an effect
 * and then loads LoadingScene with scene number 7. Every object is found by name at call time, so
 * those names must exist in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
public class suck : MonoBehaviour {
	public TrailRenderer[] trail1 ;
	
	// Use this for initialization
	void Start () {
		// The count is fixed at 15, so trail1 must hold at least 15 entries or indexing throws.
		for(int i = 0; i < 15; i++)
		{
			trail1[i].sortingLayerName = "bg";
			trail1[i].sortingOrder = 6;
		}
		GameManager.Instance.counter3 = 1;
		// Ping-pong looping makes "on" grow to 1.2 and shrink back without end.
		iTween.ScaleTo (GameObject.Find ("on"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void gotonext(){
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bsound").GetComponent<AudioSource> ().Play ();
		
		StartCoroutine ("hello");
	}
	IEnumerator hello(){
		
		
		
		// The one-second wait lets the hit effect and sound start before the scene changes.
		yield return new WaitForSeconds (1f);
		
		// SceneNumber is set before LoadScene, so it already holds 7 when LoadingScene starts.
		LoadingScene.SceneNumber = 7;
		SceneManager.LoadScene("LoadingScene");
	}
	
	
	IEnumerator pipe_on(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo(GameObject.Find("on"),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		GameObject.Find("hand19").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("on").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("airsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("air").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (5f); //delay
		
		
		// Runs five seconds after the air starts.
		iTween.MoveTo (GameObject.Find ("chips1"), iTween.Hash ("x", 2.83f, "y",-0.039f, "time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		
		
	}
	
	IEnumerator pipeoff(){
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo(GameObject.Find("on"),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		GameObject.Find("hand19").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("on").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("airsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("air").GetComponent<ParticleSystem> ().Stop ();
		
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("amazing").GetComponent<AudioSource> ().Play ();	
		
		
		GameObject.Find ("ch").GetComponent<ParticleSystem> ().Play ();
		
		
		
		yield return new WaitForSeconds (1.3f);
		// The "next" object slides in 2.3 seconds after pipeoff starts (1 + 1.3).
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.72f, "time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();	
		
		
		GameObject.Find ("hit").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("fire").GetComponent<ParticleSystem> ().Play ();	
		GameObject.Find ("star3").GetComponent<ParticleSystem> ().Play ();
	}
	
}
