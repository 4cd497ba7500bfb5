/*
 * Runs one Unity scene as a fixed chain of tap-driven steps: pour oil, switch on the stove, run
 * the belt, add salt, black pepper, red pepper and cheese, toss and cook the chips, switch off,
 * then leave. Each step plays sounds and particles on objects found by name and hides hand18 while
 * it runs. It then re-enables a tk2dButton and sets its ActionUp to the name of the next
 * coroutine, so the step order lives in those strings. The handle, on, beltbtn, onchili and panon
 * buttons are reused across steps this way.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;



public class frying : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		// The banner is requested once per scene start and is left showing through every later
		// step.
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.bottom);
		// Pulses the handle between its current scale and 1.2 with no end, marking it as the first
		// thing to tap; pour_oil later scales it back to 1.
		iTween.ScaleTo(GameObject.Find("handle"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype", "linear", "looptype", "pingPong"));
		// Resets the shared GameManager counter each time this scene starts, so no value carries
		// over from an earlier run.
		GameManager.Instance.counter2 = 0;
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}

	/// <summary>
	/// Reached after offstove slides the next object into view; it is the exit point of the whole
	/// sequence.
	/// </summary>
	public void gotonext()
	{
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("bsound").GetComponent<AudioSource>().Play();
		// Starting the coroutine by its string name means StopCoroutine("hello") could cancel it
		// during the one-second wait.
		StartCoroutine("hello");
	}

	IEnumerator hello()
	{
		// The one-second wait gives the Hit_03 burst and bsound time to play before the scene is
		// torn down.
		yield return new WaitForSeconds(1f);
		// The loading scene reads this static before it loads anything, so it must be set before
		// LoadScene is called.
		LoadingScene.SceneNumber = 6;
		SceneManager.LoadScene("LoadingScene");
		// LoadScene by name only takes effect at the end of the frame, so this line still runs in
		// the current scene.
		TeldetixAli.ShowInterstitial();

		
	}

	/// <summary>
	/// Final cooking step, run by the on button after panoff sets its ActionUp to "offstove"; it
	/// undoes what switchonstove started by stopping firebolt, firesound, boiling and steam.
	/// </summary>
	public void offstove()
	{

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("firebolt").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("firesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("boiling").GetComponent<AudioSource>().Stop();
		// Disabling on here keeps a second tap from running offstove again once the next button is
		// on its way.
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
		// Slides next to local x 3.72 with a bouncing ease over one second; gotonext is reached
		// through it.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.72f, "time", 1f, "islocal", true, "easetype", "easeInOutBounce"));
		GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
		GameObject.Find("steam").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
	}



	/// <summary>
	/// First step, run from the handle pulsing since Start. The handle is disabled for the
	/// one-second pour so a repeat tap cannot start a second copy, then re-armed with "oilfinish".
	/// </summary>
	IEnumerator pour_oil()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("oildrop").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("pour").GetComponent<AudioSource>().Play();
		// Brings the handle back to scale 1, ending the look of the 1.2 pulse while the pour
		// plays.
		iTween.ScaleTo(GameObject.Find("handle"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", "linear"));
		yield return new WaitForSeconds(1f);
		// The oil sprite grows to full size over two seconds, which runs on past the point where
		// the handle is re-enabled.
		iTween.ScaleTo(GameObject.Find("oil"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", "linear"));
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
		// From here the same handle runs oilfinish instead of pour_oil.
		GameObject.Find("handle").GetComponent<tk2dButton>().ActionUp = "oilfinish";
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
	}


	/// <summary>
	/// Stops the pour effects, then after one second raises the machine and arms the on button. The
	/// on button must start switchonstove on its first tap, since this step leaves its ActionUp
	/// unchanged.
	/// </summary>
	IEnumerator oilfinish()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("oildrop").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("pour").GetComponent<AudioSource>().Stop();
		// Boiling keeps looping until offstove stops it at the end of the sequence.
		GameObject.Find("boiling").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		// Moves the machine up to local y 6.9, out of the way of the stove.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y", 6.9f, "time", 1f, "islocal", true, "easetype", "linear"));
		// Places hand18 next to the on button; panoff uses the same local spot when it re-arms on.
		GameObject.Find("hand18").transform.localPosition = new Vector2(2.1f, -2.6f);
		// Pulses on between its scale and 1.2 until switchonstove scales it back to 1.
		iTween.ScaleTo(GameObject.Find("on"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype", "linear", "looptype", "pingPong"));
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
	}


	/// <summary>
	/// Lights the stove: the needle turns to -90 at once while the flame starts, and after half a
	/// second the fire sound, bubbles and steam follow. It ends by enabling beltbtn, the trigger
	/// for beltmovement.
	/// </summary>
	IEnumerator switchonstove()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		iTween.ScaleTo(GameObject.Find("on"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", "linear"));
		// The needle rotation is local, so it is measured against the needle's parent and not the
		// world.
		iTween.RotateTo(GameObject.Find("needle"), iTween.Hash("z", -90f, "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("firebolt").GetComponent<ParticleSystem>().Play();
		// Half a second separates the firebolt burst from the steady fire effects.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("firesound").GetComponent<AudioSource>().Play();
		GameObject.Find("bubbles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("steam").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand18").transform.localPosition = new Vector2(-0.7f, -0.8f);
		// hand18 is placed at y -0.8 and loops to -0.2 and back, bobbing over beltbtn until
		// beltmovement stops it.
		iTween.MoveTo(GameObject.Find("hand18"), iTween.Hash("y", -0.2f, "time", 1f, "islocal", true, "easetype", "linear", "looptype", "pingPong"));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("great").GetComponent<AudioSource>().Stop();
	}


	/// <summary>
	/// Filled in the Inspector; beltmovement and stop1 both index 0 to 4, so it must hold at least
	/// five entries or they throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] wheels;

	/// <summary>
	/// Starts the belt: beltbtn turns to 150 and is disabled, each wheel spins in a ping-pong loop,
	/// and belt2 slides over 2.5 seconds. The delay coroutine re-arms the same button as a stop
	/// switch.
	/// </summary>
	public void beltmovement()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
		
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 150f, "time", 0.2f, "islocal", true, "easetype", "linear"));
		// The bobbing loop from switchonstove must be stopped, otherwise it would keep moving
		// hand18 after delay places it elsewhere.
		iTween.Stop(GameObject.Find("hand18"));
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		// RotateBy with pingPong makes each wheel turn forward by the amount over four seconds,
		// then back, until stop1 calls iTween.Stop on it.
		for (int i = 0; i < 5; i++)
		{
			iTween.RotateBy(wheels[i], iTween.Hash("z", 100f, "time", 4f, "islocal", true, "easetype", "linear", "looptype", "pingPong"));
		}
		// belt2 reaches local (7.13, 0.63) after 2.5 seconds, one second after delay has already
		// re-enabled beltbtn at 1.5 seconds.
		iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 7.13f, "y", 0.63f, "time", 2.5f, "islocal", true, "easetype", "linear"));
		// Kept in its own coroutine because beltmovement is a plain void method and cannot yield.
		StartCoroutine("delay");
	}

	/// <summary>
	/// Re-enables beltbtn after 1.5 seconds and points it at stop1, so the next tap stops the belt.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		// hand18 now starts at y -0.2 and bobs down to -0.8, the same range as in switchonstove
		// but from the other end.
		GameObject.Find("hand18").transform.localPosition = new Vector2(-0.7f, -0.2f);
		iTween.MoveTo(GameObject.Find("hand18"), iTween.Hash("y", -0.8f, "time", 1f, "islocal", true, "easetype", "linear", "looptype", "pingPong"));
		
	}


	/// <summary>
	/// Stops the belt: the machine sound ends, beltbtn turns back to 0 and is disabled for good,
	/// and each wheel's loop is stopped where it stands. hand18 moves to the onchili area.
	/// </summary>
	public void stop1()
	{

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("psound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled = false;
		// Ends the bobbing loop started in delay, so the fixed position set below is not
		// overwritten by the tween.
		iTween.Stop(GameObject.Find("hand18"));
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand18").transform.localPosition = new Vector2(3.51f, 1.7f);
		GameObject.Find("amazing").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z", 0f, "time", 0.2f, "islocal", true, "easetype", "linear"));
		// iTween.Stop halts the loop without resetting the rotation, so each wheel keeps whatever
		// angle it had.
		for (int i = 0; i < 5; i++)
		{
			iTween.Stop(wheels[i]);
		}
		
	}


	
	/// <summary>
	/// black, red and cheese are swapped onto the chilli sprite by finishsalt, finishblack and
	/// finishred in that order.
	/// </summary>
	public Sprite black;
	public Sprite red;
	public Sprite cheese;
	/// <summary>
	/// Starts the salt step on onchili: salt particles, sound and the saltlayer overlay are turned
	/// on. After one second the button's ActionUp becomes "finishsalt" so the next tap ends it.
	/// </summary>
	IEnumerator poursalt()
	{

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("salt").GetComponent<ParticleSystem>().Play();
		GameObject.Find("saltsound").GetComponent<AudioSource>().Play();
		// The saltlayer overlay stays visible after finishsalt, so the seasoning builds up on
		// screen.
		GameObject.Find("saltlayer").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "finishsalt";
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// Stops the salt and lifts chilli-machine to local y 5.78 over one second. Halfway up it swaps
	/// the chilli sprite to black, then lowers it back to 2.72 and re-arms onchili with
	/// "pourblackpepper", about two seconds in all.
	/// </summary>
	IEnumerator finishsalt()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("salt").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 5.78, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
		// The swap lands at 0.5 seconds, while the machine is still rising.
		GameObject.Find("chilli").GetComponent<SpriteRenderer>().sprite = black;
		yield return new WaitForSeconds(1f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		// Returns to the same local y of 2.72 that every later finish step also lowers it to.
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4f, "y", 2.72f, "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("amazing").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "pourblackpepper";
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
	}


	/// <summary>
	/// Same pattern as poursalt, with the black particles and blacklayer overlay, and ends with
	/// ActionUp set to "finishblack".
	/// </summary>
	IEnumerator pourblackpepper()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("saltsound").GetComponent<AudioSource>().Play();
		GameObject.Find("black").GetComponent<ParticleSystem>().Play();
		GameObject.Find("blacklayer").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "finishblack";
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// Mirror of finishsalt for black pepper: lift, swap chilli to the red sprite at 0.5 seconds,
	/// lower, then point onchili at pourredpepper.
	/// </summary>
	IEnumerator finishblack()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("black").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 5.78, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("chilli").GetComponent<SpriteRenderer>().sprite = red;
		yield return new WaitForSeconds(1f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 2.72, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
        GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
        // Here hand18 is shown before ActionUp changes; both happen in the same frame, so the
        // order has no visible effect.
        GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "pourredpepper";

    }

    /// <summary>
    /// Same pattern as pourblackpepper with the red particles and redlayer overlay, ending with
    /// ActionUp "finishred".
    /// </summary>
    IEnumerator pourredpepper()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("saltsound").GetComponent<AudioSource>().Play();
		GameObject.Find("red").GetComponent<ParticleSystem>().Play();
		GameObject.Find("redlayer").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("fab").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "finishred";
	}


	/// <summary>
	/// Mirror of finishblack: lift, swap chilli to the cheese sprite, lower, then point onchili at
	/// pourcheese.
	/// </summary>
	IEnumerator finishred()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("red").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 5.78, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("chilli").GetComponent<SpriteRenderer>().sprite = cheese;
		yield return new WaitForSeconds(1f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 2.72, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "pourcheese";
	}


	/// <summary>
	/// Adds cheese with the pour sound instead of saltsound, and after one second sets ActionUp to
	/// "finishcheese".
	/// </summary>
	IEnumerator pourcheese()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pour").GetComponent<AudioSource>().Play();
		GameObject.Find("cheese").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cheeselayer").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("onchili").GetComponent<tk2dButton>().ActionUp = "finishcheese";
	}

	/// <summary>
	/// panoff applies these alternately: odd-numbered chips get cooked1 and even-numbered chips get
	/// cooked2.
	/// </summary>
	public Sprite cooked1;
	public Sprite cooked2;

	/// <summary>
	/// Last onchili step: the button is disabled for good, chilli-machine is lifted and left up,
	/// and the pan slides to local x 3.02. hand18 then moves to the pan area.
	/// </summary>
	IEnumerator finishcheese()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("onchili").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("pour").GetComponent<AudioSource>().Stop();
		GameObject.Find("cheese").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("chilli-machine"), iTween.Hash("x", 2.4, "y", 5.78, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
        // This move changes x only, so the pan keeps its y; panbtnon then moves it on to x 3.23.
        iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("x", 3.02f, "time", 1f, "islocal", true, "easetype", "linear"));
        
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand18").transform.localPosition = new Vector2(4.3f, 1.7f);


	}


	/// <summary>
	/// Cooks the chips: the pan drops to y -0.2, after two seconds every chip gets its cooked
	/// sprite, and after 1.5 more it rises to 1.7. It then re-enables on with ActionUp "offstove",
	/// the step that leads to the exit.
	/// </summary>
	IEnumerator panoff()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();

		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		// panon stays disabled from here on, so the pan cannot be run again.
		GameObject.Find("panon").GetComponent<tk2dButton>().enabled = false;


		iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("x", 3.23, "y", -0.2, "time", 1f, "islocal", true, "easetype", "linear"));
		// The pan takes one second to arrive, so the sprite swap happens one second after it
		// stops.
		yield return new WaitForSeconds(2f);

		GameObject.Find("psound").GetComponent<AudioSource>().Play();

		// Works because panbtnon made every chip a child of pan, so the chips rode down with it.
		GameObject.Find("chips1").GetComponent<SpriteRenderer>().sprite = cooked1; ;
		GameObject.Find("chips2").GetComponent<SpriteRenderer>().sprite = cooked2; ;
		GameObject.Find("chips3").GetComponent<SpriteRenderer>().sprite = cooked1; ;
		GameObject.Find("chips4").GetComponent<SpriteRenderer>().sprite = cooked2; ;
		GameObject.Find("chips5").GetComponent<SpriteRenderer>().sprite = cooked1; ;
		GameObject.Find("chips6").GetComponent<SpriteRenderer>().sprite = cooked2; ;
        GameObject.Find("chips7").GetComponent<SpriteRenderer>().sprite = cooked1; ;
        GameObject.Find("chips8").GetComponent<SpriteRenderer>().sprite = cooked2; ;
        GameObject.Find("chips9").GetComponent<SpriteRenderer>().sprite = cooked1; ;
		yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("x", 3.23, "y", 1.7, "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("psound").GetComponent<AudioSource>().Play();
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand18").transform.localPosition = new Vector2(2.1f, -2.6f);
		GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("on").GetComponent<tk2dButton>().ActionUp = "offstove";
    }


	/// <summary>
	/// Tosses the chips: the pan dips to y -0.05 with oil particles, each chip is parented to it
	/// and drawn above it, and the pan rises to 1.5. The chips then fly, spin and settle at new
	/// local spots; about 5 seconds later panon is re-armed with "panoff".
	/// </summary>
	IEnumerator panbtnon()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("panon").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("x", 3.23, "y", -0.05, "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("oiling").GetComponent<ParticleSystem>().Play();
		// Sorting orders 5 for the pan and 6 for the chips keep each chip drawn over the pan.
		GameObject.Find("pan").GetComponent<SpriteRenderer>().sortingOrder = 5;
		// Once parented, the chips follow every pan move and their islocal moves below are
		// measured from the pan.
		GameObject.Find("chips1").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips2").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips3").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips4").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips5").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips6").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips7").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips8").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips9").transform.parent = GameObject.Find("pan").transform;
        GameObject.Find("chips1").GetComponent<SpriteRenderer>().sortingOrder = 6;
		GameObject.Find("chips2").GetComponent<SpriteRenderer>().sortingOrder = 6;
		GameObject.Find("chips3").GetComponent<SpriteRenderer>().sortingOrder = 6;
		GameObject.Find("chips4").GetComponent<SpriteRenderer>().sortingOrder = 6;
		GameObject.Find("chips5").GetComponent<SpriteRenderer>().sortingOrder = 6;
		GameObject.Find("chips6").GetComponent<SpriteRenderer>().sortingOrder = 6;
        GameObject.Find("chips7").GetComponent<SpriteRenderer>().sortingOrder = 6;
        GameObject.Find("chips8").GetComponent<SpriteRenderer>().sortingOrder = 6;
        GameObject.Find("chips9").GetComponent<SpriteRenderer>().sortingOrder = 6;
        // Oil runs for one second, then the pan lifts over the next second; the 1.2 second wait
        // covers that lift.
        yield return new WaitForSeconds(1f);
		GameObject.Find("oiling").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("x", 3.23, "y", 1.5f, "time", 1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds(1.2f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		// Each chip flies in 0.3 seconds to its own scattered spot, and the 0.35 second wait lets
		// all nine finish first.
		iTween.MoveTo(GameObject.Find("chips1"), iTween.Hash("x", 0.15f, "y", 1.1, "time", 0.3f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips2"), iTween.Hash("x", -0.8f, "y", 1.31, "time", 0.3f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips3"), iTween.Hash("x", -1.42f, "y", 0.73, "time", 0.3f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips4"), iTween.Hash("x", -2.05f, "y", 1.2, "time", 0.3f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips5"), iTween.Hash("x", -3.09, "y", 1.45, "time", 0.3f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips6"), iTween.Hash("x", -2.39f, "y", 0.59, "time", 0.3f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips7"), iTween.Hash("x", 0.29f, "y", 0.53, "time", 0.3f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips8"), iTween.Hash("x", -3.32, "y", 0.72, "time", 0.3f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips9"), iTween.Hash("x", -0.57f, "y", 0.685, "time", 0.3f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0.35f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		// Each chip spins by the same RotateBy amount over one second, and the next wait matches
		// that time.
		iTween.RotateBy(GameObject.Find("chips1"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips2"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips3"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips4"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips5"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips6"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips7"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips8"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("chips9"), iTween.Hash("z", 180, "time", 1f, "islocal", true, "easetype", "linear"));

        yield return new WaitForSeconds(1f);
		GameObject.Find("moveup").GetComponent<AudioSource>().Play();
		// The settled spots differ from the start spots, so the chips land rearranged in the pan.
		iTween.MoveTo(GameObject.Find("chips1"), iTween.Hash("x", 0.15f, "y", -0.5f, "time", 0.5f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips2"), iTween.Hash("x", -0.88f, "y", -0.43f, "time", 0.5f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips3"), iTween.Hash("x", -1.97f, "y", -0.5f, "time", 0.5f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(GameObject.Find("chips4"), iTween.Hash("x", 0.15f, "y", 0f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips5"), iTween.Hash("x", -0.56f, "y", 0.1f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips6"), iTween.Hash("x", -3.14f, "y", -0.5f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips7"), iTween.Hash("x", -2.69f, "y", 0.02f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips8"), iTween.Hash("x", -1.3f, "y", -0.86f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("chips9"), iTween.Hash("x", -1.69f, "y", -0.02f, "time", 0.5f, "islocal", true, "easetype", "linear"));
        // Waits 1.5 seconds against a 0.5 second move, leaving a second of rest before hand18
        // returns.
        yield return new WaitForSeconds(1.5f);
		GameObject.Find("hand18").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand18").transform.localPosition = new Vector2(4.4f, 2.98f);
		GameObject.Find("panon").GetComponent<tk2dButton>().enabled = true;
		// The same panon button now runs panoff on its next tap.
		GameObject.Find("panon").GetComponent<tk2dButton>().ActionUp = "panoff";
	}

    
}
