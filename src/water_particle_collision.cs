/*
 * Particle hits on six named plant colliders each grow the matching plant and raise the matching
 * UI image's fill. Each frame while GameManager.Instance.enter_loop is set, Update marks at most
 * one plant done once its fill passes 0.95 and disables that plant's collider. When all six
 * GameManager plant flags are true, a one-time block ends the loop, plays a particle system, stops
 * a sound, hides the bucket and outer objects, tweens germ_killer and shows the bugs. Every scene
 * object is found by name with GameObject.Find on each call.
 */
using UnityEngine;

public class water_particle_collision : MonoBehaviour
{
   public ParticleSystem ps;

    /// <summary>
    /// Set once the completion block has run, so it does not repeat while the p1 to p6 flags stay
    /// true.
    /// </summary>
    private bool finished;

    void Start()
    {
    }

    void Update() 
    {
        // Fill checks run only while enter_loop is true; the completion block below clears it.
        if (GameManager.Instance.enter_loop)
        {
            // Because this is an else-if chain, at most one plant is marked per frame; if two pass
            // 0.95 in the same frame, the second is marked next frame. At 0.003 per hit, a fill
            // starting at 0 needs 317 hits to exceed 0.95.
            if (GameObject.Find("Image_p1").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p1 == false)
            {
                Debug.Log("hello");
                GameManager.Instance.p1 = true;
                // With its collider disabled, plant_1 no longer receives particle hits, so its
                // growth and fill stop.
                GameObject.Find("plant_collider").GetComponent<BoxCollider>().enabled = false;
            }
            else
            if (GameObject.Find("Image_p2").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p2 == false)
            {
                GameManager.Instance.p2 = true;
                GameObject.Find("plant_collider_2").GetComponent<BoxCollider>().enabled = false;
            }
            else
            if (GameObject.Find("Image_p3").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p3 == false)
            {
                GameManager.Instance.p3 = true;
                GameObject.Find("plant_collider_3").GetComponent<BoxCollider>().enabled = false;
            }
            else
 if (GameObject.Find("Image_p4").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p4 == false)
            {
                GameManager.Instance.p4 = true;
                GameObject.Find("plant_collider_4").GetComponent<BoxCollider>().enabled = false;
            }
            else
 if (GameObject.Find("Image_p5").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p5 == false)
            {
                GameManager.Instance.p5 = true;
                GameObject.Find("plant_collider_5").GetComponent<BoxCollider>().enabled = false;
            }
            else
 if (GameObject.Find("Image_p6").GetComponent<UnityEngine.UI.Image>().fillAmount > 0.95f && GameManager.Instance.p6 == false)
            {
                GameManager.Instance.p6 = true;
                GameObject.Find("plant_collider_6").GetComponent<BoxCollider>().enabled = false;
            }


        }
        

        // Checked every frame, whether or not enter_loop is set; only finished keeps this from
        // running twice.
        if (!finished && GameManager.Instance.p1 && GameManager.Instance.p2 && GameManager.Instance.p3 && GameManager.Instance.p4 && GameManager.Instance.p5 && GameManager.Instance.p6)
        {
            finished = true;
            // Clearing enter_loop stops the per-plant fill checks above.
            GameManager.Instance.enter_loop = false;
            GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

            GameObject.Find("Hot Sizzling-SoundBible.com-403305607").GetComponent<AudioSource>().Stop();
            GameObject.Find("water_bucket").SetActive(false);
            GameObject.Find("outer_p1").gameObject.SetActive(false);
            GameObject.Find("outer_p2").gameObject.SetActive(false);
            GameObject.Find("outer_p3").gameObject.SetActive(false);
            GameObject.Find("outer_p4").gameObject.SetActive(false);
            GameObject.Find("outer_p5").gameObject.SetActive(false);
            GameObject.Find("outer_p6").gameObject.SetActive(false);
            // Moves germ_killer to local x -5.37 with a bouncing ease.
            iTween.MoveTo(GameObject.Find("germ_killer"), iTween.Hash("x", -5.37f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));

            // Needs the scene_1 object's scene_1 component to hold a bugs reference.
            GameObject.Find("scene_1").GetComponent<scene_1>().bugs.SetActive(true);
            GameManager.Instance.bug_bool = true;
        }


    }

    /// <summary>
    /// Unity calls this when a particle from this system hits other; the collider's name selects
    /// which plant grows. Each hit adds 0.003 to every scale axis and to the fill, so a plant at
    /// scale 1 reaches 1.3 after 100 hits.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.transform.name == "plant_collider")
        {
            Vector3 tempscale = GameObject.Find("plant_1").transform.localScale;
            GameObject.Find("plant_1").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p1").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
        else if (other.gameObject.transform.name == "plant_collider_2")
        {

            Vector3 tempscale = GameObject.Find("plant_2").transform.localScale;
            GameObject.Find("plant_2").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p2").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
        else if (other.gameObject.transform.name == "plant_collider_3")
        {

            Vector3 tempscale = GameObject.Find("plant_3").transform.localScale;
            GameObject.Find("plant_3").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p3").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
        else if (other.gameObject.transform.name == "plant_collider_4")
        {

            Vector3 tempscale = GameObject.Find("plant_4").transform.localScale;
            GameObject.Find("plant_4").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p4").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
        else if (other.gameObject.transform.name == "plant_collider_5")
        {

            Vector3 tempscale = GameObject.Find("plant_5").transform.localScale;
            GameObject.Find("plant_5").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p5").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
        else if (other.gameObject.transform.name == "plant_collider_6")
        {

            // Scale and fill rise together, so the sixth plant stops growing once Update disables
            // plant_collider_6.
            Vector3 tempscale = GameObject.Find("plant_6").transform.localScale;
            GameObject.Find("plant_6").transform.localScale = new Vector3(tempscale.x + 0.003f, tempscale.y + 0.003f, tempscale.z + 0.003f);
            GameObject.Find("Image_p6").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.003f;
        }
    }
}
