/*
 * Spraying bugs and unlocking the next tool. When a particle hits an object tagged "bugs", it
 * loses its BoxCollider, starts falling under gravity and is retagged "Untagged". Update polls
 * bug_1 to bug_16 each frame, and once all carry "Untagged" it runs a one-time handover to tool2.
 * GameManager state is shared with other scripts.
 */
using UnityEngine;

public class spary_collider : MonoBehaviour {

	public ParticleSystem ps;
	public GameObject tool2;
	// Use this for initialization
	void Start () {
		GameManager.Instance.countmud = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Every bug name is looked up by GameObject.Find on each frame. The spray_collider test
		// comes last, so the lookups still run after the handover.
		if (GameManager.Instance.bug_bool&& GameObject.Find("bug_1").tag=="Untagged"&&GameObject.Find("bug_2").tag=="Untagged" && GameObject.Find ("bug_3").tag == "Untagged" && GameObject.Find ("bug_4").tag == "Untagged" && GameObject.Find ("bug_5").tag == "Untagged" && GameObject.Find ("bug_6").tag == "Untagged" && GameObject.Find ("bug_7").tag == "Untagged" && GameObject.Find ("bug_8").tag == "Untagged" && GameObject.Find ("bug_9").tag =="Untagged" && GameObject.Find ("bug_10").tag =="Untagged" && GameObject.Find ("bug_11").tag =="Untagged" && GameObject.Find ("bug_12").tag =="Untagged" && GameObject.Find ("bug_13").tag =="Untagged" && GameObject.Find ("bug_14").tag =="Untagged" && GameObject.Find ("bug_15").tag =="Untagged" && GameObject.Find ("bug_16").tag =="Untagged"&&GameManager.Instance.spray_collider==false)
		{
			
			
			// Setting the flag first keeps this block from running again on later frames.
			GameManager.Instance.spray_collider=true;
			GameObject.Find("germ_killer").SetActive(false);
			GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
			tool2.SetActive(true);
			GameObject.Find("tool_2").GetComponent<BoxCollider>().enabled=true;
			GameManager.Instance.countmud=1;
			GameManager.Instance.dig_count=10;
			GameObject.Find("tool_2").GetComponent<SpriteRenderer>().sortingOrder=11;

		}

	}

	void OnParticleCollision(GameObject other)
	{
		
		if (other.gameObject.transform.tag == "bugs") {



			Destroy(other.gameObject.GetComponent<BoxCollider>());
			other.gameObject.GetComponent<Rigidbody>().useGravity=true;
			// Dropping the "bugs" tag stops this bug from being handled twice, and it is the tag
			// change that Update counts.
			other.gameObject.tag="Untagged";
			Debug.Log ("bugs");
			GameObject.Find("drop").GetComponent<AudioSource>().Stop();

	
		}

	}
}
