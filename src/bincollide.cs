/*
 * Reacts when an object tagged "p" hits one tagged "bin". It plays the "pick" sound and the "p1"
 * particles, hides the object's sprite and removes its Drag1 component. GameManager.Instance.count
 * (1, 2 or 3) and the object's name (potato1–potato3) then pick which "raw" sprite to show and
 * which "dirt" sprite to hide. In every round the "offbtn" button is shown and enabled, and the
 * "hand1" sprite is placed at one fixed point. Any count outside 1–3 gets only the shared effects.
 * Each scene object is looked up by name on every collision, so renaming one in the scene makes
 * its Find return null.
 */
using UnityEngine;

public class bincollide : MonoBehaviour
{
    void Start()
    {
    }

	// Update is called once per frame
	void Update ()
	{}

    /// <summary>
    /// Unity calls this on the first contact between two colliders. The tag test on both sides
    /// means only a "p" object touching a "bin" object does anything; every other pair is ignored.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (gameObject.transform.tag == "p" && col.transform.tag == "bin")
        {

            GameObject.Find("pick").GetComponent<AudioSource>().Play();

            // Tweens the object's scale to 1 on x and y over one second at a steady rate.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("p1").GetComponent<ParticleSystem>().Play();


            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Removing Drag1 before any round check means every "p" object that reaches the bin
            // can no longer be dragged, whatever the count.
            Destroy(gameObject.GetComponent<Drag1>());

            // The count picks the set of raw sprites: round 1 uses raw1–raw3, round 2 raw4–raw6
            // and round 3 raw7–raw9. For example, potato2 in round 2 shows raw5. Nothing in this
            // method changes count, so at most one of the three round blocks runs.
            if (GameManager.Instance.count == 1)
            {
                if (gameObject.transform.name == "potato1")
                {
                    GameObject.Find("raw1").GetComponent<SpriteRenderer>().enabled = true;
                    // Each potato moves to its own fixed local spot at y .28. Round 1 uses x
                    // -15.68, -17.53 and -19.5; round 2 uses x -31.33, -33.3 and -35.37.
                    gameObject.transform.localPosition = new Vector2(-15.68f, .28f);
                    GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (gameObject.transform.name == "potato2")
                {
                    GameObject.Find("raw2").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-17.53f, .28f);
                    GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (gameObject.transform.name == "potato3")
                {
                    GameObject.Find("raw3").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-19.5f, .28f);
                    GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = false;
                }

                Debug.Log("btn1");
                // A sortingOrder of 6 draws the button above sprites with lower orders in its
                // layer. Enabling the tk2dButton lets it take presses. This round does not assign
                // ActionUp, so the button keeps whatever message it already has.
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 6;
                GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.localPosition = new Vector2(-3.84f, 2.91f);

            }

            if (GameManager.Instance.count == 2)
            {
                if (gameObject.transform.name == "potato1")
                {
                    GameObject.Find("raw4").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-31.33f, .28f);
                    GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (gameObject.transform.name == "potato2")
                {
                    GameObject.Find("raw5").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-33.3f, .28f);
                    GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (gameObject.transform.name == "potato3")
                {
                    GameObject.Find("raw6").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-35.37f, .28f);
                    GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = false;
                }
                Debug.Log("btn2");
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 6;
                GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = true;
                // ActionUp names the message the button sends on release. Round 2 sets it to
                // "machineoffbtn1" and round 3 to "machineoffbtn2".
                GameObject.Find("offbtn").GetComponent<tk2dButton>().ActionUp = "machineoffbtn1";
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.localPosition = new Vector2(-3.84f, 2.91f);
            }

            if (GameManager.Instance.count == 3)
            {
                // Only round 3 plays the "great" clip, and it plays before the per-potato changes.
                GameObject.Find("great").GetComponent<AudioSource>().Play();

                if (gameObject.transform.name == "potato1")
                {
                    GameObject.Find("raw7").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = false;
                    // Unlike rounds 1 and 2, round 3 does not move the potato; it only keeps the
                    // potato's sprite hidden.
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;

                }
                if (gameObject.transform.name == "potato2")
                {
                    GameObject.Find("raw8").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = false;
                }
                if (gameObject.transform.name == "potato3")
                {
                    GameObject.Find("raw9").GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = false;
                }
                Debug.Log("btn3");
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 6;
                GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("offbtn").GetComponent<tk2dButton>().ActionUp = "machineoffbtn2";
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.localPosition = new Vector2(-3.84f, 2.91f);
            }
        }
    }



}
