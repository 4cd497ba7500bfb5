/*
 * Runs one snack-eating scene. Start puts up the banner, loops the duck tween and seeds the shared
 * GameManager counters, and Update polls those counters: count reaching 3 opens the first pack,
 * and ctr reaching 6 plays effects and slides in the next button. The packs open in order:
 * openpack arms pk1, pack1 opens it and arms pk2, and pack2 opens pk2 and starts EatChoc, which
 * swings both arms and reveals two chocolate pieces. Every object is looked up by name at call
 * time, so each must exist and be active when its step runs.
 */
using UnityEngine;
using System.Collections;

public class eat : MonoBehaviour{

	/// <summary>
	/// p1f and p2f are switched on when pk1 and pk2 open; nothing here assigns them, so they must
	/// be set on the component.
	/// </summary>
	public GameObject p1f;
	public GameObject p2f;

	void Start(){
				// DorbeVan is called as shown. The banner goes up when the scene starts, and the
				// interstitial only shows from gotonext.
				DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);
				// The duck moves linearly to x -6.32 over 20 s and, with the loop type, jumps back
				// to its start and repeats.
				iTween.MoveTo(GameObject.Find("duck") ,iTween.Hash("x",-6.32f,"time",20f,"easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				// count starts at 1, so it must rise by two before Update sees 3; ctr starts at 0
				// and Update reacts at 6.
				GameManager.Instance.count = 1;
				GameManager.Instance.ctr = 0;
	}
	public void pack2(){
		GameObject.Find ("Hit2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("crS").GetComponent<AudioSource> ().Play ();

				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("pk2").SetActive(false);
				p2f.SetActive(true);
				StartCoroutine("EatChoc");

	}
	public void pack1(){

		GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("crS").GetComponent<AudioSource> ().Play ();
				GameObject.Find("pk1").SetActive(false);
				p1f.SetActive(true);
		// pk2's button and collider are turned on here, after pk1 has been opened, which is what
		// leads on to pack2.
		GameObject.Find ("pk2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("pk2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find("hand").transform.localPosition = new Vector3(3.25f,-0.72f,-9);
				iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash("x",1.2f,"y",1.2f,"time",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Started by Update once count reaches 3; after one second it makes pk1 tappable and puts the
	/// pulsing hand hint at (0.53, -0.57). GameObject.Find sees only active objects, so pk1 and
	/// hand must still be active then.
	/// </summary>
	IEnumerator openpack(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("pk1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("pk1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find("hand").transform.localPosition = new Vector3(0.53f,-0.57f,-9);
		iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash("x",1.2f,"y",1.2f,"time",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	public void gotonext(){
				Destroy(GameObject.Find("bgS"));
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				Application.LoadLevel(0);
				DorbeVan.ShowUnityAd ();
	}
	/// <summary>
	/// Each arm swing is a 0.1 s delay plus a 0.2 s rotation, 0.3 s in all, moving both arms
	/// together between -80 and -70 on z. After the second and third swings to -80, choc1a and then
	/// choc1b are shown, given colliders and slid to local (-0.25, 1.23).
	/// </summary>
	IEnumerator EatChoc(){
		yield return new WaitForSeconds (0.2f);
				// The fronts are parented to the arms before any rotation so that they turn with
				// them.
				GameObject.Find("p1front").transform.parent = GameObject.Find("arm1").transform;
				GameObject.Find("p2front").transform.parent = GameObject.Find("arm1_2").transform;						
				yield return new WaitForSeconds(0.2f);
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));				
				yield return new WaitForSeconds(0.2f);
				yield return new WaitForSeconds(1);
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(0.5f);
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(0.2f);
				// The 0.2 s wait is shorter than the 0.3 s swing, so choc1a appears while the arms
				// are still turning.
				GameObject.Find("choc1a").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("choc1a").GetComponent<BoxCollider>().enabled = true;
				iTween.MoveTo(GameObject.Find("choc1a"),iTween.Hash("x",-0.25f,"y",1.23f,"islocal",true,"time",0.2f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(1);
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(0.5f);
		
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-80,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("choc1b").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("choc1b").GetComponent<BoxCollider>().enabled = true;
				iTween.MoveTo(GameObject.Find("choc1b"),iTween.Hash("x",-0.25f,"y",1.23f,"islocal",true,"time",0.2f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(1);
				iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.RotateTo(GameObject.Find("arm1_2"),iTween.Hash("z",-70,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				
	}
	IEnumerator stopAnim(){
		yield return new WaitForSeconds(1f);
		GameObject.Find ("mouth").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("mouth2").GetComponent<Animator> ().enabled = false;
				
	}
		void Update(){
		// Each counter is set back to 0 as soon as it matches, so its branch runs once each time
		// the value is reached instead of on every frame.
		if(GameManager.Instance.count==3){
				GameManager.Instance.count =0;
				StartCoroutine("openpack");
				}		
				if(GameManager.Instance.ctr==6){
				GameManager.Instance.ctr = 0;
				GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
				GameObject.Find("parS").GetComponent<AudioSource>().Play();
				GameObject.Find("choclate").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",1.08f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				}
	}
	public void eatchips1(){
				GameObject.Find("ch1").GetComponent<Animator>().enabled = true;
				// Assigning a Vector2 sets localPosition z to 0.
				GameObject.Find("hand60").transform.localPosition = new Vector2(2.6f,-0.53f);
		}
		public void eatchips2(){
			GameObject.Find("ch2").GetComponent<Animator>().enabled = true;
			GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
		}
		
}
