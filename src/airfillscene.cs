/*
 * Runs a short sequence in which the player alternately runs a belt and presses a row of three
 * buttons. Each step rewrites a tk2dButton's ActionUp string to the name of the next handler in
 * this class and enables only the control that should be pressed next. GameManager.Instance.g2 is
 * shared state: Start sets it to 1 and the end of btn3off raises it by one. It chooses which
 * packets change sprite and which belt handler is wired next, while pack4 and pack5 record that
 * the first two buttons were pressed. One round runs belt handler, delay, stop1, btn1on to btn3on,
 * delay1, then btn1off to btn3off; when g2 reaches 4, stop1 plays the finish instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class airfillscene : MonoBehaviour {

	/// <summary>
	/// Objects spun while the belt runs; every belt handler and stop1 index entries 0 through 11,
	/// so the array needs at least 12 elements.
	/// </summary>
	public GameObject[] wheels;
	/// <summary>
	/// newsprite replaces packet sprites in delay1; onbutton is put on the three buttons when stop1
	/// arms them, and offbtn once delay1 has finished the fill.
	/// </summary>
	public Sprite newsprite, offbtn, onbutton;


	// Use this for initialization
	void Start () {
        // The hand starts beside the belt button bobbing between y -1.15 and -0.396; btn3off
        // restores exactly this position and tween at the end of each round.
        GameObject.Find("hand9").transform.localPosition = new Vector2(4.09F, -1.15F);
        iTween.MoveTo(GameObject.Find("hand9"), iTween.Hash("y", -0.396F, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Clears both button flags and starts the counter at 1, so the first fill in delay1
        // changes packets 1 to 3.
        GameManager.Instance.pack4 = false;
        GameManager.Instance.pack5 = false;
        GameManager.Instance.g2 = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();
        // Coroutines here are started by name string, so renaming hello, delay or delay1 breaks
        // these calls without a compile error.
        StartCoroutine("hello");
    }

    IEnumerator hello()
    {
        yield return new WaitForSeconds(1.0f);
        LoadingScene.SceneNumber = 9;
        // LoadScene completes on the following frame, so the interstitial call after it still runs
        // while this scene is loaded.
        SceneManager.LoadScene("LoadingScene");
        DorbeVan.ShowInterstitial();
    }

    /// <summary>
    /// First belt handler; the other three repeat it and differ only in belt2's target x, plus
    /// moving "next" in beltmovement2. Each one disables beltbtn so it can't fire twice during the
    /// run, and hides the hand. It starts endless ping-pong wheel rotations that only stop1 ends,
    /// then hands over to delay.
    /// </summary>
    public void beltmovement()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150.0F, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand9"));
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++) {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100.0F, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        // belt2's target x grows each round: 4.26 here, then 15.15, 23.09 and 31.25 in
        // beltmovement1 to 3. This is a one-shot tween that is not stopped by stop1.
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 4.26F, "y", 0.63F, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
    }
	
	/// <summary>
	/// Second-round handler, wired into beltbtn by btn3off while g2 is 1.
	/// </summary>
	public void beltmovement1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150.0F, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand9"));
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100.0F, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 15.15F, "y", 0.63F, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
    }

    public void beltmovement2()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150.0F, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand9"));
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100.0F, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 23.09F, "y", 0.63F, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Only this round slides "next" in, with bounce easing, so it appears during the third
        // fill round.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        StartCoroutine("delay");
    }

    /// <summary>
    /// Fourth-round handler, wired by btn3off while g2 is 3; the stop1 that follows sees g2 == 4
    /// and plays the finish.
    /// </summary>
    public void beltmovement3()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150.0F, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("hand9"));
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 12; i++)
        {
            iTween.RotateBy(wheels[i], iTween.Hash("z", 100.0F, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        GameObject.Find("machine").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 31.25F, "y", 0.63F, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("delay");
    }

    /// <summary>
    /// After 1.5 s this re-enables beltbtn with stop1 as its handler and shows the hand bobbing
    /// between y -0.1 and -1.0. Until then the belt handler has the button disabled, so the belt
    /// can't be stopped early.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";

        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand9").transform.localPosition  = new Vector2(4.09F, -0.1F);
        iTween.MoveTo(GameObject.Find("hand9"), iTween.Hash("y", -1.0F, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Ends the wheel loops, stops the machine sound and turns the lever back to z 0, then branches
    /// on g2 to finish or to arm the button row.
    /// </summary>
    public void stop1()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("hand9"));
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0.0F, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("machine").GetComponent<AudioSource>().Stop();
        for (int i = 0; i < 12; i++)
        {
            iTween.Stop(wheels[i]);
        }

        // g2 is 4 only after btn3off has run three times, which happens after the third fill; the
        // hand stays hidden and no button is re-armed.
        if (GameManager.Instance.g2 == 4) {
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
            GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("fab").GetComponent<AudioSource>().Play();
        }
        else {
            // Only onbtn1 is enabled; btn1on and btn2on enable onbtn2 and onbtn3 one at a time,
            // which forces left-to-right order. The hand is placed at (-1.9, 2.7) and turned to
            // -90, and the 0.01 s rotation is effectively instant.
            GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1on";
            GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite = onbutton;
            GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite = onbutton;
            GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite = onbutton;
            GameObject.Find("hand9").transform.localPosition = new Vector2(-1.9F, 2.7F);
            iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

    }
	
	/// <summary>
	/// Sets pack4, disables its own button and passes control to onbtn2 with btn2on as its handler.
	/// </summary>
	public void btn1on()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.pack4 = true;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("onbtn2").GetComponent<tk2dButton>().ActionUp = "btn2on";

        // The hand's x steps -1.9, 0.03, 2.04 to sit beside each of the three buttons in turn.
        GameObject.Find("hand9").transform.localPosition = new Vector2(0.03F, 2.7F);
        iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Sets pack5 and passes control to onbtn3 with btn3on as its handler.
    /// </summary>
    public void btn2on()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.pack5 = true;
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("onbtn3").GetComponent<tk2dButton>().ActionUp = "btn3on";

        GameObject.Find("hand9").transform.localPosition = new Vector2(2.04F, 2.7F);
        iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Starts the fill only when both flags are set. Reaching here through btn1on and btn2on sets
    /// both, but if either is false no coroutine starts and no button is re-enabled here.
    /// </summary>
    public void btn3on()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.pack4 && GameManager.Instance.pack5)
        {
            GameObject.Find("airsound").GetComponent<AudioSource>().Play();
            GameObject.Find("particle1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particle2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("particle3").GetComponent<ParticleSystem>().Play();
            StartCoroutine("delay1");
        }
    }

    /// <summary>
    /// After the fill the g2 value picks the packets: 1 gives packets 1–3, 2 gives 4–6, 3 gives
    /// 7–9, and any other value changes none. The row then switches to off sprites and onbtn1 is
    /// armed with btn1off.
    /// </summary>
    IEnumerator delay1()
    {
        // air filling runs for 5 sec before the packets change
        yield return new WaitForSeconds(5.0f);
        if (GameManager.Instance.g2 == 1) {
            // packet flag value 1. 
            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("packet1").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet2").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet3").GetComponent<SpriteRenderer>().sprite = newsprite;
        }
        if (GameManager.Instance.g2 == 2) {
            // packet flag value 2. 
            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("packet4").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet5").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet6").GetComponent<SpriteRenderer>().sprite = newsprite;
        }
        if (GameManager.Instance.g2 == 3) {
            // packet flag value 3. 
            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("packet7").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet8").GetComponent<SpriteRenderer>().sprite = newsprite;
            GameObject.Find("packet9").GetComponent<SpriteRenderer>().sprite = newsprite;
        }

        GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite = offbtn;
        GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite = offbtn;
        GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite = offbtn;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1off";
        // A further half second passes before the hand reappears beside onbtn1.
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hand9").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand9").transform.localPosition = new Vector2(-1.9F, 2.7F);
        iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Mirrors btn1on for switching off: clears pack4 and arms onbtn2 with btn2off.
    /// </summary>
    public void btn1off()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn1").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("onbtn2").GetComponent<tk2dButton>().ActionUp = "btn2off";

        GameObject.Find("hand9").transform.localPosition = new Vector2(0.037F, 2.7F);
        iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameManager.Instance.pack4 = false;
    }

    /// <summary>
    /// Clears pack5 and arms onbtn3 with btn3off.
    /// </summary>
    public void btn2off()
    {
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("onbtn2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().ActionUp = "btn3off";

        GameObject.Find("hand9").transform.localPosition = new Vector2(2.04F, 2.7F);
        iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", -90.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameManager.Instance.pack5 = false;
    }

    /// <summary>
    /// Ends the fill's sound and particles, re-enables beltbtn and wires it to the next belt
    /// handler by g2. It also puts the hand back on its belt-button bob with rotation reset to 0.
    /// Trace: g2 1 wires beltmovement1, 2 wires beltmovement2, 3 wires beltmovement3, and the
    /// increment at the end makes g2 2, 3, 4.
    /// </summary>
    public void btn3off()
    {
        GameObject.Find("amazing").GetComponent<AudioSource>().Play();
        GameObject.Find("airsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("particle2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("particle3").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("onbtn3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;

        Debug.Log("lala: " + GameManager.Instance.g2);

        if (GameManager.Instance.g2 == 1)
        {
            GameObject.Find("psound").GetComponent<AudioSource>().Play();        
            GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
            // With g2 at 1, the next belt press moves belt2 to x 15.15.
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement1";
            GameObject.Find("hand9").transform.localPosition = new Vector2(4.09F, -1.15F);
            iTween.MoveTo(GameObject.Find("hand9"), iTween.Hash("y", -0.396F, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", 0.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            
        }
        if (GameManager.Instance.g2 == 2)
        {
            GameObject.Find("psound").GetComponent<AudioSource>().Play();
            GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
         
            GameObject.Find("hand9").transform.localPosition = new Vector2(4.09F, -1.15F);
            iTween.MoveTo(GameObject.Find("hand9"), iTween.Hash("y", -0.396F, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", 0.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement2";
        }
        // With g2 at 3, the increment below makes it 4, the value stop1 tests after beltmovement3.
        if (GameManager.Instance.g2 == 3)
        {
            GameObject.Find("psound").GetComponent<AudioSource>().Play();       
            GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
     
            GameObject.Find("hand9").transform.localPosition = new Vector2(4.09F, -1.15F);
            iTween.MoveTo(GameObject.Find("hand9"), iTween.Hash("y", -0.396F, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.RotateTo(GameObject.Find("hand9"), iTween.Hash("z", 0.0F, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement3";
        }

        // adding flag every time to track of number packet.
        GameManager.Instance.g2++;
    }
}
