/*
 * Runs one farming scene as a chain of stages, driven each frame by Update polling UI fill levels
 * and scene tags. Draining "Image_1" below 0.15 starts tool_disappear, which hides the 232 objects
 * in arr and swaps tool_1 for tool_2. Filling "Image" past 0.85 starts tool_disappear_1, which
 * scales those objects up, sends the fertilizer bag away and lets Update finish filling the bar.
 * When all six seed colliders lose their tag, the seed packet leaves and filling_tool_1 comes in.
 * scene_1_next plays effects and loads the loading scene one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene_1 : MonoBehaviour
{
 public GameObject[] arr; 
 public GameObject bugs; 
 public GameObject tool_mud_1; 
 public GameObject tool_mud_2; 
 public GameObject tool_mud_3; 
 public GameObject tool_mud_4; 
 public GameObject tool_mud_5; 
 public GameObject tool_mud_6; 
 public GameObject tool_3; 
 public GameObject tool_4; 
 public GameObject tool_5; 
 public GameObject tool_6; 
 public GameObject tool_7; 
 public GameObject filling_tool_2; 
 public GameObject filling_tool_3; 
 public GameObject filling_tool_4; 
 public GameObject filling_tool_5; 
 public GameObject filling_tool_6; 
 /// <summary>
 /// i is the index of the fertilizer object Update checks this frame. It cycles 0 to 230, one
 /// object per frame.
 /// </summary>
 int i;
 float temp;
 /// <summary>
 /// flag stays true until the drain stage ends. flag1 is set once Image_1 has been emptied to zero.
 /// </summary>
 public bool flag;
 public bool flag1;
 /// <summary>
 /// image_bool marks that the fill stage has begun, and image_bool_1 that the bar has been topped
 /// up to 1.
 /// </summary>
 public bool image_bool;
 public bool image_bool_1;
 /// <summary>
 /// seed_collider keeps the seed-stage hand-off from running more than once.
 /// </summary>
 public bool seed_collider;
 public bool spray_collider;

 public Image outer_p1;
 public Image outer_p2;
 public Image outer_p3;
 public Image outer_p4;
 public Image outer_p5;
 public Image outer_p6;

	void Start ()
	{
		// The fixed 1.5 aspect keeps the scene's hard-coded world positions framed the same on any
		// screen.
		Camera.main.aspect = 1.5f;
		outer_p1.gameObject.SetActive(false);
		outer_p2.gameObject.SetActive(false);
		outer_p3.gameObject.SetActive(false);
		outer_p4.gameObject.SetActive(false);
		outer_p5.gameObject.SetActive(false);
		outer_p6.gameObject.SetActive(false);
		tool_mud_1.SetActive(false);
		tool_mud_2.SetActive(false);
		tool_mud_3.SetActive(false);
		tool_mud_4.SetActive(false);
		tool_mud_5.SetActive(false);
		tool_mud_6.SetActive(false);
        tool_3.SetActive(false);
        tool_4.SetActive(false);
        tool_5.SetActive(false);
        tool_6.SetActive(false);
        tool_7.SetActive(false);
        filling_tool_2.SetActive(false);
        filling_tool_3.SetActive(false);
        filling_tool_4.SetActive(false);
        filling_tool_5.SetActive(false);
        filling_tool_6.SetActive(false);
		// An Animator speed of 2 plays every tool animation at double rate.
		GameObject.Find ("tool_2").GetComponent<Animator> ().speed = 2;
        tool_3.GetComponent<Animator>().speed = 2;
        tool_4.GetComponent<Animator>().speed = 2;
        tool_5.GetComponent<Animator>().speed = 2;
        tool_6.GetComponent<Animator>().speed = 2;
        tool_7.GetComponent<Animator>().speed = 2;
        GameObject.Find("filling_tool_1").GetComponent<Animator>().speed = 2;
        filling_tool_2.GetComponent<Animator>().speed = 2;
        filling_tool_3.GetComponent<Animator>().speed = 2;
        filling_tool_4.GetComponent<Animator>().speed = 2;
        filling_tool_5.GetComponent<Animator>().speed = 2;
        filling_tool_6.GetComponent<Animator>().speed = 2;
		flag = true;
		flag1 = false;
		image_bool = false;
		image_bool_1 = false;
        iTween.MoveTo(GameObject.Find("fertilizerbag1"), iTween.Hash("x", 2.16f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2));
        iTween.MoveTo(GameObject.Find("scissor"), iTween.Hash("position", new Vector3(-3.16f, 1.46f,0f), "easetype", iTween.EaseType.easeInOutBounce, "time", 2));
	}
	void Update ()
	{
		// StartCoroutine runs tool_disappear_1 up to its first yield at once, and that sets
		// image_bool. So this check triggers on one frame only.
		if (!image_bool) {
			if (GameObject.Find ("Image").GetComponent<Image> ().fillAmount > 0.85f) {
				GameObject.Find ("fertilizer_particle").GetComponent<ParticleSystem> ().Stop ();
                iTween.RotateTo(GameObject.Find("fertilizerbag1"), iTween.Hash("z", 0, "easetype", iTween.EaseType.linear, "time", 1));
				StartCoroutine ("tool_disappear_1");
			}
		}
		// After the trigger the bar grows by 0.00099 per frame. Starting just above 0.85, it needs
		// about 81 frames to pass 0.93, and then it snaps to 1.
		if (image_bool && !image_bool_1) {
			GameObject.Find ("Image").GetComponent<Image> ().fillAmount += 0.00099f;
			if (GameObject.Find ("Image").GetComponent<Image> ().fillAmount > 0.93f) {
				image_bool_1 = true;
				GameObject.Find ("Image").GetComponent<Image> ().fillAmount = 1;
				iTween.MoveTo(GameObject.Find("tool_1"), iTween.Hash("y", 2.48f, "easetype", iTween.EaseType.easeInOutBounce, "time",2));
			}
		}
		// tool_disappear clears flag before its first yield, so the drain check below starts the
		// coroutine only once.
		if (flag) {
			if (GameObject.Find ("fertilizer (" + i + ")").GetComponent<SpriteRenderer> ().color.a < 0) {
				GameObject.Find ("fertilizer (" + i + ")").tag = "hello";
			}
			i++;
			if (i > 230) {
				i = 0;
			}
			if (GameObject.Find ("Image_1").GetComponent<Image> ().fillAmount < 0.15f) {
				StartCoroutine ("tool_disappear");
			
			}
		}
		// Once the stage has ended, Image_1 drops by 0.00999 per frame. From 0.15 that takes about
		// 6 frames to fall under 0.09, and then it is set to 0.
		if (!flag) {
			if (!flag1) {
				GameObject.Find ("Image_1").GetComponent<Image> ().fillAmount -= 0.00999f;
				if (GameObject.Find ("Image_1").GetComponent<Image> ().fillAmount < 0.09f) {
					flag1 = true;
					Debug.Log ("dfdfd");
					GameObject.Find ("Image_1").GetComponent<Image> ().fillAmount = 0f;
				}
			}
		}
        // All six seed colliders must read "Untagged". Removing Drag4 from the packet keeps it
        // from being dragged back while it moves off to x = 10.
        if (GameObject.Find("seed_collider_1").tag == "Untagged" && GameObject.Find("seed_collider_2").tag == "Untagged" && GameObject.Find("seed_collider_3").tag == "Untagged" && GameObject.Find("seed_collider_4").tag == "Untagged" && GameObject.Find("seed_collider_5").tag == "Untagged" && GameObject.Find("seed_collider_6").tag == "Untagged" && !seed_collider)
        {
            seed_collider = true;
            iTween.MoveTo(GameObject.Find("seed_packet"), iTween.Hash("x", 10, "easetype", iTween.EaseType.linear, "time", 1));
            Destroy(GameObject.Find("seed_packet").GetComponent<Drag4>());
            iTween.MoveTo(GameObject.Find("filling_tool_1"), iTween.Hash("x", 2.5f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2));
        }
	}
	IEnumerator tool_disappear ()
	{
		flag = false;
		// The loop reads 232 entries, so arr must hold at least that many, each with a BoxCollider
		// and a SpriteRenderer. A zero alpha hides each one while its collider is switched off.
		for (int a=0; a<232; a++) {
			arr [a].GetComponent<BoxCollider> ().enabled = false;
			arr [a].GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		Destroy (GameObject.Find ("tool_1").GetComponent<Drag4> ());
		// The delays let tool_1 leave before tool_2 drops in at y = -0.65.
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("tool_1"), iTween.Hash("position", new Vector3(-5.18f, 5f,0f), "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("tool_2"), iTween.Hash("y", -0.65, "easetype", iTween.EaseType.easeInOutBounce, "time", 2));
	}
	IEnumerator tool_disappear_1 ()
	{
		image_bool = true;
		// Making the colliders triggers keeps the scaled-up objects from blocking other physics
		// bodies while staying detectable.
		for (int a=0; a<232; a++) {
			iTween.ScaleTo (arr [a], iTween.Hash ("scale", new Vector3 (1.5f, 1.5f, 1.5f), "easetype", iTween.EaseType.linear, "speed", 1000));
			arr [a].GetComponent<BoxCollider> ().isTrigger = true;
		}
		Destroy (GameObject.Find ("fertilizerbag1").GetComponent<Drag4> ());
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("fertilizerbag1"), iTween.Hash("position", new Vector3(-5.18f, 5f,0f), "easetype", iTween.EaseType.linear));
	}
	public void scene_1_next()
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();	
		GameObject.Find ("click_4 (1)").GetComponent<AudioSource> ().Play ();
		// The one-second Invoke delay gives the particle effect and the click sound time to play
		// before the scene changes.
		Invoke ("hello", 1);
	}
	public void hello()
	{
		// SceneNumber is a static field, so it keeps its value across the load of LoadingScene.
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene ("LoadingScene");
	}
}
