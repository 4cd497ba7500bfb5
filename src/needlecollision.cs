/*
 * Reacts to a piece touching a needle. The tag of this object and the tag of the colliding piece
 * pick one of six independent branches. Each branch stops and hides the hand14 hint, disables the
 * piece's box collider, parents the piece to belt2 and tweens it to a fixed local spot, then plays
 * the drop sound after one second. Four branches also raise machine1b or machine2b to a height
 * taken from a per-kind counter on GameManager.Instance and re-enable an on button. When that
 * counter is 16, they instead set a completion flag and swap button sprites, and then they
 * increment the counter. The handler runs as a coroutine, so the code after each wait runs a
 * second after the contact.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Does nothing unless its own object is tagged need or need1, because every branch below tests
/// that tag first.
/// </summary>
public class needlecollision : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	    
	}
	/// <summary>
	/// Public, so Unity serializes it and it can be set in the Inspector. It is swapped onto the
	/// onbtn1, onbtn2 and onbtn3 renderers when a counter reaches 16.
	/// </summary>
	public Sprite on;
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, and each yield pauses only this
	/// contact's handling. The tag tests use exact, case-sensitive string equality, so p2 and P5
	/// are different kinds.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
    {
        // Kind p3 on the need needle uses no counter and moves no machine: only the cut effects
        // and the trip along the belt.
        if ((gameObject.transform.tag == "need") && (col.transform.tag == "p3"))

        {
            
            Debug.Log("abc");
            // Every named object must exist and be active, since GameObject.Find skips inactive
            // objects and calling GetComponent on its null result would throw.
            GameObject.Find("cutmachine").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("needle"),iTween.Hash("amount",new Vector3(3,3,3),"time",2.0f,"islocal", true, "easetype", iTween.EaseType.spring));
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
        
            // Turning off the piece's collider keeps it from reaching this handler again while it
            // rides on the belt.
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            // Parenting to belt2 makes the following islocal move relative to the belt, and the
            // piece then travels with it.
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            // The tween and the wait both last one second, so the drop sound plays as the piece
            // arrives.
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-5.170f ,"y", -0.005f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
        
            
        }
        if ((gameObject.transform.tag == "need") && (col.transform.tag == "p2"))
        {
            Debug.Log("abc1");
            GameObject.Find("cutmachine").GetComponent<AudioSource>().Play();
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
       
        
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            // machine1b rises with countpiece. Up to 9 sends it to y 2.210, 10 to 14 to y 2.5, and
            // 15 or 16 to y 2.7. For example, countpiece 12 matches the first test. At 17 or more
            // no test matches, so neither the machine move nor the moveup sound happens.
            if (GameManager.Instance.countpiece >= 10 && GameManager.Instance.countpiece <= 14)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.5f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece <= 9)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.210f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece <= 16)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.7f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-3.295f ,"y", 0.020f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            // The checks below read countpiece after this one-second wait, not the value seen at
            // contact.
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            // Below 16 the on1 button is re-enabled for the next piece. At exactly 16 it is
            // disabled instead, true1 is set, and onbtn1 and onbtn2 show the on sprite.
            if (GameManager.Instance.countpiece != 16)
            {
                GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
            }
            if (GameManager.Instance.countpiece == 16)
            {
                GameManager.Instance.true1 = true;
                GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
            }



            // The increment comes last, so the checks above see the old value. The contact that
            // finds countpiece at 16 completes the set and leaves the counter at 17.
            GameManager.Instance.countpiece++;
        }
        // Kind p1 on the need1 needle follows the p2 branch but uses needle2, machine2b,
        // countpiece1, on2 and true2.
        if ((gameObject.transform.tag == "need1") && (col.transform.tag == "p1"))
        {
            
            Debug.Log("abc2");
            GameObject.Find("cutmachine").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("needle2"),iTween.Hash("amount",new Vector3(3,3,3),"time",2.0f,"islocal", true, "easetype", iTween.EaseType.spring));
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
          
        
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            // These bands sit one lower than those for countpiece: up to 8 gives y 2.210, 9 to 14
            // gives y 2.5, and 15 or 16 gives y 2.7.
            if (GameManager.Instance.countpiece1 >= 9 && GameManager.Instance.countpiece1 <= 14)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.530f ,"y", 2.5f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece1 <= 8)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.533f ,"y", 2.210f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece1 <=16)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.53f ,"y", 2.7f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-1.39f ,"y", 0.014f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.countpiece1 != 16)
            {
                GameObject.Find("on2").GetComponent<tk2dButton>().enabled = true;
            }
            // Completing this kind also plays the star particle effect and disables both on2 and
            // onbtn3.
            if (GameManager.Instance.countpiece1 == 16)
            {
                GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                GameObject.Find("on2").GetComponent<tk2dButton>().enabled = false;
                
                GameManager.Instance.true2 = true;
                GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
            }

            GameManager.Instance.countpiece1++;
            
        }
        // Kind P6 on the need needle works like p3 but sends the piece to a farther local x.
        if ((gameObject.transform.tag == "need") && (col.transform.tag == "P6"))

        {
            GameObject.Find("cutmachine").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("needle"),iTween.Hash("amount",new Vector3(3,3,3),"time",2.0f,"islocal", true, "easetype", iTween.EaseType.spring));
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
         
        
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-13.59f ,"y", 0.030f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
        
            
        }
        // Kind P5 skips the cut sound and the needle shake. It counts in countpiece2 and uses four
        // height bands for machine1b.
        if ((gameObject.transform.tag == "need") && (col.transform.tag == "P5"))
        {
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
       
        
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            // Up to 5 gives y 2.210, 6 to 11 gives y 2.5, 12 to 14 gives y 2.7, and 15 or 16 gives
            // y 2.8. For example, countpiece2 13 fails the first two tests and ends at y 2.7.
            if (GameManager.Instance.countpiece2 >= 6 && GameManager.Instance.countpiece2 <= 11)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.5f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece2 <= 5)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.210f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece2 >= 12 && GameManager.Instance.countpiece2 <= 14)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.7f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece2 <=16)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine1b"),iTween.Hash("x",-5.0f ,"y", 2.8f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-11.840f ,"y", 0.019f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.countpiece2 != 16)
            {
                GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
            }
            // At 16 this kind sets true3, disables on1 and onbtn1, and shows hand14 again, which
            // the p2 branch does not do.
            if (GameManager.Instance.countpiece2 == 16)
            {
                GameManager.Instance.true3 = true;
                GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=true;
            }



            GameManager.Instance.countpiece2++;
        }
        // Kind P4 on need1 repeats the p1 logic with countpiece3 and true4 and sends the piece to
        // x -10.120. Its completion also shows hand14 again.
        if ((gameObject.transform.tag == "need1") && (col.transform.tag == "P4"))
        {
            GameObject.Find("cutmachine").GetComponent<AudioSource>().Play();
            iTween.ShakeRotation(GameObject.Find("needle2"),iTween.Hash("amount",new Vector3(3,3,3),"time",2.0f,"islocal", true, "easetype", iTween.EaseType.spring));
            iTween.Stop(GameObject.Find("hand14"));
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=false;
          
        
            col.gameObject.GetComponent<BoxCollider>().enabled=false;
            col.gameObject.transform.parent=GameObject.Find("belt2").transform;
            if (GameManager.Instance.countpiece3 >= 9 && GameManager.Instance.countpiece3 <= 14)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.530f ,"y", 2.5f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece3 <= 8)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.533f ,"y", 2.210f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            else if (GameManager.Instance.countpiece3 <=16)
            {
                GameObject.Find("moveup").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("machine2b"),iTween.Hash("x",5.53f ,"y", 2.7f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));            }
            iTween.MoveTo(col.gameObject,iTween.Hash("x",-10.120f ,"y", 0.014f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1);
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            if (GameManager.Instance.countpiece3 != 16)
            {
                GameObject.Find("on2").GetComponent<tk2dButton>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 16)
            {
                GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                GameObject.Find("on2").GetComponent<tk2dButton>().enabled = false;
                
                GameManager.Instance.true4 = true;
                GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite = on;
                GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled=true;
            }
            

            


            // As with the other counters, the increment follows the checks, so the contact that
            // sees 16 leaves countpiece3 at 17 and later contacts match no height band.
            GameManager.Instance.countpiece3++;
        }
	}
}
