/*
 * Drives a timed conveyor-and-machine sequence in one scene, using iTween for motion, tk2d buttons
 * for input and a shared GameManager instance for progress flags and counters. Start resets the
 * shared values and sets the pointer sprite "hand14" bobbing over the belt button. Update watches
 * flag pairs set outside this class and advances counter/counter1 from 1 to 2 to 3, each time
 * re-arming the belt button with a different handler name. Each belt press runs the wheels and
 * then hands the button over to stop1, which unlocks the three machine switches, or at stage 3
 * plays the finishing effects. The machine handlers then step per-instance indices that pick which
 * numbered potato or piece object is picked up or made clickable next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Nearly every step looks objects up with GameObject.Find, which only returns active objects, so
/// each named object must exist and be active when its handler runs or the chained GetComponent
/// call throws.
/// </summary>
public class slice : MonoBehaviour {

    /// <summary>
    /// Numeric suffix for the "p3"/"p2" pieces whose colliders machineon1btn enables while counter
    /// is 1; starts at 1 and grows by one per gated press.
    /// </summary>
    int i = 1;
    /// <summary>
    /// Numeric suffix for the "p1" pieces that machineon2btn enables while counter1 is 1; starts at
    /// 1 and grows by one per press in that stage.
    /// </summary>
    int j = 1;
    /// <summary>
    /// Index of the next potato machine1 picks up in on1; starts at 3 and grows by 3, so machine1
    /// takes potato3, potato6, potato9 and so on.
    /// </summary>
    int k = 3;
    /// <summary>
    /// Index of the next potato machine2 picks up in on2; starts at 2 and grows by 3, giving
    /// potato2, potato5, potato8.
    /// </summary>
    int l = 2;
    /// <summary>
    /// Index of the next potato machine3 picks up in on3; starts at 1 and grows by 3, giving
    /// potato1, potato4, potato7, so the three machines split the potatoes in turn.
    /// </summary>
    int m = 1;
    /// <summary>
    /// Numeric suffix for the "p6"/"p5" pieces enabled by machineon1btn while counter is 2; same
    /// stepping as i.
    /// </summary>
    int ia  = 1;
    /// <summary>
    /// Numeric suffix for the "p4" pieces enabled by machineon2btn while counter1 is 2; same
    /// stepping as j.
    /// </summary>
    int ja  = 1;
    /// <summary>
    /// The belt handlers and stop1 index elements 0 to 11, so this array must hold at least 12
    /// assigned wheel objects.
    /// </summary>
    public GameObject[] wheels;
    /// <summary>
    /// Sprite put on onbtn1–onbtn3 once their machine has carried a potato back up, marking that
    /// switch as used.
    /// </summary>
    public Sprite off;
	// Use this for initialization
	IEnumerator Start () {

        // Shows a banner at the middle-left position as soon as the scene starts, before any
        // waiting.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.middle_left);


        // The pointer is snapped to its start point before the tween so the ping-pong runs between
        // y -2.02 and -1.27, one leg per second, until a belt handler stops it.
        GameObject.Find("hand14").transform.localPosition = new Vector2(4.09f, -2.02f);
        iTween.MoveTo(GameObject.Find("hand14"), iTween.Hash("y", -1.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        // These are shared GameManager values, so they are set back to their first-stage state
        // every time this scene starts. This class only reads the countpiece values and only ever
        // sets true1–true4 false, so the Update checks wait on other code to change them.
        GameManager.Instance.countpiece = 1;
        GameManager.Instance.true1 = false;
        GameManager.Instance.true2 = false;
        GameManager.Instance.true3 = false;
        GameManager.Instance.true4 = false;
        GameManager.Instance.b = false;
        GameManager.Instance.c = false;
        GameManager.Instance.countpiece1 = 1;
        GameManager.Instance.countpiece2 = 1;
        GameManager.Instance.countpiece3 = 1;
        GameManager.Instance.counter = 1;
        GameManager.Instance.counter1 = 1;

        // Start is a coroutine, so the "pp" particles play one second after the scene's setup
        // instead of at once.
        yield return new WaitForSeconds(1f);
        GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
        
	}
	
	// Update is called once per frame
	void Update () {
        // Both flags must be true together; with only one set nothing happens and the block is
        // checked again next frame.
        if (GameManager.Instance.true1 == true && GameManager.Instance.true2==true ){
             // Moves both stage counters to 2, which changes the branches taken by stop1,
             // machineon1btn and machineon2btn.
             GameManager.Instance.counter = 2;
             GameManager.Instance.counter1 = 2;
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand14").transform.localPosition = new Vector2(4.09f, -2.02f);
            // Same reset-then-bob sequence as in Start, so the pointer always restarts from y
            // -2.02 and does not inherit an offset from an earlier tween.
            iTween.MoveTo(GameObject.Find("hand14"), iTween.Hash("y", -1.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            // ActionUp takes the handler name as a string; "beltmovement1" matches the method
            // below, so renaming that method means changing this text too.
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement1";
            // Clearing the pair here makes the block one-shot; without it every frame would
            // restart the pointer tween and the slide of "next".
            GameManager.Instance.true1 = false;
            GameManager.Instance.true2 = false;
            // Slides the "next" object to local x 3.72 with a bounce ease; this happens only on
            // the first transition, not the one to stage 3.
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        }

        // Second transition: the true3/true4 pair moves both counters to 3 and points the belt
        // button at beltmovement2.
        if (GameManager.Instance.true3 == true && GameManager.Instance.true4 == true)
        {
           
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand14").transform.localPosition = new Vector2(4.09f, -2.02f);
            iTween.MoveTo(GameObject.Find("hand14"), iTween.Hash("y", -1.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement2";
            GameManager.Instance.true3 = false;
            GameManager.Instance.true4 = false;
            // With both counters at 3, the next stop1 plays the closing effects instead of
            // unlocking the machine switches, and the machineon handlers find no matching stage.
            GameManager.Instance.counter = 3;
            GameManager.Instance.counter1 = 3;
        }

	}

    /// <summary>
    /// Plays a hit effect and a sound, then leaves the scene through the hello coroutine so both
    /// have a second to play first.
    /// </summary>
    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();
        // Started by name, so the string must match the coroutine's method name exactly.
        StartCoroutine("hello");
    }
    /// <summary>
    /// Waits one second, then sets LoadingScene.SceneNumber before loading "LoadingScene"; the
    /// value has to be set first so the loading scene can read it once it opens.
    /// </summary>
    IEnumerator hello()
    {
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }

    /// <summary>
    /// First-stage belt run: plays the button and machine sounds, locks the belt button, hides the
    /// pointer, spins the wheels and moves belt2 to local (3.1, 0.63) over 2.5 seconds, then
    /// schedules the stop prompt.
    /// </summary>
    public void beltmovement()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        // Disabling the button keeps repeated presses from starting extra tweens and coroutines;
        // delay re-enables it.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));
        // The pointer's ping-pong tween is stopped before hiding it, otherwise it would keep
        // moving while hidden.
        iTween.Stop(GameObject.Find("hand14"));
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
        // Each of the first 12 wheels gets a linear RotateBy of 100 on z over 4 seconds with
        // pingPong looping, so they keep turning back and forth until stop1 stops them.
        for (int i = 0; i < 12; i++) { 
        iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        // The belt move lasts 2.5 seconds but delay re-arms the button after 1.5, and stop1 stops
        // only the wheels, so belt2 still reaches this target if stop is pressed early.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 3.1f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Started by name; the string must match the delay coroutine below.
        StartCoroutine("delay");
        
    }

    /// <summary>
    /// Second-stage belt run; identical to beltmovement except that it first clears b and c and
    /// sends belt2 to local x 11.61.
    /// </summary>
    public void beltmovement1()
    {
        // Clearing b and c makes machineon1btn ignore presses in this stage until switchoffbtn1
        // and switchoffbtn2 have each been pressed again.
        GameManager.Instance.b = false;
        GameManager.Instance.c = false;
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand14"));
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        // Belt2 targets are 3.1, 11.61 and 20 for the three stages, each reached from wherever the
        // previous run left it.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 11.61f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
       
        
    }

    /// <summary>
    /// Third-stage belt run, sending belt2 to local x 20; unlike beltmovement1 it leaves b and c as
    /// they are.
    /// </summary>
    public void beltmovement2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand14"));
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 20f, "y", .63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");


    }
    /// <summary>
    /// Shared by all three belt handlers: after 1.5 seconds it turns the belt button into a stop
    /// button and moves the pointer to it.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        // From here the same belt button calls stop1, so a belt handler followed by this coroutine
        // makes one button toggle between go and stop.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
        // The pointer restarts at y -1.11 and bobs down to -1.93, a different span from Start's,
        // to sit over the button in its new role.
        GameObject.Find("hand14").transform.localPosition = new Vector2(4.09f, -1.11f);
        iTween.MoveTo(GameObject.Find("hand14"), iTween.Hash("y", -1.93f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Stops the belt stage: plays effects, silences the machine sound, stops the wheels and resets
    /// the button and pointer, then either unlocks the machine switches or, once both counters are
    /// 3, plays the finishing effects.
    /// </summary>
    public void stop1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        // The pointer's tweens are stopped before it is shown, rotated to -90 on z and placed at
        // (-1.47, 2.39), so its position isn't overwritten by a leftover ping-pong.
        iTween.Stop(GameObject.Find("hand14"));
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("hand14"), iTween.Hash("z", -90f, "time", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("hand14").transform.localPosition = new Vector2(-1.47f, 2.39f);
        // Turns the belt button back to 0 on z, undoing the 150 from the belt handler.
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear));

        // Stops only the wheel tweens, which end where they are in their swing; the belt2 move is
        // left running.
        for (int i = 0; i < 12; i++)
        {
            iTween.Stop(wheels[i]);
        }

        // Both counters must differ from 3; in practice Update sets them together, so this runs in
        // stages 1 and 2 and the final block below runs in stage 3.
        if (GameManager.Instance.counter != 3 && GameManager.Instance.counter1 != 3) {
            GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = true;
            // Each on-switch is wired to its switchonbtn handler here; the onN coroutines later
            // rewire the same buttons to switchoffbtn handlers.
            GameObject.Find("onbtn1").GetComponent<tk2dButton>().ActionUp = "switchonbtn1";
            GameObject.Find("onbtn2").GetComponent<tk2dButton>().ActionUp = "switchonbtn2";
            GameObject.Find("onbtn3").GetComponent<tk2dButton>().ActionUp = "switchonbtn3";

      
            // Only in stage 2 are the on1 and on2 buttons enabled here; in stage 1 they are only
            // enabled later by switchoffbtn1, switchoffbtn3 and machineon1btn.
            if (GameManager.Instance.counter == 2 && GameManager.Instance.counter1 == 2)
            {
                GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("on2").GetComponent<tk2dButton>().enabled = true;
            }
            
        }

        // Final stage: plays star3, hit and fire effects and hides the pointer; no buttons are
        // re-enabled here.
        if (GameManager.Instance.counter == 3 && GameManager.Instance.counter1 == 3)
        {
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
            GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
        }
        
    }
    /// <summary>
    /// Runs when machine1's downward move from switchonbtn1 ends: after a one-second pause it picks
    /// up the current potato, raises the machine and turns onbtn1 into the off switch.
    /// </summary>
    IEnumerator on1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // Making the potato a child of machine1 means the upward tween on the next line carries it
        // along.
        GameObject.Find("potato" + k).transform.parent = GameObject.Find("machine1").transform;
        // Returns machine1 to local y 3.82 from the 1.6 it was lowered to.
        iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y", 3.82f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite = off;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = true;
        // The same button now calls switchoffbtn1 on its next press.
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().ActionUp = "switchoffbtn1";
        // Steps to the potato three further on, e.g. potato3 then potato6; this is the only place
        // k changes.
        k = k + 3;
    }
    /// <summary>
    /// Machine2 counterpart of on1, started when switchonbtn2's tween ends; it uses potato index l
    /// and rewires onbtn2 to switchoffbtn2.
    /// </summary>
    IEnumerator on2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // Parenting the potato to machine2 makes it rise with the machine on the next line.
        GameObject.Find("potato" + l).transform.parent = GameObject.Find("machine2").transform;
        iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y", 3.82f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite = off;
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().ActionUp = "switchoffbtn2";
        // l runs 2, 5, 8, …, sitting between the sequences that k and m take.
        l = l + 3;
    }
    /// <summary>
    /// Machine3 counterpart of on1, started when switchonbtn3's tween ends; it uses potato index m
    /// and rewires onbtn3 to switchoffbtn3.
    /// </summary>
    IEnumerator on3()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // Parenting the potato to machine3 makes it rise with the machine on the next line.
        GameObject.Find("potato" + m).transform.parent = GameObject.Find("machine3").transform;
        iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y", 3.82f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite = off;
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().ActionUp = "switchoffbtn3";
        // m runs 1, 4, 7, …, so the three machines together cover every potato number once per
        // round.
        m = m + 3;
    }
    /// <summary>
    /// First press of machine1's switch: locks the switch, plays effects and lowers machine1,
    /// leaving the pickup to on1 when the move ends.
    /// </summary>
    public void switchonbtn1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        // The switch stays disabled for the second of lowering plus on1's second of waiting, which
        // keeps repeated presses from starting the sequence again.
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("msound").GetComponent<AudioSource>().Play();
        // OnComplete names "on1" and OnCompleteTarget is this object, so the pickup happens only
        // after the one-second drop to y 1.6 finishes.
        iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y", 1.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "on1", "OnCompleteTarget", gameObject));
        // Moves the pointer to the next thing to press while machine1 works.
        GameObject.Find("hand14").transform.localPosition = new Vector2(0.22f, 2.39f);
    }

    /// <summary>
    /// Machine2 counterpart of switchonbtn1: lowers machine2 to y 1.6 and has on2 run when the move
    /// ends.
    /// </summary>
    public void switchonbtn2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("msound").GetComponent<AudioSource>().Play();
        // The move ends by calling on2 on this object.
        iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y", 1.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "on2", "OnCompleteTarget", gameObject));
        GameObject.Find("hand14").transform.localPosition = new Vector2(1.83f, 2.39f);
    }

    /// <summary>
    /// Machine3 counterpart of switchonbtn1: lowers machine3 to y 1.6 and has on3 run when the move
    /// ends.
    /// </summary>
    public void switchonbtn3()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("msound").GetComponent<AudioSource>().Play();
        // The move ends by calling on3 on this object.
        iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y", 1.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "on3", "OnCompleteTarget", gameObject));
        GameObject.Find("hand14").transform.localPosition = new Vector2(-1.47f, 2.64f);
    }

    /// <summary>
    /// Second press of onbtn1: locks it, slides machine1b to local (-5.49, 2.04), enables the on1
    /// button and sets b, one of the two flags machineon1btn requires.
    /// </summary>
    public void switchoffbtn1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
        // -5.49 is machine1b's resting x; machineon1btn later moves it to x near -2.58 with a
        // stage-dependent height.
        iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -5.49f, "y", 2.04f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand14").transform.localPosition = new Vector2(0.13f, 2.64f);
        // b is only read by machineon1btn, which also needs c from switchoffbtn2.
        GameManager.Instance.b = true;
        Debug.Log(GameManager.Instance.b);
    }
    /// <summary>
    /// Second press of onbtn2: locks it, sets c for machineon1btn's check and moves the pointer; it
    /// plays no particle effect and moves no machine.
    /// </summary>
    public void switchoffbtn2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.c = true;
        Debug.Log(GameManager.Instance.c);
        GameObject.Find("hand14").transform.localPosition = new Vector2(1.74f, 2.64f);
    }

    /// <summary>
    /// Second press of onbtn3: locks it, slides machine2b to local (5.51, 2.33), enables the on2
    /// button and shows the pointer at (-4.01, 1.12).
    /// </summary>
    public void switchoffbtn3()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("msound").GetComponent<AudioSource>().Play();
        // 5.51 is machine2b's resting x; machineon2btn moves it to x 3.40–3.80 with a height taken
        // from the piece count.
        iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 5.51f, "y", 2.33f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("on2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand14").transform.localPosition = new Vector2(-4.01f, 1.12f);
        GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Presses of the on2 button: places machine2b at a height picked by the current piece count
    /// and enables the collider of the next numbered piece for the current stage. Unlike
    /// machineon1btn there is no flag gate.
    /// </summary>
    public void machineon2btn()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        // Stage 1 uses countpiece1 and the "p1" pieces; when counter1 is 3 neither branch runs and
        // the press only plays the sound.
        if (GameManager.Instance.counter1 == 1)
        {
            Debug.Log("counter1 = 1");
            // countpiece1 from 1 to 16 selects y from 2.10 up to 2.96 at x 3.40, so the machine
            // rises as pieces are counted. This method only reads countpiece1, so the same height
            // repeats until it changes elsewhere.
            if (GameManager.Instance.countpiece1 == 1)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                // With j at 1 this finds "p11"; the suffix is the number appended as text, so j of
                // 10 gives "p110".
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
                // Only the first piece hides the pointer; later presses leave it as it is.
                GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (GameManager.Instance.countpiece1 == 2)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.16f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 3)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.22f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 4)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.29f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 5)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.33f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 6)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 7)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.42f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 8)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.49f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 9)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.54f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 10)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 11)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.68f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 12)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 13)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 14)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.85f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 15)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.87f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece1 == 16)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.40f, "y", 2.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p1" + j).GetComponent<BoxCollider>().enabled = true;
            }
            // Runs after the table whatever countpiece1 was, so a value outside 1–16 moves nothing
            // and enables no collider but still uses up a piece number.
            j++;
        }

        // Stage 2 repeats the table with countpiece3, the "p4" pieces and index ja; the branches
        // are separate ifs on one counter, so one press runs at most one stage.
        if (GameManager.Instance.counter1 == 2)
        {
            Debug.Log("counter1 = 2");
            // Same heights as stage 1 for each count, but x varies between 3.68 and 3.80 instead
            // of staying at 3.40.
            if (GameManager.Instance.countpiece3 == 1)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.68f, "y", 2.10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                // With ja at 1 this finds "p41".
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand14").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (GameManager.Instance.countpiece3 == 2)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.80f, "y", 2.16f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 3)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.22f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 4)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.29f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 5)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.33f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 6)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 7)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.42f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 8)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.49f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 9)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.74f, "y", 2.54f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 10)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 11)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.68f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 12)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 13)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 14)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.85f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            if (GameManager.Instance.countpiece3 == 15)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.87f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;

            }
            if (GameManager.Instance.countpiece3 == 16)
            {
                iTween.MoveTo(GameObject.Find("machine2b"), iTween.Hash("x", 3.72f, "y", 2.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("p4" + ja).GetComponent<BoxCollider>().enabled = true;
            }
            // Advances even when countpiece3 is outside 1–16, as in stage 1.
            ja++;
        }
    }

    /// <summary>
    /// Presses of the on1 button: does nothing beyond the sound and a log unless both b and c are
    /// set, then places machine1b by the current piece count and enables the colliders of the next
    /// numbered pair of pieces for the current stage.
    /// </summary>
    public void machineon1btn()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        Debug.Log("bbbb");
        // b comes from switchoffbtn1 and c from switchoffbtn2; Start and beltmovement1 clear both,
        // so the two switches must be turned off again in each stage before this does anything.
        if (GameManager.Instance.b == true && GameManager.Instance.c == true)
        {
           
            Debug.Log("cccc");
            // The on1 button is enabled again here, so every gated press leaves it usable for the
            // next one.
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
            // Stage 1 reads countpiece, the "p3"/"p2" pieces and index i; stage 2 below reads
            // countpiece2 and index ia. Being separate ifs on the same counter, at most one runs
            // per press.
            if (GameManager.Instance.counter == 1)
            {
                Debug.Log("counter = 1");
                // countpiece from 1 to 16 selects y from 2.04 up to 2.96 at x -2.58. Example: i is
                // 1 and countpiece is 1, so machine1b moves to (-2.58, 2.04), the colliders on
                // "p31" and "p21" are enabled and i becomes 2.
                if (GameManager.Instance.countpiece == 1)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.04f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                    // Only the first piece moves the pointer, to (4.62, 1.46).
                    GameObject.Find("hand14").transform.localPosition = new Vector2(4.62f, 1.46f);
                }

                if (GameManager.Instance.countpiece == 2)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.08f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 3)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.17f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 4)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.25f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 5)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 6)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.36f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 7)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.41f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 8)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.47f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 9)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.57f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 10)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.64f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 11)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.67f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 12)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.69f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 13)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.76f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 14)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.82f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 15)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.84f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece == 16)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p3" + i).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p2" + i).GetComponent<BoxCollider>().enabled = true;
                }
                // Incremented even if countpiece is outside 1–16, in which case no piece was
                // enabled for this number.
                i++;

            }


            // Stage 2 uses the same heights per count as stage 1, but x varies per count between
            // -2.87 and -2.50.
            if (GameManager.Instance.counter == 2)
            {
                Debug.Log("counter = 2");
                if (GameManager.Instance.countpiece2 == 1)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.58f, "y", 2.04f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    // Pairs "p6" and "p5" share the suffix ia, so both pieces of a pair are made
                    // clickable by the same press.
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                    // As in stage 1, only the first piece of the stage moves the pointer.
                    GameObject.Find("hand14").transform.localPosition = new Vector2(4.62f, 1.46f);
                }

                if (GameManager.Instance.countpiece2 == 2)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.87f, "y", 2.08f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 3)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.62f, "y", 2.17f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 4)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.66f, "y", 2.25f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 5)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.70f, "y", 2.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 6)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.50f, "y", 2.36f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 7)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.50f, "y", 2.41f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 8)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.65f, "y", 2.47f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 9)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.59f, "y", 2.57f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 10)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.55f, "y", 2.64f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 11)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.70f, "y", 2.67f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 12)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.54f, "y", 2.69f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 13)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.66f, "y", 2.76f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 14)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.70f, "y", 2.82f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 15)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.59f, "y", 2.84f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                if (GameManager.Instance.countpiece2 == 16)
                {
                    iTween.MoveTo(GameObject.Find("machine1b"), iTween.Hash("x", -2.65f, "y", 2.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("p6" + ia).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("p5" + ia).GetComponent<BoxCollider>().enabled = true;
                }
                // Like i, ia advances once per gated stage-2 press whatever countpiece2 held.
                ia++;

            }
            

        }
        
    }
}
