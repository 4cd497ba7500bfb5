/*
 * Runs a scene in which a belt, wheels, lights and three potato sprites are driven by button
 * handlers, all objects being looked up by name with GameObject.Find on every call. Control passes
 * between handlers in two ways: iTween MoveTo calls name stop1 or stop2 as their OnComplete
 * callback, and stop1, stop2, switchoffbtn and the machineoffbtn handlers rewrite beltbtn's
 * ActionUp string so that its next press reaches a different method. machineonbtn draws rawCount
 * and slot at random and starts turnlight, which reads them two seconds later to mark one or two
 * potatoes raw. Progress through the belt runs is kept in GameManager.Instance.count1, which Start
 * resets and switchoffbtn reads and increments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every handler here works only through scene object names such as hand1, beltbtn, belt2 and
/// potato1 to potato3, so renaming a scene object breaks each call that looks it up.
/// </summary>
public class scan_work : MonoBehaviour
{
    /// <summary>
    /// Each spin and stop loop indexes entries 0 through 11, so this array must hold at least
    /// twelve wheels.
    /// </summary>
    public GameObject[] wheels;

    /// <summary>
    /// Assigned by turnlight to each light standing over a potato it marks raw; machineoffbtn and
    /// machineoffbtn1 later put green back.
    /// </summary>
    public Sprite red;

    /// <summary>
    /// Sprite turnlight gives to the potatoes it marks; machineoffbtn and machineoffbtn1 replace it
    /// with notraw on all three.
    /// </summary>
    public Sprite raw;

    /// <summary>
    /// Restored onto light1, light2 and light3 by machineoffbtn and machineoffbtn1, undoing any red
    /// set by turnlight.
    /// </summary>
    public Sprite green;

    public Sprite notraw;

    /// <summary>
    /// Start sets the sorting layer of entries 0 to 2 only, so the array needs at least three
    /// trails.
    /// </summary>
    public TrailRenderer[] trail;

    /// <summary>
    /// Set to 1 or 2 in machineonbtn and read by turnlight after its two-second wait; it stays as
    /// drawn until the next machineonbtn call.
    /// </summary>
    private int rawCount;

    /// <summary>
    /// Set to 1, 2 or 3 in machineonbtn; turnlight combines it with rawCount to choose one of six
    /// outcomes.
    /// </summary>
    private int slot;

    /// <summary>
    /// Shared loop counter for the wheel loops in several handlers; after any of them it is left at
    /// 12.
    /// </summary>
    private int i;

    /// <summary>
    /// Shows the banner, resets both shared counters and starts the pointing hand bouncing over
    /// beltbtn.
    /// </summary>
    private void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        // count1 steers switchoffbtn; starting it at 0 means the first switchoffbtn call matches
        // none of its branches and leaves onbtn active.
        GameManager.Instance.count = 0;
        GameManager.Instance.count1 = 0;
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.67f);
        // The hand loops between y -1.67 and -0.83 with pingPong until a handler calls iTween.Stop
        // on it.
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.83f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Puts the first three trails on the bg layer at order 6 so they draw in that layer's
        // order.
        for (int index = 0; index < 3; index++)
        {
            trail[index].sortingLayerName = "bg";
            trail[index].sortingOrder = 6;
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// First belt run: shows the dirt, spins the wheels and slides belt2 to local x 2.69 over 2.5
    /// seconds, with stop1 taking over on arrival.
    /// </summary>
    public void switchonbtn()
    {
        Debug.Log("switchon");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        // Disabling onbtn here, and beltbtn below, keeps either from being pressed again while the
        // belt tween is still running.
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = true;
        // Turns the belt switch to z 150; switchoffbtn turns it back to 0.
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        // The hand's pingPong tween is stopped before the sprite is hidden so it doesn't keep
        // looping while invisible.
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        // The pingPong loop keeps each wheel swinging until switchoffbtn stops the tween for all
        // twelve.
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        // beltbtn stays disabled until stop1 re-enables it after the belt has arrived.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        // x is an absolute local target, not an offset, so a repeat call sends belt2 to the same
        // place; stop1 is found by its string name and runs on this object.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 2.69, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop1", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Variant of switchonbtn reached through beltbtn after switchoffbtn sees count1 == 1; it also
    /// reveals the potatoes, hides offbtn and ends at x 16.9 with stop2.
    /// </summary>
    public void switchonbtn1()
    {
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        Debug.Log("switchon1");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = true;
        // offbtn is hidden, set to sorting order 3 and disabled, so it can't be pressed during
        // this run.
        GameObject.Find("offbtn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 3;
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("potato1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        // Same 2.5-second move as the first run but to x 16.9, and stop2 replaces stop1, giving
        // the longer wait and the extra sound.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 16.9, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop2", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Variant reached after switchoffbtn sees count1 == 3; it matches switchonbtn1 except that it
    /// leaves offbtn alone and sends the belt to x 34.85.
    /// </summary>
    public void switchonbtn2()
    {
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        Debug.Log("switchon2");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dirt3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 34.85, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop2", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Runs when belt2 arrives after switchonbtn, movebelt or movebelt1; it plays the arrival
    /// effects, waits one second and then points the hand back at beltbtn.
    /// </summary>
    private IEnumerator stop1()
    {
        Debug.Log("stop1");
        GameObject.Find("psound").GetComponent<AudioSource>().Play();
        GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp3").GetComponent<ParticleSystem>().Play();
        // Keeps onbtn disabled on arrival, since beltbtn, not onbtn, gets the next press.
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        // The hand reappears only after this one-second pause, leaving time for the particle
        // bursts.
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.62f);
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.84f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // ActionUp is changed to the name of the next handler before the button is enabled, so the
        // first press after arrival reaches switchoffbtn and not the handler that started the run.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "switchoffbtn";
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Arrival handler for switchonbtn1, switchonbtn2 and switchonbtn3; it matches stop1 but waits
    /// two seconds and plays the amazing sound before re-arming beltbtn.
    /// </summary>
    private IEnumerator stop2()
    {
        GameObject.Find("psound").GetComponent<AudioSource>().Play();
        GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp3").GetComponent<ParticleSystem>().Play();
        Debug.Log("stop2");
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(2f);
        GameObject.Find("amazing").GetComponent<AudioSource>().Play();
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.62f);
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.84f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "switchoffbtn";
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Ends a belt run: stops the machine sound and the wheels, returns the switch to z 0, then
    /// uses count1 to choose what the player presses next.
    /// </summary>
    public void switchoffbtn()
    {
        Debug.Log("switchoff");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        // beltbtn is disabled before anything else so a second press can't start this handler
        // again while the switch is turning back.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        // Ends the pingPong rotation each switch-on handler started on all twelve wheels.
        for (int index = 0; index < 12; index++)
        {
            iTween.Stop(wheels[index]);
        }

        // Default outcome: onbtn is enabled and the hand points at (-3.84, 2.91). Each branch
        // below overrides this and hands the next press to beltbtn.
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").transform.localPosition = new Vector2(-3.84f, 2.91f);
        GameObject.Find("amazing").GetComponent<AudioSource>().Play();
        // count1 is tested before the increment at the end, so calls alternate: values 0, 2 and 4
        // match no branch and keep the default, while 1, 3 and 5 route the next beltbtn press to
        // switchonbtn1, switchonbtn2 and switchonbtn3.
        if (GameManager.Instance.count1 == 1)
        {
            Debug.Log("count1=1");
            GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "switchonbtn1";
            GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.67f);
            iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.83f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            // Moves the three potatoes back to fixed local positions, about two units apart on x,
            // and shows them again for the next run.
            GameObject.Find("potato1").transform.localPosition = new Vector2(-15.68f, 0.28f);
            GameObject.Find("potato2").transform.localPosition = new Vector2(-17.53f, 0.28f);
            GameObject.Find("potato3").transform.localPosition = new Vector2(-19.5f, 0.28f);
            GameObject.Find("potato1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Third round: same setup as count1 == 1, but with potatoes further left and ActionUp set
        // to switchonbtn2.
        if (GameManager.Instance.count1 == 3)
        {
            Debug.Log("count1: 3");
            GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("potato1").transform.localPosition = new Vector2(-33.5f, 0.28f);
            GameObject.Find("potato2").transform.localPosition = new Vector2(-35.45f, 0.28f);
            GameObject.Find("potato3").transform.localPosition = new Vector2(-37.16f, 0.28f);
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "switchonbtn2";
            GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.67f);
            iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.83f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("potato1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Fifth round routes to switchonbtn3. The potato sprites are not re-enabled here because
        // switchonbtn3 enables them when it runs.
        if (GameManager.Instance.count1 == 5)
        {
            Debug.Log("count1  =4");
            GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.67f);
            iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.83f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "switchonbtn3";
            GameObject.Find("potato1").transform.localPosition = new Vector2(-31.33f, 0.28f);
            GameObject.Find("potato2").transform.localPosition = new Vector2(-33.3f, 0.28f);
            GameObject.Find("potato3").transform.localPosition = new Vector2(-35.37f, 0.28f);
        }

        // Incremented after all three tests, so no call can match two branches in the same pass.
        GameManager.Instance.count1++;
    }

    /// <summary>
    /// Run reached after switchoffbtn sees count1 == 5; unlike the other switch-on handlers it
    /// neither disables onbtn nor shows dirt, and it ends at x 32.632 with stop2.
    /// </summary>
    public void switchonbtn3()
    {
        Debug.Log("switchoff3");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("potato1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("potato3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 32.632, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop2", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Starts a scan: lights sweep, a random outcome is drawn and turnlight finishes it two seconds
    /// later. count is incremented but not read anywhere in this class.
    /// </summary>
    public void machineonbtn()
    {
        Debug.Log("switchomachineon");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("lights").GetComponent<SpriteRenderer>().enabled = true;
        // The lights loop to x -3 and back until turnlight stops the tween.
        iTween.MoveTo(GameObject.Find("lights"), iTween.Hash("x", -3, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Random.Range with int arguments excludes the upper bound, so rawCount is 1 or 2 and slot
        // is 1, 2 or 3. That gives six outcomes, and turnlight has a branch for each one.
        rawCount = UnityEngine.Random.Range(1, 3);
        slot = UnityEngine.Random.Range(1, 4);
        GameObject.Find("laser").GetComponent<AudioSource>().Play();
        // The coroutine is started by its string name, so renaming turnlight breaks this call
        // without any compile error.
        StartCoroutine("turnlight");
        GameManager.Instance.count++;
    }

    /// <summary>
    /// Finishes the scan begun in machineonbtn: after two seconds it stops the lights and marks
    /// potatoes raw according to rawCount and slot.
    /// </summary>
    private IEnumerator turnlight()
    {
        Debug.Log("light");
        // onbtn is disabled again at the start of the coroutine, so it can't be pressed during the
        // two-second wait.
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        // The wait lets the light sweep and the laser sound run before the result is shown;
        // rawCount and slot are read only after it.
        yield return new WaitForSeconds(2f);
        GameObject.Find("lights").GetComponent<SpriteRenderer>().enabled = false;
        iTween.Stop(GameObject.Find("lights"));
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        // When rawCount is 1, exactly one potato is raw, and slot picks which one. When rawCount is
        // 2, two potatoes are raw, and slot picks the one that stays clean (slot=1 leaves potato1
        // clean, slot=2 leaves potato2, slot=3 leaves potato3). Each light turned red sits in the
        // same place as its raw potato.
        if (rawCount == 1 && slot == 1)
        {
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            // The red sprite is assigned before the renderer is enabled, so the light is never
            // drawn with its previous sprite; lights not set to red keep whatever sprite they had.
            GameObject.Find("light1").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato1").GetComponent<SpriteRenderer>().sprite = raw;
            // Only the potatoes marked raw are given a Drag1 component and an enabled BoxCollider,
            // while the others lose Drag1 and their collider is disabled. A potato marked raw on
            // several scans gets AddComponent once per scan.
            GameObject.Find("potato1").AddComponent<Drag1>();
            Destroy(GameObject.Find("potato2").GetComponent<Drag1>());
            Destroy(GameObject.Find("potato3").GetComponent<Drag1>());
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = false;
            // The marked potato pulses between its scale and 1.2 with pingPong, and this tween is
            // not stopped anywhere in this class.
            iTween.ScaleTo(GameObject.Find("potato1"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (rawCount == 1 && slot == 2)
        {
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato2").AddComponent<Drag1>();
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato2").GetComponent<SpriteRenderer>().sprite = raw;
            Destroy(GameObject.Find("potato1").GetComponent<Drag1>());
            Destroy(GameObject.Find("potato3").GetComponent<Drag1>());
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("potato2"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (rawCount == 1 && slot == 3)
        {
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato3").AddComponent<Drag1>();
            GameObject.Find("potato3").GetComponent<SpriteRenderer>().sprite = raw;
            Destroy(GameObject.Find("potato2").GetComponent<Drag1>());
            Destroy(GameObject.Find("potato1").GetComponent<Drag1>());
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("potato3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (rawCount == 2 && slot == 1)
        {
            // Two-raw case with slot 1: potato1 stays clean, while potato2 and potato3, together
            // with light2 and light3, are marked, each getting a Drag1, a collider and a pulse.
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            GameObject.Find("light2").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("potato2").AddComponent<Drag1>();
            GameObject.Find("potato3").AddComponent<Drag1>();
            Destroy(GameObject.Find("potato1").GetComponent<Drag1>());
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato2").GetComponent<SpriteRenderer>().sprite = raw;
            GameObject.Find("potato3").GetComponent<SpriteRenderer>().sprite = raw;
            iTween.ScaleTo(GameObject.Find("potato2"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("potato3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (rawCount == 2 && slot == 2)
        {
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            GameObject.Find("light1").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato1").AddComponent<Drag1>();
            GameObject.Find("potato3").AddComponent<Drag1>();
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = true;
            Destroy(GameObject.Find("potato2").GetComponent<Drag1>());
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato1").GetComponent<SpriteRenderer>().sprite = raw;
            GameObject.Find("potato3").GetComponent<SpriteRenderer>().sprite = raw;
            iTween.ScaleTo(GameObject.Find("potato1"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("potato3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (rawCount == 2 && slot == 3)
        {
            GameObject.Find("laser").GetComponent<AudioSource>().Stop();
            GameObject.Find("light2").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light1").GetComponent<SpriteRenderer>().sprite = red;
            GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("potato1").AddComponent<Drag1>();
            GameObject.Find("potato2").AddComponent<Drag1>();
            GameObject.Find("potato1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("potato2").GetComponent<BoxCollider>().enabled = true;
            Destroy(GameObject.Find("potato3").GetComponent<Drag1>());
            GameObject.Find("potato3").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("potato1").GetComponent<SpriteRenderer>().sprite = raw;
            GameObject.Find("potato2").GetComponent<SpriteRenderer>().sprite = raw;
            iTween.ScaleTo(GameObject.Find("potato1"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("potato2"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
    }

    /// <summary>
    /// Belt run reached from beltbtn after machineoffbtn: it disables both machine buttons, spins
    /// the wheels and moves belt2 to x 10.39, with stop1 re-arming beltbtn for switchoffbtn.
    /// </summary>
    public void movebelt()
    {
        Debug.Log("movebelt");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        // Same switch rotation and hand stop as the switch-on handlers, so switchoffbtn can undo
        // them the same way.
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        // Unlike the switch-on handlers, this run leaves beltbtn enabled while the tween plays.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 10.39, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop1", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Matches movebelt, but it is reached after machineoffbtn1 and sends belt2 to x 25.2.
    /// </summary>
    public void movebelt1()
    {
        Debug.Log("movebelt1");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand1"));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        for (i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 25.2, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "stop1", "OnCompleteTarget", gameObject));
    }

    /// <summary>
    /// Ends a scan: hides the lights, resets every light to green and every potato to notraw, and
    /// routes the next beltbtn press to movebelt.
    /// </summary>
    public void machineoffbtn()
    {
        Debug.Log("machineoffbtn");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        // The lights are hidden first and their sprites then reset, so red never shows during the
        // reset; the next scan enables them again.
        GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("light1").GetComponent<SpriteRenderer>().sprite = green;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().sprite = green;
        GameObject.Find("light3").GetComponent<SpriteRenderer>().sprite = green;
        // Puts the notraw sprite back on all three potatoes, whatever turnlight marked; Drag1
        // components and colliders are left as turnlight set them.
        GameObject.Find("potato1").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("potato2").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("potato3").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 3;
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.15f);
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        // ActionUp is set to movebelt, so the hand placed below points at beltbtn as the next
        // control.
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "movebelt";
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.15f);
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Matches machineoffbtn but routes beltbtn to movebelt1, and also bounces the next object in
    /// to local x 3.72 and plays the amazing sound.
    /// </summary>
    public void machineoffbtn1()
    {
        Debug.Log("machineoffbtn1");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("light1").GetComponent<SpriteRenderer>().sprite = green;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().sprite = green;
        GameObject.Find("light3").GetComponent<SpriteRenderer>().sprite = green;
        GameObject.Find("potato1").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("potato2").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("potato3").GetComponent<SpriteRenderer>().sprite = notraw;
        GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder = 3;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "movebelt1";
        GameObject.Find("hand1").transform.localPosition = new Vector2(4.09f, -1.15f);
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // easeInOutBounce makes next bounce as it arrives; the move runs once, with no loop type.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        GameObject.Find("amazing").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Final stop: hides the lights and hand and sends belt2 to x 43.1 with no OnComplete, so no
    /// handler re-arms beltbtn or onbtn afterwards.
    /// </summary>
    public void machineoffbtn2()
    {
        Debug.Log("machineoffbtn");
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("light1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("light3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        // Without an OnComplete callback this last belt move triggers neither stop1 nor stop2.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 43.1, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        // The star3, hit and fire particles and the fab sound all start at once, together with the
        // final belt move.
        GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fab").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Plays a particle burst and a sound, then starts hello by name, which changes scene one
    /// second later.
    /// </summary>
    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();
        StartCoroutine("hello");
    }

    /// <summary>
    /// The one-second wait lets the Hit_03 burst and bsound play before the scene is replaced.
    /// </summary>
    private IEnumerator hello()
    {
        yield return new WaitForSeconds(1f);
        // SceneNumber is set before LoadScene is called, so its value is already in place when the
        // LoadingScene switch begins.
        LoadingScene.SceneNumber = 2;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
