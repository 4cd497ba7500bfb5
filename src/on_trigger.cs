/*
 * Runs a staged farm scene from one script that is attached to several objects. Each frame, Update
 * checks two counters on the GameManager singleton (wash_count and corn_count). At set values it
 * plays effects, stops a sound and slides buttons into view. OnTriggerEnter picks its behaviour
 * from this object's name and from the other collider's name or tag. The brush branches raise
 * wash_count and the basket branch raises corn_count, so the trigger code moves Update through its
 * stages. Objects are looked up with GameObject.Find on every use, so these exact names must exist
 * and be active in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class on_trigger : MonoBehaviour {

	// Use this for initialization
	void  Start () {
	}
	
	// Update is called once per frame
	void  Update () {
	// Each brush adds one to wash_count when its dirt is gone, so three brushes reach 3.
	// Incrementing inside each block moves the counter past the checked value (3→4, 7→8, 11→12),
	// so each stage's effects start once rather than every frame.
	if(GameManager.Instance.wash_count == 3)
		 {
     	GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
     	GameObject.Find("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource>().Stop(); 
     	GameManager.Instance.wash_count+=1 ;
        GameObject.Find("shower_particle").GetComponent<ParticleSystem>().Stop();
     	// Re-enabling lever_up lets the player start the next washing round.
     	GameObject.Find("lever_up").GetComponent<Button>().enabled = true;

		 }
if(GameManager.Instance.wash_count == 7)
		 {
		 		 GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
     	 GameObject.Find("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource>().Stop(); 
// Slides skip_btn to x = 3.4 over one second with a bouncing ease.
iTween.MoveTo(GameObject.Find("skip_btn"), iTween.Hash("x", 3.4f,"easetype",iTween.EaseType.easeInOutBounce,"time", 1)); 
     	 GameManager.Instance.wash_count+=1 ;
        GameObject.Find("shower_particle").GetComponent<ParticleSystem>().Stop();
     	GameObject.Find("lever_up").GetComponent<Button>().enabled = true;

		 }
		 if(GameManager.Instance.wash_count==11)
		 {GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
     	 GameObject.Find("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource>().Stop(); 
     	 GameManager.Instance.wash_count++;
     	  
		iTween.MoveTo(GameObject.Find("nxt_btn"), iTween.Hash("x", 4f,"easetype",iTween.EaseType.easeInOutBounce,"time", 1)); 
     	// On the last stage the next button slides in and the skip button is hidden.
     	GameObject.Find("skip_btn").gameObject.SetActive(false);
		 }
		
		// Each corn dropped in basket1 adds one, so six corns end this step. Resetting to 0 stops
		// the particles and tween from restarting every frame.
		if(GameManager.Instance.corn_count == 6)
		{
			GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.corn_count = 0;
			iTween.MoveTo(GameObject.Find("nxt_btn"), iTween.Hash("x",4,"easetype",iTween.EaseType.easeInOutBounce,"time", 1));
		}
	}

	/// <summary>
	/// Because it returns IEnumerator, Unity runs this as a coroutine. Each trigger contact starts
	/// a separate run, and its waits pause only that run.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		
		 if(this.gameObject.transform.name == "tool_1")
		  {		GameObject.Find("sand").GetComponent<AudioSource>().Play();
			  if(col.gameObject.transform.tag == "fertilizer") 
			  {GameObject.Find("sand").GetComponent<AudioSource>().Play();
				  GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
				  // Alpha drops by 0.1 on each contact and the colour is forced to white, so 1.0
				  // becomes 0.9, then 0.8, and so on.
				  col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
					// Unity clamps fillAmount to 0–1, so a full bar needs about 2857 contacts to
					// empty.
					GameObject.Find("Image_1").GetComponent<Image>().fillAmount -= 0.00035f;
			  }
		  }

		  else if(this.gameObject.transform.name == "scissor") {
			  // Removing Drag4 and the collider stops the scissor from being dragged or triggering
			  // again while its cutting animation plays.
			  if(col.gameObject.transform.name == "fertilizerpiece") {

				  GameObject.Find("scisrsound").GetComponent<AudioSource>().Play();
				  iTween.Stop(GameObject.Find("hand20"));
				  Destroy(this.gameObject.GetComponent<Drag4>());
				  Destroy(this.gameObject.GetComponent<BoxCollider>());
				  this.gameObject.GetComponent<Animator>().enabled=true;
				  // The first tween starts after 0.5 s and the second after 1 s over 3 s, both in
				  // local space. The 2.5 s and 1 s waits below line up with this motion.
				  iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(-0.134f, 1.018f, 0.0f),"easetype",iTween.EaseType.linear,"delay",0.5f,"islocal",true));
				  iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(0.28f,1.63f, 0.0f),"easetype",iTween.EaseType.linear,"time",3,"islocal",true,"delay",1));
				  yield return new WaitForSeconds (2.5f);
				  col.gameObject.SetActive(false);
				  this.gameObject.GetComponent<Animator>().enabled=false;
				  yield return new WaitForSeconds (1f);
				  // Without "islocal", this final move to (-8.429, 0.76) uses world coordinates
				  // and sends the scissor aside.
				  iTween.MoveTo(this.gameObject,iTween.Hash("position", new Vector3(-8.429f,0.76f,0.0f),"easetype",iTween.EaseType.linear));
				  // Dragging passes to the next object once the cut is done.
				  GameObject.Find("fertilizerbag1").gameObject.AddComponent<Drag4>();
			  }

			  else if(col.gameObject.transform.name == "seed_packet_1") {
				  GameObject.Find("scisrsound").GetComponent<AudioSource>().Play();
				  Destroy(this.gameObject.GetComponent<Drag4>());
				  Destroy(this.gameObject.GetComponent<BoxCollider>());
				  this.gameObject.GetComponent<Animator>().enabled=true;
				  iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(-0.134f, 1.018f, 0.0f),"easetype",iTween.EaseType.linear,"delay",0.5f,"islocal",true));
				  iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(0.28f,1.63f, 0.0f),"easetype",iTween.EaseType.linear,"time",3,"islocal",true,"delay",1));
				   yield return new WaitForSeconds (2.5f);
				  col.gameObject.SetActive(false);
				  this.gameObject.GetComponent<Animator>().enabled=false;
				  yield return new WaitForSeconds (1f);
				  iTween.MoveTo(this.gameObject,iTween.Hash("position", new Vector3(-8.429f,0.76f,0.0f),"easetype",iTween.EaseType.linear));
				  GameObject.Find("seed_packet").gameObject.AddComponent<Drag4>();
				  // Making the packet's collider a trigger lets its own seed_collider branch below
				  // fire.
				  GameObject.Find("seed_packet").GetComponent<BoxCollider>().isTrigger = true;
			  }

		  }

		  else if(this.gameObject.transform.name == "seed_packet") {
			  if(col.gameObject.transform.tag == "seed_collider") {
				  GameObject.Find("seed_particle").GetComponent<ParticleSystem>().Play();
				  // Tilts the packet 45° over one second while it is over a seed spot.
				  // OnTriggerExit turns it back.
				  iTween.RotateTo(GameObject.Find("seed_packet"),iTween.Hash("z", 45,"easetype",iTween.EaseType.linear,"time",1));
			  }
		  }
		

		  else if(this.gameObject.transform.name == "truck") {
			  // The crates must be loaded in order. Each hit hides the dropped crate, shows its
			  // copy on the truck and enables the collider and animator of the next crate.
			  if(col.gameObject.transform.name == "crade_1") {
				  GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
				  col.gameObject.SetActive(false);
				  GameObject.Find("crade_11").GetComponent<SpriteRenderer>().enabled = true;
				  GameObject.Find("crade_2").GetComponent<BoxCollider>().enabled = true;
				  GameObject.Find("crade_2").GetComponent<Animator>().enabled = true;
			  }

			  else if(col.gameObject.transform.name == "crade_2") {
				  GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
				  col.gameObject.SetActive(false);
				  GameObject.Find("crade_22").GetComponent<SpriteRenderer>().enabled = true;
				  GameObject.Find("crade_3").GetComponent<BoxCollider>().enabled = true;
				  GameObject.Find("crade_3").GetComponent<Animator>().enabled = true;
			  }

			  else if(col.gameObject.transform.name == "crade_3") {
				  GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
				  col.gameObject.SetActive(false);
				  GameObject.Find("crade_33").GetComponent<SpriteRenderer>().enabled = true;
				  // After the third crate, the truck front moves up 0.5 in local space and the
				  // button slides in.
				  iTween.MoveTo(GameObject.Find("truck_front"),iTween.Hash("y",0.5f,"time",2,"easetype",iTween.EaseType.linear,"islocal",true));
				  iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("x",4f,"time",1,"easetype",iTween.EaseType.easeInOutBounce));
			  }
		  }

		  else if(this.gameObject.transform.name == "brush_1")
		  {
			  if(col.gameObject.transform.tag == "dirt")
			  {
				  col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				  // Starting from alpha 1, nine contacts leave about 0.1, and the tenth brings it
				  // below 0.05, which finishes this dirt patch.
				  if(col.gameObject.GetComponent<SpriteRenderer>().color.a < 0.05f) {
				    iTween.Stop(this.gameObject);
					  GameObject.Find("shovel digging (1)").GetComponent<AudioSource>().Stop();
					  // The arm's animator is stopped before the rotate tween so the two do not
					  // both drive the rotation.
					  GameObject.Find("rub_brush_arm_1").GetComponent<Animator>().enabled = false;
					  yield return new WaitForSeconds (0.1f);
					  // The waits that follow match the tween times: 2 s for the rotation, then 1
					  // s into the 2 s slide.
					  iTween.RotateTo(GameObject.Find("rub_brush_arm_1"),iTween.Hash("z", -40,"easetype",iTween.EaseType.linear,"time",2));
					  yield return new WaitForSeconds (2.0f);
					  iTween.MoveTo(GameObject.Find("rub_arm_1"),iTween.Hash("x",  9.2f,"easetype",iTween.EaseType.linear,"time",2));
					  yield return new WaitForSeconds (1.0f);
					  GameObject.Find("arm1_on").GetComponent<Button>().enabled = true;
					  // The button is enabled and set fully opaque to show that it can be used.
					  GameObject.Find("arm1_on").GetComponent<Image>().color = new Color(1f,1f,1f,1f);
					  // Deactivating the dirt takes it out of later trigger contacts.
					  col.gameObject.SetActive(false);
					  GameManager.Instance.wash_count += 1;
			  }
	}
		  }

		else if(this.gameObject.transform.name == "brush_2")
		  {
			if(col.gameObject.transform.tag == "dirt")
			  {
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				if(col.gameObject.GetComponent<SpriteRenderer>().color.a < 0.05f) {
					iTween.Stop(this.gameObject);
					GameObject.Find("shovel digging (1)").GetComponent<AudioSource>().Stop();
					GameObject.Find("rub_brush_arm_2").GetComponent<Animator>().enabled = false;
					yield return new WaitForSeconds (0.1f);
					iTween.RotateTo(GameObject.Find("rub_brush_arm_2"),iTween.Hash("z", -40,"easetype",iTween.EaseType.linear,"time",2));
					yield return new WaitForSeconds (2.0f);
					// Mirrors brush_1, but this arm leaves towards negative x.
					iTween.MoveTo(GameObject.Find("rub_arm_2"),iTween.Hash("x",-9.2f,"easetype",iTween.EaseType.linear,"time",2));
					yield return new WaitForSeconds (1.0f);
					GameObject.Find("arm2_on").GetComponent<Button>().enabled = true;
					GameObject.Find("arm2_on").GetComponent<Image>().color = new Color(1f,1f,1f,1f);
					GameManager.Instance.wash_count ++;
					col.gameObject.SetActive(false);
				}
		  }
		  }

		  else if(this.gameObject.transform.name == "brush_3")
		  {
			  if(col.gameObject.transform.tag == "dirt")
			  {
				  col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				  if(col.gameObject.GetComponent<SpriteRenderer>().color.a < 0.05f) {
					  GameObject.Find("shovel digging (1)").GetComponent<AudioSource>().Stop();
					  iTween.Stop(this.gameObject);
					  GameObject.Find("rub_brush_arm_3").GetComponent<Animator>().enabled = false;
					  yield return new WaitForSeconds (0.1f);
					  // Mirrors brush_1, but this arm rotates to +50° and leaves along y.
					  iTween.RotateTo(GameObject.Find("rub_brush_arm_3"),iTween.Hash("z", 50,"easetype",iTween.EaseType.linear,"time",2));
					  yield return new WaitForSeconds (2.0f);
					  iTween.MoveTo(GameObject.Find("rub_arm_3"),iTween.Hash("y", 8.2f,"easetype",iTween.EaseType.linear,"time",2));
					  yield return new WaitForSeconds (1.0f);
					  GameObject.Find("arm3_on").GetComponent<Button>().enabled = true;
					  GameObject.Find("arm3_on").GetComponent<Image>().color = new Color(1f,1f,1f,1f);
					  col.gameObject.SetActive(false);
					  GameManager.Instance.wash_count += 1;
				  }
			  }
		  }

		  else if(this.gameObject.transform.name == "basket1" && col.gameObject.transform.tag == "corns") {
			  // Only corn-tagged objects entering basket1 are handled here.
			  GameObject.Find("touch").GetComponent<AudioSource>().Play();
			  GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
			  Destroy(col.gameObject.GetComponent<Drag4>());
			  // Removing dragging and the collider fixes the corn in the basket and keeps it from
			  // being counted again.
			  Destroy(col.gameObject.GetComponent<BoxCollider>());
			  col.gameObject.GetComponent<Animator>().enabled = false;
			  // A sorting order of 15 draws the corn on a higher layer.
			  col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 15;
			  GameManager.Instance.corn_count++;
			  // Snaps the corn to the basket's own position.
			  col.gameObject.transform.position = this.gameObject.transform.position;
			  
		  }
	}

	void  OnTriggerExit(Collider coll) {
		 // This check does not look at which object holds the script, so any fertilizer-tagged
		 // collider leaving a trigger stops the steam.
		 if(coll.gameObject.transform.tag == "fertilizer") {
			 GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
		 }

		 if(this.gameObject.transform.name == "seed_packet")
		 {
			if(coll.gameObject.transform.tag == "seed_collider") {
				GameObject.Find("f-fall").GetComponent<AudioSource>().Play();
				GameObject.Find("seed_particle").GetComponent<ParticleSystem>().Stop();
				// Retagging the seed spot means the packet's seed branches no longer match it, so
				// each spot is sown only once.
				coll.gameObject.tag ="Untagged";
				// A speed of 1000 makes the packet snap back upright almost at once.
				iTween.RotateTo(GameObject.Find("seed_packet"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear,"speed",1000));
			 }
		 }
	}
}
