/*
 * Runs a three-round potato washing sequence. It guides the player by moving and showing a pointer
 * sprite named hand3, and by rewriting which method of this class the belt button beltbtn calls on
 * release. Each round goes belt run (beltmovement, secondround or thirdround), then delay, then
 * stop1, then presses on on1 and on that start the machines and set a GameManager flag. Update
 * watches those flags and fades that round's three dirt sprites until they are gone, then readies
 * the next step. Round one adds the shower-on and machine-arrival step; after the third wash,
 * machineshoweroff, stopnow and gotonext end the scene by loading LoadingScene. All progress is
 * kept in flags on GameManager.Instance, so the public methods only work in the order those flags
 * allow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class wash_potatoes : MonoBehaviour
{
    /// <summary>
    /// Wheel objects that spin during each belt run and are stopped in stop1 and s_now. Every loop
    /// over it reads indexes 0 to 11, so it must hold at least 12 entries or those loops throw
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] wheels;
    // Use this for initialization
    void Start()
    {
        // Places the hand at its start point and bobs it in local space between y -2.07 and -1.24,
        // looping until a later press stops it.
        GameObject.Find("hand3").transform.localPosition = new Vector2(4.09f, -2.07f);
        iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("y", -1.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Clears every round flag on GameManager.Instance, which this class treats as its shared
        // state. stop1 reads colrdec, colrdec1 and a2 all false as round one, and Update only
        // fades dirt while colrdec, a1 or a3 is set.
        GameManager.Instance.colrdec = false;
        GameManager.Instance.colrdec1 = false;
        GameManager.Instance.btn1 = false;
        GameManager.Instance.btn2 = false;
        GameManager.Instance.btn3 = false;
        GameManager.Instance.a1 = false;
        GameManager.Instance.a2 = false;
        GameManager.Instance.a3 = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Round one wash, started by washon. Each frame lowers the alpha of dirt1 to dirt3 by
        // 0.002 and resets RGB to white. The step is per frame, not per second: from an alpha of 1
        // it takes 500 frames, about 8.3 seconds at 60 fps and longer at lower frame rates.
        if (GameManager.Instance.colrdec == true)
        {
            GameObject.Find("dirt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt1").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt2").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt3").GetComponent<SpriteRenderer>().color.a - 0.002f);
            // The nested checks end the round only when all three sprites are at or below zero. A
            // sprite that gets there first keeps dropping below zero while the others catch up,
            // which is why the test is <= rather than equality.
            if (GameObject.Find("dirt1").GetComponent<SpriteRenderer>().color.a <= 0)
            {
                if (GameObject.Find("dirt2").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    if (GameObject.Find("dirt3").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        // Shows the hand over the belt button again, bobbing between y -1.1 and
                        // -1.84.
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand3").transform.localPosition = new Vector2(4.09f, -1.1f);
                        iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("y", -1.84f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                        // Stops the looping lid and drum tweens started in washon, then snaps both
                        // lids back to z 0 with a 0.01 second rotation, because stopping leaves
                        // them at whatever angle they had reached.
                        iTween.Stop(GameObject.Find("washingmachine1a"));
                        iTween.Stop(GameObject.Find("washingmachine1"));
                        iTween.Stop(GameObject.Find("washingmachine2a"));
                        iTween.Stop(GameObject.Find("washingmachine2"));
                        iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        GameObject.Find("rubs").GetComponent<AudioSource>().Stop();
                        GameObject.Find("bubbles").GetComponent<ParticleSystem>().Stop();
                        // Re-enables the belt button so that its release now runs secondround.
                        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "secondround";
                        // Clearing colrdec keeps this block from running again next frame;
                        // colrdec1 tells stop1 to wire the round two buttons.
                        GameManager.Instance.colrdec = false;
                        GameManager.Instance.colrdec1 = true;
                    }
                }
            }
        }
        // Round two wash, started by washon2: the same 0.002 per frame fade, applied to dirt4,
        // dirt5 and dirt6.
        if (GameManager.Instance.a1 == true)
        {
            GameObject.Find("dirt4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt4").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt5").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt6").GetComponent<SpriteRenderer>().color.a - 0.002f);
            if (GameObject.Find("dirt4").GetComponent<SpriteRenderer>().color.a <= 0)
            {
                if (GameObject.Find("dirt5").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    if (GameObject.Find("dirt6").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("hand3").transform.localPosition = new Vector2(4.09f, -1.1f);
                        iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("y", -1.84f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                        iTween.Stop(GameObject.Find("washingmachine1a"));
                        iTween.Stop(GameObject.Find("washingmachine1"));
                        iTween.Stop(GameObject.Find("washingmachine2a"));
                        iTween.Stop(GameObject.Find("washingmachine2"));
                        iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        GameObject.Find("rubs").GetComponent<AudioSource>().Stop();
                        GameObject.Find("bubbles").GetComponent<ParticleSystem>().Stop();

                        // Slides the next object to local x 3.72 with a bouncing ease, and the
                        // belt's next release is set to thirdround.
                        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
                        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "thirdround";

                        // Clearing a1 ends this fade; setting a2 makes stop1 wire washon3 and
                        // washon3a for the third round.
                        GameManager.Instance.a1 = false;
                        GameManager.Instance.a2 = true;
                    }
                }
            }
        }
        // Round three wash, started by washon3, fading dirt7 to dirt9. Unlike the first two rounds
        // it does not re-arm the belt button; it sends the hand to the shower off button and
        // starts that button pulsing.
        if (GameManager.Instance.a3 == true)
        {
            GameObject.Find("dirt7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt7").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt8").GetComponent<SpriteRenderer>().color.a - 0.002f);
            GameObject.Find("dirt9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirt9").GetComponent<SpriteRenderer>().color.a - 0.002f);
            if (GameObject.Find("dirt7").GetComponent<SpriteRenderer>().color.a <= 0)
            {
                if (GameObject.Find("dirt8").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    if (GameObject.Find("dirt9").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        iTween.Stop(GameObject.Find("washingmachine1a"));
                        iTween.Stop(GameObject.Find("washingmachine1"));
                        iTween.Stop(GameObject.Find("washingmachine2a"));
                        iTween.Stop(GameObject.Find("washingmachine2"));
                        iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
                        GameObject.Find("rubs").GetComponent<AudioSource>().Stop();
                        GameObject.Find("bubbles").GetComponent<ParticleSystem>().Stop();
                        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));

                        // Points the hand at offbtn, which is enabled and pulses between scale 1
                        // and 1.3 until machineshoweroff sets it back to 1. The machine also moves
                        // to local x -1.47.
                        GameObject.Find("hand3").transform.localPosition = new Vector2(-0.59f, 3.03f);
                        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
                        GameManager.Instance.a3 = false;
                        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = true;
                        iTween.ScaleTo(GameObject.Find("offbtn"), iTween.Hash("x", 1.3f, "y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
                        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -1.47f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    }
                }
            }
        }
    }
    /// <summary>
    /// Belt run for round three. It matches beltmovement except that belt2 goes to x 19.5. The four
    /// belt2 targets step from 3.12 to 11.5, then 19.5, then 29.5 in stopnow, so each run carries
    /// it further along.
    /// </summary>
    public void thirdround()
    {

        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        // Tilts the button to z 150 over 0.2 seconds as a pressed look; stop1 turns it back to 0.
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Halts the hand's bobbing tween before hiding it; delay later gives the hand a new
        // position and tween.
        iTween.Stop(GameObject.Find("hand3"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        // Swings each of the first 12 wheels by 100 degrees over 2 seconds, back and forth, until
        // stop1 stops them.
        for (int a = 0; a < 12; a++)
        {
            iTween.RotateBy(wheels[a], iTween.Hash("z", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 19.5f, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Started by name. One second later, delay re-enables the belt button as stop1, while
        // belt2's 2.5 second move carries on; stop1 stops the wheels but not belt2.
        StartCoroutine("delay");
    }
    /// <summary>
    /// Belt run for round two, reached from the end of the first wash in Update. It matches
    /// thirdround except that belt2 goes to x 11.5.
    /// </summary>
    public void secondround()
    {

        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand3"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        for (int a = 0; a < 12; a++)
        {
            iTween.RotateBy(wheels[a], iTween.Hash("z", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 11.5f, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
    }
    /// <summary>
    /// Shower step of round one, for onbtn after stop1 enables it. It hides the hand and disables
    /// onbtn so the step fires once, starts the shower particles and sound, and sets the machine
    /// swinging toward local x 1.23. A second later, machinecome brings the washing machines in.
    /// </summary>
    public void machineshoweron()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("showersound").GetComponent<AudioSource>().Play();
        GameObject.Find("shower").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 1.23f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine("machinecome");
    }
    /// <summary>
    /// Ends the shower after the third wash. It returns offbtn to scale 1 and disables it,
    /// re-enables onbtn, and stops the shower sound and particles. It also re-arms beltbtn so its
    /// release runs stopnow, with the hand bobbing over it between y -1.78 and -1.19.
    /// </summary>
    public void machineshoweroff()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("offbtn"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("shower").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stopnow";
        GameObject.Find("hand3").transform.localPosition = new Vector2(4.09f, -1.78f);
        iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("y", -1.19f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Final belt run. It matches beltmovement except that belt2 goes to x 29.5 and s_now follows
    /// instead of delay, so the belt button is not re-armed and no further stop1 follows.
    /// </summary>
    public void stopnow()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand3"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        for (int a = 0; a < 12; a++)
        {
            iTween.RotateBy(wheels[a], iTween.Hash("z", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 29.5f, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("s_now");
    }
    /// <summary>
    /// After one second, stops the machine sound and all 12 wheel tweens, then plays the hit, fire
    /// and star3 particle effects. belt2's 2.5 second move is left to finish on its own.
    /// </summary>
    IEnumerator s_now()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        for (int a = 0; a < 12; a++)
        {
            iTween.Stop(wheels[a]);
        }
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
        GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Round one belt run. It plays the button and machine sounds and disables beltbtn until delay
    /// re-enables it. It then spins the wheels and moves belt2 to x 3.12 over 2.5 seconds, the
    /// first and shortest of the four belt2 targets in this class.
    /// </summary>
    public void beltmovement()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand3"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
        for (int a = 0; a < 12; a++)
        {
            iTween.RotateBy(wheels[a], iTween.Hash("z", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 3.12f, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
    }
    /// <summary>
    /// Shared by all three rounds. One second after a belt run starts, it re-enables beltbtn with
    /// stop1 as its release action and bobs the hand over the button between y -1.2 and -1.84.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand3").transform.localPosition = new Vector2(4.09f, -1.2f);
        iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("y", -1.84f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Stops a belt run: plays the splash particles and sound, silences the machine, disables
    /// beltbtn, turns it back to z 0 and stops every wheel. The hand is shown first, then the flag
    /// checks below decide where it goes and which buttons come alive. At most one of those
    /// branches runs per call, because this class never has colrdec1 and a2 set at the same time.
    /// </summary>
    public void stop1()
    {
        GameObject.Find("psound").GetComponent<AudioSource>().Play();
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("hand3"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        for (int a = 0; a < 12; a++)
        {
            iTween.Stop(wheels[a]);
        }
        // Only in round one are colrdec, colrdec1 and a2 all false, so only then does this enable
        // the shower button and point the hand at it.
        if (GameManager.Instance.colrdec == false && GameManager.Instance.colrdec1 == false && GameManager.Instance.a2 == false)
        {
            GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("hand3").transform.localPosition = new Vector2(-1.6f, 3.1f);
        }
        // Round two: both wash buttons are re-pointed at washon2 and washon2a. colrdec1 is then
        // cleared so this branch runs only once.
        if (GameManager.Instance.colrdec1 == true)
        {
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("on").GetComponent<tk2dButton>().ActionUp = "washon2";
            GameObject.Find("on1").GetComponent<tk2dButton>().ActionUp = "washon2a";
            GameManager.Instance.colrdec1 = false;
            GameObject.Find("hand3").transform.localPosition = new Vector2(2.6f, 1.72f);
        }
        // Round three: the same wiring, using washon3 and washon3a and clearing a2.
        if (GameManager.Instance.a2 == true)
        {
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("on").GetComponent<tk2dButton>().ActionUp = "washon3";
            GameObject.Find("on1").GetComponent<tk2dButton>().ActionUp = "washon3a";
            GameManager.Instance.a2 = false;
            GameObject.Find("hand3").transform.localPosition = new Vector2(2.6f, 1.72f);
        }
    }
    /// <summary>
    /// Started by machineshoweron. After a second it plays the arrival sound, slides
    /// washingmachine1b to local x -3.64 and washingmachine2b to 3.56, and shows the hand at (2.6,
    /// 1.78).
    /// </summary>
    IEnumerator machinecome()
    {
        yield return new WaitForSeconds(1f);
        Debug.Log("come");
        GameObject.Find("machinecomes").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("washingmachine1b"), iTween.Hash("x", -3.64f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("washingmachine2b"), iTween.Hash("x", 3.56f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand3").transform.localPosition = new Vector2(2.6f, 1.78f);
    }
    /// <summary>
    /// Round one press on the on button. It stops pp and plays the click on every press, but starts
    /// the machines only once btn1 is set by washon1. Pressed before that, it does nothing more and
    /// on stays enabled.
    /// </summary>
    public void washon()
    {
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        if (GameManager.Instance.btn1 == true)
        {
            Debug.Log("btn1");
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            // Both lids swing toward z 100 and back each second, while the drums turn by 100
            // degrees over four seconds and back. Update stops all four and resets the lids when
            // the dirt is gone.
            iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine1"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine2"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("rubs").GetComponent<AudioSource>().Play();
            // Setting colrdec starts the dirt1 to dirt3 fade in Update on the next frame.
            GameManager.Instance.colrdec = true;
        }
    }
    /// <summary>
    /// Round two version of washon, gated on btn2 from washon2a. It also disables on1 and sets a1,
    /// which starts the dirt4 to dirt6 fade.
    /// </summary>
    public void washon2()
    {
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        if (GameManager.Instance.btn2 == true)
        {
            Debug.Log("btn2");
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
            iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine1"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine2"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("rubs").GetComponent<AudioSource>().Play();
            GameManager.Instance.a1 = true;
        }
    }
    /// <summary>
    /// Round three version of washon, gated on btn3 from washon3a. It sets a3, which starts the
    /// dirt7 to dirt9 fade.
    /// </summary>
    public void washon3()
    {
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        if (GameManager.Instance.btn3 == true)
        {
            Debug.Log("btn3");
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
            iTween.RotateTo(GameObject.Find("washingmachine1a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine1"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("washingmachine2a"), iTween.Hash("z", 100f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateBy(GameObject.Find("washingmachine2"), iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("rubs").GetComponent<AudioSource>().Play();
            GameManager.Instance.a3 = true;
        }
    }
    /// <summary>
    /// The on1 press of round one: disables on1, sets btn1 so that washon will start the machines,
    /// and shows the hand at (-2, 1.89).
    /// </summary>
    public void washon1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.btn1 = true;
        GameObject.Find("hand3").transform.localPosition = new Vector2(-2f, 1.89f);
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Round two counterpart of washon1, wired to on1 by stop1; it sets btn2, which washon2 checks.
    /// </summary>
    public void washon2a()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.btn2 = true;
        GameObject.Find("hand3").transform.localPosition = new Vector2(-2f, 1.89f);
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Round three counterpart of washon1, wired to on1 by stop1; it sets btn3, which washon3
    /// checks.
    /// </summary>
    public void washon3a()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.btn3 = true;
        GameObject.Find("hand3").transform.localPosition = new Vector2(-2f, 1.89f);
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Plays the Hit_03 particles and bsound, then starts hello, which leaves the scene a second
    /// later.
    /// </summary>
    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();
        StartCoroutine("hello");
    }
    /// <summary>
    /// Sets the static LoadingScene.SceneNumber to 3 before loading LoadingScene, so the value is
    /// already set when that scene starts; it then calls DorbeVan.ShowInterstitial.
    /// </summary>
    IEnumerator hello()
    {
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 3;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        DorbeVan.ShowInterstitial();
    }
}
