/*
 * Reacts to trigger contacts between named scene objects. Each match plays feedback (a particle
 * burst, sounds, iTween rotations or a shrink), hides or shows sprites, and turns off colliders so
 * the same pair cannot fire again. It then increments one of two counters on the GameManager
 * singleton: `count` for "pista" hits and `ctr` for objects reaching a mouth collider. Every other
 * object is found by name at the moment of the hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Colliderscript : MonoBehaviour
{
	private 	void Start()
	{
		
	}
	
	/// <summary>
	/// Unity calls this only when one of the two colliders is a trigger and a Rigidbody is
	/// involved. At most one block below can run per call: the two "pista" blocks need different
	/// `other` names, the mouth blocks need distinct names on this object, and "pk" names never
	/// equal "mouthcoll" names.
	/// </summary>
	private	void OnTriggerEnter(Collider other){
		
		if(transform.tag == "pista" && other.transform.name == "pk1")
		{
			Debug.Log("helloo");
			GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play ();
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			// Disabling both box colliders stops this pair from re-entering. The particle effect
			// and arm rotations therefore play once, and `count` is incremented only once.
			GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			// iTween rotates "arm1" to z = -70 and "arm2" to z = +70. Each rotation waits 0.2 s,
			// then runs linearly over 1 s, so the arms finish about 1.2 s after the hit.
			iTween.RotateTo(GameObject.Find("arm1"), iTween.Hash("z",-70f,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("arm2"), iTween.Hash("z",70f,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.count+=1;
		}
		
		if(transform.tag == "pista" && other.transform.name == "pk2" )
		{
			GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play ();
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			iTween.RotateTo(GameObject.Find("arm1_2"), iTween.Hash("z",-70f,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("arm2_2"), iTween.Hash("z",70f,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameManager.Instance.count+=1;
		}
		
		// The six mouth blocks share one pattern. Each keeps this object from re-triggering,
		// flattens it to y = 0 over 1 s, starts the mouth Animator and removes `Drag3` so it can
		// no longer be dragged.
		if(transform.name == "choc1" && other.transform.name == "mouthcoll1")
		{
			GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth").GetComponent<Animator>().enabled = true;
			// `Destroy` removes the component at the end of the current frame, not immediately.
			Destroy(gameObject.GetComponent<Drag3>());
			GameObject.Find("ds").GetComponent<AudioSource>().Play();
			GameManager.Instance.ctr+=1;
		}
		if(transform.name == "choc1a" && other.transform.name == "mouthcoll1")
		{
			Debug.Log ("abc");
			GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth").GetComponent<Animator>().enabled = true;
			Destroy(gameObject.GetComponent<Drag3>());
			GameObject.Find("ds").GetComponent<AudioSource>().Play();
			GameManager.Instance.ctr+=1;
		}
		if(transform.name == "choc1b" && other.transform.name == "mouthcoll1")
		{
			Debug.Log ("abc");
			GetComponent<BoxCollider>().enabled=false;
			// Unlike "choc1" and "choc1a", this block also disables the mouth collider, so nothing
			// else triggers "mouthcoll1" afterwards.
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth").GetComponent<Animator>().enabled = true;
			Destroy(gameObject.GetComponent<Drag3>());
			GameObject.Find("ds").GetComponent<AudioSource>().Play();
			GameManager.Instance.ctr+=1;
		}
		if(transform.name == "choc2" && other.transform.name == "mouthcoll2")
		{
			GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth2").GetComponent<Animator>().enabled = true;
			Destroy(gameObject.GetComponent<Drag3>());
			GameObject.Find("eatS").GetComponent<AudioSource>().Play();
			GameObject.Find("ts").GetComponent<AudioSource>().Play();
			// The coroutine is started on the `eat` component, not on this object, so it keeps
			// running independently of this object's state.
			GameObject.Find("eat").GetComponent<eat>().StartCoroutine("stopAnim");
			
			GameManager.Instance.ctr+=1;
		}
		if(transform.name == "choc2a" && other.transform.name == "mouthcoll2")
		{
			GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth2").GetComponent<Animator>().enabled = true;
			Destroy(gameObject.GetComponent<Drag3>());
			// This block plays only "ts", whereas "choc2" and "choc2b" also play "eatS".
			GameObject.Find("ts").GetComponent<AudioSource>().Play();
			GameObject.Find("eat").GetComponent<eat>().StartCoroutine("stopAnim");

			GameManager.Instance.ctr+=1;
		}
		if(transform.name == "choc2b" && other.transform.name == "mouthcoll2")
		{
			GetComponent<BoxCollider>().enabled=false;
			// As with "choc1b", the mouth collider is disabled too, which ends further
			// "mouthcoll2" contacts.
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("x",0.4f,"y",0f,"time",1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("mouth2").GetComponent<Animator>().enabled = true;
			Destroy(gameObject.GetComponent<Drag3>());
			GameObject.Find("eatS").GetComponent<AudioSource>().Play();
			GameObject.Find("ts").GetComponent<AudioSource>().Play();
			GameObject.Find("eat").GetComponent<eat>().StartCoroutine("stopAnim");
			
			GameManager.Instance.ctr+=1;
		}
	}
	
	private void Update()
	{

	}
}
