/*
 * Seats each fry that lands on the pan object named empty into the next slot of pos, tracked by
 * GameManager's shared counter2, and moves the chilli machine in after the ninth.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class chipsinfrypan : MonoBehaviour
{
    public Vector3[] pos;
    

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Returning IEnumerator lets Unity run this as a coroutine, so the wait below delays only this
    /// fry.
    /// </summary>
    IEnumerator OnCollisionEnter(Collision col)
    {
        if (gameObject.transform.name == "empty" && col.transform.tag == "fry")
        {
            GameObject.Find("steam").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            // Disabling the collider stops this fry from triggering the handler again.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.transform.parent = GameObject.Find("frypan").transform;
            iTween.MoveTo(col.gameObject, iTween.Hash("x", -1.25f, "y", 0.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
           
            yield return new WaitForSeconds(0.5f);
            // counter2 indexes pos, so pos must hold an entry for each value counter2 reaches.
            iTween.MoveTo(col.gameObject, iTween.Hash("position", pos[GameManager.Instance.counter2], "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            GameManager.Instance.counter2++;
            if (GameManager.Instance.counter2 == 9)
            {
                iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x",2.4f, "y", 2.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            }
        }

    }

}
