/*
 * Loads boxes dropped onto this "empty" slot into a truck, one at a time. While countl1 is at most
 * 4, each arriving box is shrunk, locked in place, parented to "truck" and set to pos[countl1].
 * The next box, named from GameManager.Instance.inc, is then unlocked and made to pulse. Once
 * countl1 is 5 and inc is 0, the truck drives off with its wheels spinning and "next" slides in.
 */
using UnityEngine;
using System.Collections;

public class box_collider : MonoBehaviour
{
/// <summary>
/// Local positions inside "truck", indexed by countl1 before it is incremented. Since countl1 runs
/// from 0 to 4 here, this array needs at least five entries.
/// </summary>
public Vector3[] pos;
    // Use this for initialization
    void Start()
    {
	}
	
	// Update is called once per frame
	void Update ()
	{}

    /// <summary>
    /// Returning IEnumerator lets Unity run this handler as a coroutine, so the waits pause it
    /// without stalling the frame. A collision during a wait starts a second, separate run.
    /// </summary>
    IEnumerator OnCollisionEnter(Collision col)
    {
        if (gameObject.transform.tag == "empty" && col.transform.tag == "box")
        {
            GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
            Debug.Log("c: " + GameManager.Instance.inc);

            // Slots 0–4 take boxes. The fifth placement raises countl1 to 5, and after that this
            // block is skipped.
            if (GameManager.Instance.countl1 <= 4)
            {
                GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
                col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", .7f, "y", .7f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
                iTween.Stop(GameObject.Find("hand13"));
                GameObject.Find("hand13").GetComponent<SpriteRenderer>().enabled = false;
                // Turning off the box's collider and removing Drag1 keeps a placed box from being
                // dragged or hit again.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                Destroy(col.gameObject.GetComponent<Drag1>());

                // The box is parented before it is positioned, so pos is read relative to the
                // truck and the box later moves with it.
                col.gameObject.transform.parent = GameObject.Find("truck").transform;
                col.gameObject.transform.localPosition = pos[GameManager.Instance.countl1];
                GameManager.Instance.countl1++;
                Debug.Log("d: " + GameManager.Instance.countl1);
                // inc counts down through the waiting boxes. With inc at 4, box4 is enabled and
                // pulses and inc becomes 3; the next load enables box3, and so on until box1,
                // leaving inc at 0.
                if (GameManager.Instance.inc >= 1 && GameManager.Instance.inc <= 4)
                {
                    GameObject.Find("box" + GameManager.Instance.inc).GetComponent<BoxCollider>().enabled = true;
                    iTween.ScaleTo(GameObject.Find("box" + GameManager.Instance.inc), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                    // inc is decremented before the wait, so a collision during that second
                    // already sees the new value.
                    GameManager.Instance.inc--;
                    yield return new WaitForSeconds(1);
                    GameObject.Find("amazing").GetComponent<AudioSource>().Play();
                }

            }

            // This is checked after placement in the same run. The load that brings countl1 to 5
            // with inc at 0 starts the departure, after the one-second wait if one ran.
            if (GameManager.Instance.countl1 == 5 && GameManager.Instance.inc == 0)
            {
                Debug.Log("lets go");

                GameObject.Find("psound").GetComponent<AudioSource>().Play();
                GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

                yield return new WaitForSeconds(1.5f);

                GameObject.Find("great").GetComponent<AudioSource>().Play();
                GameObject.Find("bus").GetComponent<AudioSource>().Play();

                iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 11.38f, "y", -.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

                // truck2–truck5 rock back and forth by 100° with a ping-pong loop that nothing
                // here stops.
                iTween.RotateBy(GameObject.Find("truck2"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                iTween.RotateBy(GameObject.Find("truck3"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                iTween.RotateBy(GameObject.Find("truck4"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                iTween.RotateBy(GameObject.Find("truck5"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
            }

        }
    }
}
