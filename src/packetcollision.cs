/*
 * Snaps dragged packets into one of three boxes when each packet hits its box's target, and moves
 * the game along one packet at a time. OnCollisionEnter matches the packet's tag (box1, box2,
 * box3) against the other collider's tag (box1a, box2a, box3a). It then parents the packet into
 * the box and uses two counters on GameManager.Instance. countbox1 runs on across all three boxes
 * and picks the next packet by name. countb1 is the slot inside the current box and goes back to
 * zero when the box fills at countbox1 4, 7 or 10.
 */
using UnityEngine;
using UnityEngine.UI;
using Microsoft.Win32;

public class packetcollision : MonoBehaviour {

	/// <summary>
	/// Local positions inside the parent box, indexed by countb1. It needs one entry per packet a
	/// box holds before countb1 is reset.
	/// </summary>
	public UnityEngine.Vector3[] pos; 
  void Start () {
	}
	void Update () {

    }
    /// <summary>
    /// The three tag checks are separate ifs, but a packet carries one tag, so at most one branch
    /// runs per collision.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (gameObject.transform.tag == "box1" && col.transform.tag == "box1a")
        {
            GameObject.Find("psound").GetComponent<AudioSource>().Play();
            // Scales the packet back to 1 so the 1.2 ping-pong pulse it got as the active packet
            // stops showing.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            // The hint hand's tween is stopped before the hand is hidden, so no running animation
            // keeps moving the hidden sprite.
            iTween.Stop(GameObject.Find("hand12"));
            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;
            // Only this box's range is accepted. Because countbox1 is not reset between boxes,
            // box2 and box3 test higher limits (6 and 9).
            if (GameManager.Instance.countbox1 <= 3)
            {
                GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
                Debug.Log("countbox1: " + GameManager.Instance.countbox1);
                // Turning off the collider and removing Drag1 locks the placed packet, so it can't
                // be dragged or trigger this handler again.
                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(gameObject.GetComponent<Drag1>());
                // The parent is set before localPosition so that pos is read relative to the box,
                // not the old parent.
                gameObject.transform.parent = GameObject.Find("box1").transform;
                gameObject.transform.localPosition = pos[GameManager.Instance.countb1];
                GameManager.Instance.countb1++;
                GameManager.Instance.countbox1++;
                // The name is built after the increment, so it targets the next packet. For
                // example, countbox1 2 becomes 3 and enables "packet3".
                GameObject.Find("packet" + GameManager.Instance.countbox1).GetComponent<BoxCollider>().enabled = true;
                 iTween.ScaleTo(GameObject.Find("packet" + GameManager.Instance.countbox1), iTween.Hash("x", 1.2f, "y", 1.2f,
                    "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                if (GameManager.Instance.countbox1 == 4)
                {
                    GameObject.Find("packet4").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("box1").GetComponent<tk2dButton>().enabled = true;
                    // Resets the slot index so the next box fills from pos[0].
                    GameManager.Instance.countb1 = 0;
                    GameObject.Find("hand12").transform.localPosition = new Vector2(0f, -2.42f); ;
                    GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("great").GetComponent<AudioSource>().Play();
                }
         }
        }
        if (gameObject.transform.tag == "box2" && col.transform.tag == "box2a")
        {
            GameObject.Find("psound").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.Stop(GameObject.Find("hand12"));
            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;
            // Same steps as box1, with the limit moved on by three and completion at countbox1 7.
            if (GameManager.Instance.countbox1 <= 6)
            {
                GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
                Debug.Log("countbox1: " + GameManager.Instance.countbox1);
                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(gameObject.GetComponent<Drag1>());
                gameObject.transform.parent = GameObject.Find("box2").transform;
                gameObject.transform.localPosition = pos[GameManager.Instance.countb1];
                GameManager.Instance.countb1++;
                GameManager.Instance.countbox1++;
                GameObject.Find("packet" + GameManager.Instance.countbox1).GetComponent<BoxCollider>().enabled = true;
                iTween.ScaleTo(GameObject.Find("packet" + GameManager.Instance.countbox1), iTween.Hash("x", 1.2f, "y", 1.2f,
                   "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                if (GameManager.Instance.countbox1 == 7)
                {
                    GameObject.Find("packet7").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("box2").GetComponent<tk2dButton>().enabled = true;
                    GameManager.Instance.countb1 = 0;
                    GameObject.Find("hand12").transform.localPosition = new Vector2(0f, -2.42f); ;
                    GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("great").GetComponent<AudioSource>().Play();
                }
            }
        }
        if (gameObject.transform.tag == "box3" && col.transform.tag == "box3a")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.Stop(GameObject.Find("hand12"));

            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("psound").GetComponent<AudioSource>().Play();
            // The limit is 9 here, and box3 completes at countbox1 10.
            if (GameManager.Instance.countbox1 <= 9)
            {
                GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
                Debug.Log("countbox1: " + GameManager.Instance.countbox1);
                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(gameObject.GetComponent<Drag1>());
                gameObject.transform.parent = GameObject.Find("box3").transform;
                gameObject.transform.localPosition = pos[GameManager.Instance.countb1];
                GameManager.Instance.countb1++;
                GameManager.Instance.countbox1++;
                GameObject.Find("packet" + GameManager.Instance.countbox1).GetComponent<BoxCollider>().enabled = true;
                iTween.ScaleTo(GameObject.Find("packet" + GameManager.Instance.countbox1), iTween.Hash("x", 1.2f, "y", 1.2f,
                    "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                if (GameManager.Instance.countbox1 == 10)
                {
                    GameObject.Find("packet10").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("box3").GetComponent<tk2dButton>().enabled = true;
                    GameManager.Instance.countb1 = 0;
                    GameObject.Find("hand12").transform.localPosition = new Vector2(0f, -2.42f); ;
                    GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
                    // The last box plays "amazing" where the other two play "great".
                    GameObject.Find("amazing").GetComponent<AudioSource>().Play();
                }
            }
        }
    }
}
