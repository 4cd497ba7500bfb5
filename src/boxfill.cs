/*
 * Runs a three-box conveyor sequence keyed on GameManager.Instance.g5. Start sets the trail
 * sorting, starts the "hand12" pointer bobbing and resets g5 to 1. The "beltbtn" tk2dButton is
 * passed from step to step by rewriting its ActionUp. A beltmovement method runs the belt, then
 * delay rebinds the button to stop1. stop1 halts the wheels and enables the packet for the current
 * g5. boxclose swaps the current box for its closed version, brings in the next box, rebinds the
 * button to the next belt run and increments g5. After the third run, gotonext loads scene 12
 * through LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class boxfill : MonoBehaviour
{
    /// <summary>
    /// Indices 0–11 are used by the belt methods and stop1, so this needs at least twelve entries.
    /// </summary>
    public GameObject[] wheels;

    /// <summary>
    /// Start reads indices 0–8, so this needs at least nine entries.
    /// </summary>
    public TrailRenderer[] trail1;
    // Use this for initialization
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomCenter);
        for (int i = 0; i < 9; i++)
        {
            trail1[i].sortingLayerName = "bg";
            trail1[i].sortingOrder = 6;
        }

        GameObject.Find("hand12").transform.localPosition = new Vector2(4.09f, -1.15f);

        iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("y", -.396f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // g5 is the box stage (1–3) read by stop1 and boxclose. Resetting it here makes each load
        // of this scene start again at box1. countbox1 and countb1 are reset but not read in this
        // file.
        GameManager.Instance.g5 = 1;
        GameManager.Instance.countbox1 = 1;
        GameManager.Instance.countb1 = 0;

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();

        // Starting a coroutine by string matches the method name at runtime, so renaming hello
        // breaks this without a compile error.
        StartCoroutine("hello");
    }

    IEnumerator hello()
    {
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 12;
        // A non-additive LoadScene takes effect at a later frame, so the next line still runs in
        // this coroutine.
        SceneManager.LoadScene("LoadingScene");
        TeldetixAli.ShowInterstitial();


    }

    /// <summary>
    /// All three beltmovement methods run the same steps. They differ in belt2's target x (4.26,
    /// 15.15, 23.09), and the third also brings in "next".
    /// </summary>
    public void beltmovement()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machine").GetComponent<AudioSource>().Play();


        // The button is disabled during the run so it cannot restart it. delay re-enables it after
        // 1.5 s, before the 2.5 s belt move ends.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;

        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.Stop(GameObject.Find("hand12"));
        GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;

        for (int i = 0; i < 12; i++)
        {
            // Each wheel rocks 100° over 4 s in a ping-pong loop until stop1 calls iTween.Stop on
            // it.
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 4.26f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("delay");

    }

    public void beltmovement1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;

        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.Stop(GameObject.Find("hand12"));
        GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;

      
        GameObject.Find("machine").GetComponent<AudioSource>().Play();

        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 15.15f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("delay");

    }

    public void beltmovement2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;

        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.Stop(GameObject.Find("hand12"));
        GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;


        GameObject.Find("machine").GetComponent<AudioSource>().Play();


        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 23.09f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Only the third belt run slides "next" to x 3.72.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));


        StartCoroutine("delay");


    }

    /// <summary>
    /// After 1.5 s the button comes back with ActionUp set to "stop1", so the next press stops the
    /// belt. hand12 is moved to (4.09, -.1) and bobs down to y -1.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(1.5f);

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";

        GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand12").transform.localPosition = new Vector2(4.09f, -.1f);
        iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("y", -1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


    }

    public void stop1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("machine").GetComponent<AudioSource>().Stop();

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;

        iTween.Stop(GameObject.Find("hand12"));
        GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;

        // Turns the button back to 0°, undoing the 150° turn from the belt methods.
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));

        for (int i = 0; i < 12; i++)
        {
            // Stops each wheel's looping rotation. The wheels stay at whatever angle they had
            // reached.
            iTween.Stop(wheels[i]);
        }


        // g5 picks the packet whose collider is turned on: 1 gives packet1, 2 gives packet4 and 3
        // gives packet7. hand12 then moves back and forth between (1.79, .45) and (-.32, -1.34).
        // Any other g5 only stops the machine.
        if (GameManager.Instance.g5 == 1)
        {
            GameObject.Find("packet1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand12").transform.localPosition = new Vector2(1.79f, .45f);

            iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("x", -.32f, "y", -1.34f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }
        else if (GameManager.Instance.g5 == 2)
        {
            GameObject.Find("packet4").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("hand12").transform.localPosition = new Vector2(1.79f, .45f);

            iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("x", -.32f, "y", -1.34f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }
        else if (GameManager.Instance.g5 == 3)
        {
            GameObject.Find("packet7").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("hand12").transform.localPosition = new Vector2(1.79f, .45f);

            iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("x", -.32f, "y", -1.34f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }

    }

    /// <summary>
    /// For stage g5 = N, hides boxN, shows boxNa and slides it to (7.88, -2.38). Stages 1 and 2
    /// also bring box N+1 to (-.33, -2.38) and set beltbtn's ActionUp to the next belt method.
    /// Stage 3 instead plays the star3, hit and fire particles and hides hand12.
    /// </summary>
    public void boxclose()
    {
        GameObject.Find("amazing").GetComponent<AudioSource>().Play();

        if (GameManager.Instance.g5 == 1)
        {
            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("box1").GetComponent<tk2dButton>().enabled = false;
            // GameObject.Find returns only active objects. box1 must be found before this line,
            // because any later Find("box1") returns null.
            GameObject.Find("box1").SetActive(false);
            GameObject.Find("box1a").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("box1a"), iTween.Hash("x", 7.88f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("box2"), iTween.Hash("x", -.33f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));

            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement1";
            GameObject.Find("hand12").transform.localPosition = new Vector2(4.09f, -1.15f);
            iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("y", -.396f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            // A 0.01 s RotateTo to z 0 puts the pointer back upright.
            iTween.RotateTo(GameObject.Find("hand12"), iTween.Hash("z", 0f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));




        }
        if (GameManager.Instance.g5 == 2)
        {
            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("box2").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("box2").SetActive(false);
            GameObject.Find("box2a").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("box2a"), iTween.Hash("x", 7.88f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("box3"), iTween.Hash("x", -.33f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));

            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement2";
            GameObject.Find("hand12").transform.localPosition = new Vector2(4.09f, -1.15f);
            iTween.MoveTo(GameObject.Find("hand12"), iTween.Hash("y", -.396f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("hand12"), iTween.Hash("z", 0f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));


        }
        if (GameManager.Instance.g5 == 3)
        {
            GameObject.Find("box3").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("box3").SetActive(false);
            GameObject.Find("box3a").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("box3a"), iTween.Hash("x", 7.88f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
            GameObject.Find("fire").GetComponent<ParticleSystem>().Play();

            GameObject.Find("amazing").GetComponent<AudioSource>().Play();

            GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = false;

        }
        // Incremented after the checks, so one call runs at most one stage. Once g5 passes 3,
        // boxclose only plays the "amazing" sound.
        GameManager.Instance.g5++;

    }
}
