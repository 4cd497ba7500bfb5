/*
 * Runs a click-driven garden sequence. Every clickable object carries this component, and
 * OnMouseDown chooses what to do from the object's name. In the first digging pass, tool_2 to
 * tool_7 are each clicked three times to grow hole sprites and show mud sprites, and then each
 * hands control to the next tool. filling_tool_1 to filling_tool_6 are then clicked three times
 * each to hide that mud and show a second set of mud sprites. A second digging pass starts when
 * dig_count is 10 and countmud is 1, values this class never assigns itself; it swaps the mud back
 * and animates the corn. All progress is kept in the shared GameManager singleton counters
 * dig_count, countmud and fill_count, so the stages can only advance in the order in which the
 * branches hand over from one tool to the next.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Component added to each clickable object in the scene. The public fields are references set in
/// the inspector. Code here uses them wherever an object has to be reached after it has been
/// deactivated, because GameObject.Find returns only active objects.
/// </summary>
public class on_mouseDown : MonoBehaviour {

	/// <summary>
	/// mud1 to mud3 are switched back on through these fields in tool_2's second-pass branches. The
	/// filling_tool_1 branch deactivates the objects named mud1 to mud3, and after that
	/// GameObject.Find can no longer return them by name.
	/// </summary>
	public GameObject mud1;
	public GameObject mud2;
	public GameObject mud3;
	public GameObject mud21;
	public GameObject mud22;
	public GameObject mud23;
	/// <summary>
	/// tool3 to tool7 are held as references so that one tool's branch can enable the next tool's
	/// collider, raise its sorting order or deactivate it.
	/// </summary>
	public GameObject tool3;
	public GameObject tool4;
	public GameObject tool5;
	public GameObject tool6;
	public GameObject tool7;
	/// <summary>
	/// These follow the same pattern as mud1 to mud3: mud21 to mud23 belong to tool_3, mud31 to
	/// mud33 to tool_4, and so on up to mud61 to mud63 for tool_7.
	/// </summary>
	public GameObject mud31;
	public GameObject mud32;
	public GameObject mud33;
	public GameObject mud41;
	public GameObject mud42;
	public GameObject mud43;
	public GameObject mud51;
	public GameObject mud52;
	public GameObject mud53;
	public GameObject mud61;
	public GameObject mud62;
	public GameObject mud63;
    // Use this for initialization
    void Start () 
	{
		// Start runs once for every object that carries this component, so the shared dig_count1
		// is reset once per instance. Within this class it is written again only once, to 13, in
		// tool_2's last second-pass step.
		GameManager.Instance.dig_count1 = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	 /// <summary>
	 /// Unity runs an OnMouseDown that returns IEnumerator as a coroutine, so the yields below
	 /// pause this click's handling without stalling the frame. The method only fires while the
	 /// object has an enabled collider. That is why each tool branch first disables its BoxCollider
	 /// and turns it back on only after the step has finished: a click during the waits would
	 /// otherwise start a second coroutine that changes the same shared counters.
	 /// </summary>
	 IEnumerator OnMouseDown()
	 {
        // The click sound plays on every click of any object with this component, before the name
        // is checked.
        GameObject.Find("click_4 (1)").GetComponent<AudioSource> ().Play();
		// The popcorn objects destroy their collider instead of disabling it, so each can be
		// clicked only once. Nothing later in this method re-adds the collider.
		if (transform.name == "popcorn_1")
		{
			Destroy(gameObject.GetComponent<BoxCollider> ());
			GameObject.Find("hand_1").SetActive (false);
			// The object named Button bounces in to x = 4 five seconds after the click. The
			// coroutine ends there for these objects, because none of the later name tests match.
			yield return new WaitForSeconds(5);
			iTween.MoveTo(GameObject.Find("Button"),iTween.Hash("x",4,"easetype",iTween.EaseType.easeInOutBounce));
		}

		else if (transform.name == "popcorn_2")
		{
			Destroy(gameObject.GetComponent<BoxCollider> ());
			GameObject.Find("hand_2").SetActive (false);
			yield return new WaitForSeconds(5);
			iTween.MoveTo(GameObject.Find("Button"),iTween.Hash("x",4,"easetype",iTween.EaseType.easeInOutBounce));
		}

        // In the first pass (dig_count 0, 1, 2), each click on tool_2 changes the hole sprites,
        // shows one more mud sprite and increments dig_count, and the third click hands over to
        // tool_3. In the second pass, dig_count 10 to 12, each paired with countmud 1 to 3, hides
        // mud4 to mud6 and reactivates mud1 to mud3, advancing both counters by one per click.
        if (transform.name == "tool_2") {
            // The collider stays off until the follow-up test below decides whether this tool
            // takes more clicks.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
          
            // The animation and both particle systems start at once. The dig sound and hole
            // scaling follow 0.7 s later.
            GameObject.Find("digging_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("digging_particle1a").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.7f);
            GameObject.Find("dig").GetComponent<AudioSource>().Play();
			// Hole changes for the first pass only: at 0, hole1 scales to full size; at 1, hole11
			// scales to 0.7; at 2, hole11 reaches full size and stone1 and stone11 appear. In the
			// second pass dig_count is at least 10, so none of these cases apply.
			if(GameManager.Instance.dig_count == 0)
			{
            iTween.ScaleTo(GameObject.Find("hole1"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

			}else if(GameManager.Instance.dig_count == 1)
			{
				iTween.ScaleTo(GameObject.Find("hole11"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
			}else if(GameManager.Instance.dig_count == 2)
			{
				iTween.ScaleTo(GameObject.Find("hole11"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameObject.Find ("stone1").GetComponent<SpriteRenderer> ().enabled = true;
			    GameObject.Find ("stone11").GetComponent<SpriteRenderer> ().enabled = true;
			}
            // After one more second the tool animation stops and the counter-driven state change
            // runs.
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<Animator>().enabled = false;

            GameObject.Find("dig").GetComponent<AudioSource>().Play();
            // First click of the first pass: the mud1 sprite appears and dig_count goes from 0 to
            // 1. The second-pass cases are tested before the cases for 1 and 2, but their values
            // never overlap, so this order does not change which case runs.
            if (GameManager.Instance.dig_count == 0)
            {
                GameObject.Find("mud1").GetComponent<SpriteRenderer>().enabled = true;
                GameManager.Instance.dig_count += 1;
            }
          
			else if (GameManager.Instance.dig_count == 10 && GameManager.Instance.countmud == 1)
			{
				Debug.Log("digcount10");
				GameObject.Find("mud4").GetComponent<SpriteRenderer>().enabled = false;
				mud1.SetActive (true);
				GameManager.Instance.countmud = 2;
				GameManager.Instance.dig_count = 11;
			}else if (GameManager.Instance.dig_count == 11 && GameManager.Instance.countmud == 2)
			{
				Debug.Log("digcount11");
				GameObject.Find("mud5").GetComponent<SpriteRenderer>().enabled = false;
				mud2.SetActive (true);
				GameManager.Instance.countmud = 3;
				GameManager.Instance.dig_count = 12;
			}else if (GameManager.Instance.dig_count == 12 && GameManager.Instance.countmud == 3)
			{
				Debug.Log("digcount12");
				GameObject.Find("mud6").GetComponent<SpriteRenderer>().enabled = false;
				mud3.SetActive (true);
				GameManager.Instance.countmud = 4;
			GameManager.Instance.dig_count1 = 13;
				GameManager.Instance.dig_count = 13;
				tool3.GetComponent<BoxCollider>().enabled = true;
				tool3.GetComponent<SpriteRenderer>().sortingOrder = 11;
				GameObject.Find("corn_1").GetComponent<SpriteRenderer>().sortingOrder = 8;
				GameObject.Find("corn_1").GetComponent<Animator> ().enabled = true;
			}
            else if (GameManager.Instance.dig_count == 1)
            {
                Debug.Log("digcount1");
                GameObject.Find("mud2").GetComponent<SpriteRenderer>().enabled = true;
                GameManager.Instance.dig_count += 1;
            }
          
            else if (GameManager.Instance.dig_count == 2)
            {
                Debug.Log("digcount2");
                GameObject.Find("mud3").GetComponent<SpriteRenderer>().enabled = true;
                GameManager.Instance.dig_count += 1;
            }
            // Follow-up test: values that still need clicks on this tool (0 to 2 in the first
            // pass, 10 to 12 in the second) re-enable the collider after a second. Example: the
            // third first-pass click takes dig_count from 2 to 3, which fails this test and the 13
            // test and so reaches the final else. A click at 10 while countmud is not 1 changes
            // neither counter and also lands here.
            if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 11 || GameManager.Instance.dig_count == 10 ||GameManager.Instance.dig_count == 12)
            {
				Debug.Log("digcount3");
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 13){
				Debug.Log("digcount 12");
				GameManager.Instance.dig_count = 13;
				GameObject.Find("tool_2").SetActive(false);
				
				// tool_3 has to be activated through scene_1's reference first, because
				// GameObject.Find skips inactive objects. Only after that can Find("tool_3")
				// locate it for the 2-second slide to local x = -1.90.
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_3.SetActive(true);
				iTween.MoveTo(GameObject.Find("tool_3"),iTween.Hash("x", -1.90f, "easetype", iTween.EaseType.linear,"time",2,"islocal",true));
				tool3.GetComponent<BoxCollider>().enabled = true;
			}
            else
            {
                // First-pass handoff after dig_count reaches 3. It makes the same swap to tool_3.
                Debug.Log("digcount last");
                GameObject.Find("tool_2").SetActive(false);
                GameObject.Find("scene_1").GetComponent<scene_1>().tool_3.SetActive(true);

                // Resetting to 0 makes tool_3's first-pass cases start again at its own first
                // hole. dig_count is a single shared counter, not one per tool.
                GameManager.Instance.dig_count = 0;
                iTween.MoveTo(GameObject.Find("tool_3"),iTween.Hash("x", -1.90f, "easetype", iTween.EaseType.linear,"time",2,"islocal",true));
            }
        }

// tool_3 repeats tool_2's pattern with hole2/hole22, stone2/stone22 and the mud21 to mud23 sprites
// in the first pass. Its second pass runs at dig_count 13 to 15 with countmud 4 to 6 and hides
// mud24 to mud26 while reactivating mud21 to mud23.
if (transform.name == "tool_3") {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
            GameObject.Find("digging_particle_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("digging_particle1b").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.7f);
            GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.dig_count == 0)
			{
            iTween.ScaleTo(GameObject.Find("hole2"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

			}else if(GameManager.Instance.dig_count == 1)
			{
				iTween.ScaleTo(GameObject.Find("hole22"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			else if(GameManager.Instance.dig_count == 2)
			{
				iTween.ScaleTo(GameObject.Find("hole22"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameObject.Find ("stone2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("stone22").GetComponent<SpriteRenderer> ().enabled = true;
			}
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("dig").GetComponent<AudioSource>().Play();
			// Second-pass step: 13 and 4 become 14 and 5. The case for 0 sits between the
			// second-pass cases, which makes no difference because the values never overlap.
			if(GameManager.Instance.dig_count == 13 && GameManager.Instance.countmud == 4)
			{
				Debug.Log("digcount1==13");
				GameObject.Find("mud24").GetComponent<SpriteRenderer>().enabled = false;
				mud21.SetActive (true);
				GameManager.Instance.countmud = 5;
				GameManager.Instance.dig_count = 14;
				tool3.GetComponent<BoxCollider>().enabled = true;
			}
            else if (GameManager.Instance.dig_count == 0)
            {
                GameObject.Find("mud21").GetComponent<SpriteRenderer>().enabled = true;
                GameManager.Instance.dig_count += 1;

            }
			else if (GameManager.Instance.dig_count == 14 && GameManager.Instance.countmud == 5)
			{
				Debug.Log("digcount1==14");
				GameObject.Find("mud25").GetComponent<SpriteRenderer>().enabled = false;
				mud22.SetActive (true);
				GameManager.Instance.countmud = 6;
				GameManager.Instance.dig_count = 15;
				tool3.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 15 && GameManager.Instance.countmud == 6)
			{
				Debug.Log("digcount1==15");
				GameObject.Find("mud26").GetComponent<SpriteRenderer>().enabled = false;
				mud23.SetActive (true);
				GameManager.Instance.countmud = 7;
			GameManager.Instance.dig_count = 16;
				tool4.GetComponent<BoxCollider>().enabled = true;
				tool4.GetComponent<SpriteRenderer>().sortingOrder = 11;
				GameObject.Find("corn_2").GetComponent<SpriteRenderer>().sortingOrder = 8;
				GameObject.Find("corn_2").GetComponent<Animator> ().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud22").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
			else if (GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud23").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
		// Same follow-up as in tool_2, with 13 to 15 as the second-pass values that keep the tool
		// clickable.
		if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 13 || GameManager.Instance.dig_count == 14 || GameManager.Instance.dig_count == 15)
            {
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<BoxCollider>().enabled = true;
            }
			else if (GameManager.Instance.dig_count == 16){
				tool3.SetActive (false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_4.SetActive(true);
				GameManager.Instance.dig_count = 17;
				// tool_4 is found by name only after it has been activated on the line above. It
				// slides to local x = -4.39 over 2 seconds.
				iTween.MoveTo(GameObject.Find("tool_4"),iTween.Hash("x", -4.39f, "easetype", iTween.EaseType.linear,"islocal",true,"time",2));
				tool4.GetComponent<BoxCollider>().enabled = true;
				tool4.GetComponent<SpriteRenderer>().sortingOrder = 11;

			}
			else {
                // First-pass handoff: the same swap to tool_4, with dig_count reset to 0 for
                // tool_4's three first-pass clicks.
                GameObject.Find("tool_3").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_4.SetActive(true);
                GameManager.Instance.dig_count = 0;
				iTween.MoveTo(GameObject.Find("tool_4"),iTween.Hash("x", -4.39f, "easetype", iTween.EaseType.linear,"islocal",true,"time",2));
            }
        }
         
		// tool_4 repeats the pattern with hole3/hole33, stone3/stone33 and the mud31 to mud33
		// sprites. Its second pass uses dig_count 17 to 19 with countmud 7 to 9 and hides mud34 to
		// mud36.
		if(transform.name == "tool_4"){
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			GameObject.Find("digging_particle_2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("digging_particle1c").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.dig_count == 0)
			{
            iTween.ScaleTo(GameObject.Find("hole3"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

		}else if(GameManager.Instance.dig_count == 1)
		{
			iTween.ScaleTo(GameObject.Find("hole33"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
		}
		else if(GameManager.Instance.dig_count == 2)
		{
			iTween.ScaleTo(GameObject.Find("hole33"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("stone3").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stone33").GetComponent<SpriteRenderer> ().enabled = true;
		}
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if (GameManager.Instance.dig_count == 0)
			{
				GameObject.Find("mud31").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;

			}
			else if (GameManager.Instance.dig_count == 17 && GameManager.Instance.countmud == 7)
			{
				Debug.Log("digcount== 17");
				GameObject.Find("mud34").GetComponent<SpriteRenderer>().enabled = false;
				mud31.SetActive (true);
				GameManager.Instance.countmud = 8;
				GameManager.Instance.dig_count = 18;
				tool4.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 18 && GameManager.Instance.countmud == 8)
			{
				Debug.Log("digcount== 18");
				GameObject.Find("mud35").GetComponent<SpriteRenderer>().enabled = false;
				mud32.SetActive (true);
				GameManager.Instance.countmud = 9;
				GameManager.Instance.dig_count = 19;
				tool4.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 19 && GameManager.Instance.countmud == 9)
			{
				Debug.Log("digcount== 19");
				GameObject.Find("mud36").GetComponent<SpriteRenderer>().enabled = false;
				mud33.SetActive (true);
				GameManager.Instance.countmud = 10;
				GameManager.Instance.dig_count = 20;
				GameObject.Find("corn_3").GetComponent<Animator> ().enabled = true;
				GameObject.Find("corn_3").GetComponent<Animator> ().enabled = true;
				tool5.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud32").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			
			}
			else if (GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud33").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
		// Follow-up with 17 to 19 as the values that keep the tool clickable. In both handoff
		// branches below, tool_5 is moved to the local position (0.40, 0.90, 0) rather than along
		// one axis.
		if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 17 || GameManager.Instance.dig_count == 18 || GameManager.Instance.dig_count == 19)
			{
			yield return new WaitForSeconds(1f);
			gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 20){
				GameObject.Find("tool_4").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_5.SetActive(true);
				// 20 becomes 21, the value tool_5's second pass expects together with countmud 10.
				GameManager.Instance.dig_count = 21;
				iTween.MoveTo(GameObject.Find("tool_5"),iTween.Hash("position",new Vector3(0.40f, 0.90f, 0.0f), "easetype",iTween.EaseType.linear,"time",2,"islocal",true));
			}
			else {
				GameObject.Find("tool_4").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_5.SetActive(true);
				GameManager.Instance.dig_count = 0;
				iTween.MoveTo(GameObject.Find("tool_5"),iTween.Hash("position",new Vector3(0.40f, 0.90f, 0.0f), "easetype",iTween.EaseType.linear,"time",2,"islocal",true));


			}
		}

		// tool_5 repeats the pattern with hole4/hole44, stone4/stone44 and the mud41 to mud43
		// sprites. Its second pass uses 21 to 23 with countmud 10 to 12 and hides mud44 to mud46.
		// Here the dig sound plays before the animator is stopped, the reverse of the order used
		// by the other tools.
		if(transform.name == "tool_5"){
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			GameObject.Find("digging_particle_3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("digging_particle1d").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.dig_count == 0)
			{
				iTween.ScaleTo(GameObject.Find("hole4"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

			}else if(GameManager.Instance.dig_count == 1)
			{
				iTween.ScaleTo(GameObject.Find("hole44"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			else if(GameManager.Instance.dig_count == 2)
			{
				iTween.ScaleTo(GameObject.Find("hole44"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameObject.Find ("stone4").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("stone44").GetComponent<SpriteRenderer> ().enabled = true;
			}
			yield return new WaitForSeconds(1f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			gameObject.GetComponent<Animator>().enabled = false;
			if (GameManager.Instance.dig_count == 0)
			{
				GameObject.Find("mud41").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;

			}
			
			else if (GameManager.Instance.dig_count == 21 && GameManager.Instance.countmud == 10)
			{
				GameObject.Find("mud44").GetComponent<SpriteRenderer>().enabled = false;
				mud41.SetActive(true);
				GameManager.Instance.countmud = 11;
				GameManager.Instance.dig_count = 22;
				tool5.GetComponent<BoxCollider>().enabled = true;

			}
			else if (GameManager.Instance.dig_count == 22 && GameManager.Instance.countmud == 11)
			{
				GameObject.Find("mud45").GetComponent<SpriteRenderer>().enabled = false;
				mud42.SetActive (true);
				GameManager.Instance.countmud = 12;
				GameManager.Instance.dig_count = 23;
				tool5.GetComponent<BoxCollider>().enabled = true;
			}
			
			else if (GameManager.Instance.dig_count == 23 && GameManager.Instance.countmud == 12)
			{
				GameObject.Find("mud46").GetComponent<SpriteRenderer>().enabled = false;
				mud43.SetActive(true);
				GameManager.Instance.countmud = 13;
				GameManager.Instance.dig_count = 24;
				tool6.GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("corn_4").GetComponent<Animator> ().enabled = true;
				GameObject.Find("corn_4").GetComponent<Animator> ().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud42").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
			else if (GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud43").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
		// Follow-up with 21 to 23 as the values that keep the tool clickable. At 24, dig_count
		// moves to 25 and tool_6 slides to local x = -2.19.
		if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 21 || GameManager.Instance.dig_count == 22 || GameManager.Instance.dig_count == 23)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 24){
				GameObject.Find("tool_5").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_6.SetActive(true);
				GameManager.Instance.dig_count = 25;
				iTween.MoveTo(GameObject.Find("tool_6"),iTween.Hash("x", -2.19f,"easetype",iTween.EaseType.linear,"time",2,"islocal",true));
			}
			else {
				GameObject.Find("tool_5").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_6.SetActive(true);
				GameManager.Instance.dig_count = 0;
				iTween.MoveTo(GameObject.Find("tool_6"),iTween.Hash("x", -2.19f,"easetype",iTween.EaseType.linear,"time",2,"islocal",true));
			}
		}

		// tool_6 repeats the pattern with hole5/hole55, stone5/stone55 and the mud51 to mud53
		// sprites. Its second pass uses 25 to 27 with countmud 13 to 15 and hides mud54 to mud56.
		if(transform.name == "tool_6"){
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			GameObject.Find("digging_particle_4").GetComponent<ParticleSystem>().Play();
			GameObject.Find("digging_particle1e").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.dig_count == 0)
			{
				iTween.ScaleTo(GameObject.Find("hole5"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

			}else if(GameManager.Instance.dig_count == 1)
			{
				iTween.ScaleTo(GameObject.Find("hole55"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			else if(GameManager.Instance.dig_count == 2)
			{
				iTween.ScaleTo(GameObject.Find("hole55"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameObject.Find ("stone5").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("stone55").GetComponent<SpriteRenderer> ().enabled = true;
			}
			yield return new WaitForSeconds(1f);
			gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if (GameManager.Instance.dig_count == 0)
			{
				GameObject.Find("mud51").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;

			}
			else if (GameManager.Instance.dig_count == 25 && GameManager.Instance.countmud == 13)
			{
				GameObject.Find("mud54").GetComponent<SpriteRenderer>().enabled = false;
				mud51.SetActive(true);
				GameManager.Instance.countmud = 14;
				GameManager.Instance.dig_count = 26;
				tool6.GetComponent<BoxCollider>().enabled = true;

			}
			else if (GameManager.Instance.dig_count == 26 && GameManager.Instance.countmud == 14)
			{
				GameObject.Find("mud55").GetComponent<SpriteRenderer>().enabled = false;
				mud52.SetActive (true);
				GameManager.Instance.countmud = 15;
				GameManager.Instance.dig_count = 27;
				tool6.GetComponent<BoxCollider>().enabled = true;
			}
			
			else if (GameManager.Instance.dig_count == 27 && GameManager.Instance.countmud == 15)
			{
				GameObject.Find("mud56").GetComponent<SpriteRenderer>().enabled = false;
				mud53.SetActive(true);
				GameManager.Instance.countmud = 16;
				GameManager.Instance.dig_count = 28;
				tool7.GetComponent<BoxCollider>().enabled = true;
				tool7.GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("corn_5").GetComponent<Animator>().enabled = true;
				GameObject.Find("corn_5").GetComponent<Animator>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud52").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
			else if (GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud53").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
		// Follow-up with 25 to 27 as the values that keep the tool clickable.
		if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 25 || GameManager.Instance.dig_count == 26 || GameManager.Instance.dig_count == 27)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 28){
				GameObject.Find("tool_6").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_7.SetActive(true);
				GameManager.Instance.dig_count = 29;
				// After the second pass, tool_7 moves to the local position (-4.0, 0.82, 0) in 0.1
				// s. The first-pass else below makes the same move over 2 s.
				iTween.MoveTo(GameObject.Find("tool_7"),iTween.Hash("position",new Vector3(-4.0f, 0.82f, 0.0f),"easetype",iTween.EaseType.linear,"time",0.1f,"islocal",true));

			}
			else {
				GameObject.Find("tool_6").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().tool_7.SetActive(true);
				GameManager.Instance.dig_count = 0;
				iTween.MoveTo(GameObject.Find("tool_7"),iTween.Hash("position",new Vector3(-4.0f, 0.82f, 0.0f),"easetype",iTween.EaseType.linear,"time",2,"islocal",true));

			}
		}

		// tool_7 is the last digging tool, with hole6/hole66, stone6/stone66 and the mud61 to
		// mud63 sprites. Its first-pass cases are tested before the second-pass cases (29 to 31
		// with countmud 16 to 18). The else-if chain attached to this if holds all the
		// filling-tool branches, so those names are only tested when this object is not tool_7.
		if(transform.name == "tool_7"){
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			GameObject.Find("digging_particle_5").GetComponent<ParticleSystem>().Play();
			GameObject.Find("digging_particle1f").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.dig_count == 0)
			{
				iTween.ScaleTo(GameObject.Find("hole6"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));

			}else if(GameManager.Instance.dig_count == 1)
			{
				iTween.ScaleTo(GameObject.Find("hole66"), iTween.Hash("scale",new Vector3(0.700f,0.700f,0.700f),"time",0.2f,"easetype",iTween.EaseType.linear));
			}
			else if(GameManager.Instance.dig_count == 2)
			{
				iTween.ScaleTo(GameObject.Find("hole66"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameObject.Find ("stone6").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("stone66").GetComponent<SpriteRenderer> ().enabled = true;
			}
			yield return new WaitForSeconds(1f);
			gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if (GameManager.Instance.dig_count == 0)
			{
				GameObject.Find("mud61").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;

			}
			else if (GameManager.Instance.dig_count == 1)
			{
				GameObject.Find("mud62").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			
			else if (GameManager.Instance.dig_count == 2)
			{
				GameObject.Find("mud63").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.dig_count += 1;
			}
			else if (GameManager.Instance.dig_count == 29 && GameManager.Instance.countmud == 16)
			{
				GameObject.Find("mud64").GetComponent<SpriteRenderer>().enabled = false;
				mud61.SetActive(true);
				GameManager.Instance.countmud = 17;
				GameManager.Instance.dig_count = 30;
				tool7.GetComponent<BoxCollider>().enabled = true;

			}
			else if (GameManager.Instance.dig_count == 30 && GameManager.Instance.countmud == 17)
			{
				GameObject.Find("mud65").GetComponent<SpriteRenderer>().enabled = false;
				mud62.SetActive (true);
				GameManager.Instance.countmud = 18;
				GameManager.Instance.dig_count = 31;
				tool7.GetComponent<BoxCollider>().enabled = true;
			}
			
			else if (GameManager.Instance.dig_count == 31 && GameManager.Instance.countmud == 18)
			{
				GameObject.Find("mud66").GetComponent<SpriteRenderer>().enabled = false;
				mud63.SetActive(true);
				GameManager.Instance.countmud = 19;
				GameManager.Instance.dig_count = 32;
                GameObject.Find("corn_6").GetComponent<Animator> ().enabled = true;
				GameObject.Find("corn_6").GetComponent<Animator> ().enabled = true;
			}
		// Follow-up with 29 to 31 as the values that keep the tool clickable.
		if (GameManager.Instance.dig_count < 3 || GameManager.Instance.dig_count == 29 || GameManager.Instance.dig_count == 30 || GameManager.Instance.dig_count == 31)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else if (GameManager.Instance.dig_count == 32){
				GameObject.Find("tool_7").SetActive(false);
				// 33 matches no case in any digging branch, so after this point no digging tool
				// changes state.
				GameManager.Instance.dig_count = 33;
				// The basket bounces in to local x = 2.68 while the corn becomes interactive.
				iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",2.68f,"easetype",iTween.EaseType.easeInOutBounce,"islocal",true));
				// Names corn_1 to corn_6 are built from i = 1..6. Each one gets a Drag4 component,
				// a trigger collider and a running animator.
				for(int i=1;i<7;i++) {
					GameObject.Find ("corn_" + i).AddComponent<Drag4> ();
					GameObject.Find ("corn_" + i).GetComponent<BoxCollider> ().isTrigger = true;
					GameObject.Find ("corn_" + i).GetComponent<Animator> ().enabled = true;
				}
			}
			else {
				GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("tool_7"),iTween.Hash("y",-5.130f));
				GameManager.Instance.dig_count = 0;

				// The seed packet bounces in to x = 2.16 over 2 seconds.
				iTween.MoveTo(GameObject.Find("seed_packet"),iTween.Hash("x",2.16f,"easetype",iTween.EaseType.easeInOutBounce,"time",2));

				// The scissor is made draggable in the same way as the corn: a Drag4 component and
				// a trigger collider. It then bounces to (-3.16, 1.46, 0).
				GameObject.Find("scissor").AddComponent<Drag4>();
				GameObject.Find ("scissor").GetComponent<BoxCollider> ().isTrigger = true;
				iTween.MoveTo(GameObject.Find("scissor"),iTween.Hash("position",new Vector3(-3.16f,1.46f,0.0f),"easetype",iTween.EaseType.easeInOutBounce,"time",2));
			}
		}
		/***************************filling water*************************************/
		else if (transform.name == "filling_tool_1")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				// Finding the object by name works here only because it is still active. Once
				// deactivated, it can be reached again only through a stored reference such as the
				// mud1 field.
				GameObject.Find("mud1").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud2").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud3").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
            gameObject.GetComponent<Animator>().enabled = false;
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud4").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud5").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud6").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
				}
			// Below 3, the collider comes back after a second for the next click.
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
			
				// At 3, filling_tool_1 is removed and filling_tool_2 is activated through scene_1
				// before it is looked up by name.
				GameObject.Find("filling_tool_1").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().filling_tool_2.SetActive(true);
				// fill_count is reset to 0 so that the next filling tool counts its own three
				// clicks.
				GameManager.Instance.fill_count = 0;
			
				// Slides 1 second to local x = 0.88.
				iTween.MoveTo(GameObject.Find("filling_tool_2"),iTween.Hash("x",0.88f,"easetype",iTween.EaseType.linear,"time",1,"islocal",true));
			}
		}


		else if (transform.name == "filling_tool_2")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud21").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud22").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud23").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud24").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud25").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud26").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
			
				GameObject.Find("filling_tool_2").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().filling_tool_3.SetActive(true);
				GameManager.Instance.fill_count = 0;
			
				// No islocal is given here, so iTween moves filling_tool_3 in world space, unlike
				// the local move used for filling_tool_2.
				iTween.MoveTo(GameObject.Find("filling_tool_3"),iTween.Hash("x",-1.58f,"easetype",iTween.EaseType.linear,"time",1));
			}
		}

		else if (transform.name == "filling_tool_3")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud31").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud32").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud33").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<Animator>().enabled = false;
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud34").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud35").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud36").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
			
				GameObject.Find("filling_tool_3").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().filling_tool_4.SetActive(true);
				GameManager.Instance.fill_count = 0;
			
				// Moves filling_tool_4 to the world position (2.55, 1.44, 0) over 1 second.
				iTween.MoveTo(GameObject.Find("filling_tool_4"),iTween.Hash("position",new Vector3(2.55f,1.44f,0.0f),"easetype",iTween.EaseType.linear,"time",1));
			}
		}

		else if (transform.name == "filling_tool_4")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud41").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud42").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud43").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<Animator>().enabled = false;
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud44").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud45").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud46").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
			
				GameObject.Find("filling_tool_4").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().filling_tool_5.SetActive(true);
				GameManager.Instance.fill_count = 0;
			
				iTween.MoveTo(GameObject.Find("filling_tool_5"),iTween.Hash("x",0.75f,"easetype",iTween.EaseType.linear,"time",1));
			}
		}

		else if (transform.name == "filling_tool_5")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud51").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud52").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud53").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud54").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud55").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud56").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
			
				GameObject.Find("filling_tool_5").SetActive(false);
				GameObject.Find("scene_1").GetComponent<scene_1>().filling_tool_6.SetActive(true);
				GameManager.Instance.fill_count = 0;
			
				iTween.MoveTo(GameObject.Find("filling_tool_6"),iTween.Hash("x",0.75f,"easetype",iTween.EaseType.linear,"time",1));
			}
		}

		else if (transform.name == "filling_tool_6")
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("dig").GetComponent<AudioSource>().Play();
			if(GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud61").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud62").SetActive(false);
			}
			else if(GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud63").SetActive(false);
			}
			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<Animator>().enabled = false;
			if (GameManager.Instance.fill_count == 0)
			{
				GameObject.Find("mud64").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;

			}
			else if (GameManager.Instance.fill_count == 1)
			{
				GameObject.Find("mud65").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			else if (GameManager.Instance.fill_count == 2)
			{
				GameObject.Find("mud66").GetComponent<SpriteRenderer>().enabled = true;
				GameManager.Instance.fill_count += 1;
			}
			if (GameManager.Instance.fill_count < 3)
			{
				yield return new WaitForSeconds(1f);
				gameObject.GetComponent<BoxCollider>().enabled = true;
			}
			else {
				// End of the filling pass: the sp particles play, and scene_1's outer_p1 to
				// outer_p6 are activated. The six plant colliders are then enabled so that those
				// objects can receive input.
				GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p1.gameObject.SetActive(true);
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p2.gameObject.SetActive(true);
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p3.gameObject.SetActive(true);
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p4.gameObject.SetActive(true);
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p5.gameObject.SetActive(true);
				GameObject.Find("scene_1").GetComponent<scene_1>().outer_p6.gameObject.SetActive(true);
				GameObject.Find("plant_collider").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("plant_collider_2").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("plant_collider_3").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("plant_collider_4").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("plant_collider_5").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("plant_collider_6").GetComponent<BoxCollider>().enabled = true;

				// After one second, filling_tool_6 is deactivated and the water bucket bounces to
				// x = 2.75. filling_tool_6's collider is never re-enabled on this path.
				yield return new WaitForSeconds(1f);
				GameObject.Find("filling_tool_6").SetActive(false);
				iTween.MoveTo(GameObject.Find("water_bucket"),iTween.Hash("x",2.75f,"easetype",iTween.EaseType.easeInOutBounce,"time",1));

				// enter_loop is set last, after the wait, so anything reading it sees true only
				// once the whole closing sequence has run.
				GameManager.Instance.enter_loop = true;
			}
		}
		/*************************filling water ends here**********************************/
	
	}
}
