/*
 * Runs a belt-and-stamp sequence driven by tk2dButton presses. The ActionUp string of beltbtn,
 * onbtn1, onbtn2 and onbtn3 is rewritten at each step to name the next method here, so the methods
 * form a chain. The chain runs: belt move, delay, stop1, btn1on, btn2on, btn3on, delay1, btn1off,
 * btn2off, btn3off, then the next belt move. GameManager.Instance.g4 counts the rounds from 1, and
 * pack8/pack9 record the first two button presses. Renaming any of these methods breaks the
 * strings that point at them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class stamping : MonoBehaviour {

	/// <summary>
	/// Needs at least 12 entries, because every loop below indexes wheels 0 through 11.
	/// </summary>
	public GameObject[] wheels;
	/// <summary>
	/// offbtn marks the buttons for the off pass (btn1off..btn3off), and onbutton marks them for
	/// the on pass (btn1on..btn3on).
	/// </summary>
	public Sprite offbtn,onbutton;

	// Use this for initialization
	void Start () {

		// Puts hand11 back at its starting spot before the ping-pong tween, so the bounce always
		// runs between y -1.15 and -0.396.
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (4.09f, -1.15f);

		iTween.MoveTo(GameObject.Find("hand11"), iTween.Hash("y",-0.396f,"time",1,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		// Starts round 1. Because btn3off increments g4 only after reading it, g4 is 1, 2 and 3
		// during the three stamp rounds and reaches 4 for the final stop.
		GameManager.Instance.g4 = 1;
		GameManager.Instance.pack8 = false;
		GameManager.Instance.pack9 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays the effects, then hands the scene switch to the hello coroutine so they can show
	/// before the scene unloads.
	/// </summary>
	public void gotonext()
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("bsound").GetComponent<AudioSource>().Play();

		StartCoroutine ("hello");

	}

	/// <summary>
	/// Waits 1 second, then sets LoadingScene.SceneNumber to 11 before loading "LoadingScene". The
	/// order matters because that field has to be set before the load.
	/// </summary>
	IEnumerator hello()

	{
		
		yield return new WaitForSeconds (1f);

		LoadingScene.SceneNumber=11;
		SceneManager.LoadScene("LoadingScene");

	}

	/// <summary>
	/// First belt move: belt2 slides to x 4.26. beltmovement1, 2 and 3 are the same except for the
	/// target x (15.15, 23.09, 31.25), so each round advances the belt one station.
	/// </summary>
	public void beltmovement()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		// The lever is disabled while the belt moves, and delay turns it back on.
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo(GameObject.Find("beltbtn"),iTween.Hash("z",150,"time",0.2,"islocal",true,"easetype", iTween.EaseType.linear));

		
		iTween.Stop (GameObject.Find ("hand11"));
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;

		// RotateBy with pingPong keeps the wheels turning back and forth until stop1 calls
		// iTween.Stop on them.
		for (int i = 0; i < 12; i++) {
			
			iTween.RotateBy(wheels[i],iTween.Hash("z",100,"time",4,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x", 4.26, "y", 0.63, "time", 2.5, "islocal", true, "easetype", iTween.EaseType.linear));

		// The string name must match the delay method exactly for StartCoroutine to find it.
		StartCoroutine ("delay");
	}

	public void beltmovement1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo(GameObject.Find("beltbtn"),iTween.Hash("z",150,"time",0.2,"islocal",true,"easetype", iTween.EaseType.linear));
		
		
		iTween.Stop (GameObject.Find ("hand11"));
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;
		
		for (int i = 0; i < 12; i++) {
			
			iTween.RotateBy(wheels[i],iTween.Hash("z",100,"time",4,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			
		}
		// Reached from btn3off when g4 was 1, and moves belt2 to the second station.
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x", 15.15, "y", 0.63, "time", 2.5, "islocal", true, "easetype", iTween.EaseType.linear));

		StartCoroutine ("delay");
	}

	public void beltmovement2()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo(GameObject.Find("beltbtn"),iTween.Hash("z",150,"time",0.2,"islocal",true,"easetype", iTween.EaseType.linear));
		
		
		iTween.Stop (GameObject.Find ("hand11"));
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;
		
		for (int i = 0; i < 12; i++) {
			
			iTween.RotateBy(wheels[i],iTween.Hash("z",100,"time",4,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x", 23.09, "y", 0.63, "time", 2.5, "islocal", true, "easetype", iTween.EaseType.linear));
		// Only the third belt move also slides "next" in, to local x 3.72.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",3.72, "time",1, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));

		StartCoroutine ("delay");
	}
	public void beltmovement3()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo(GameObject.Find("beltbtn"),iTween.Hash("z",150,"time",0.2,"islocal",true,"easetype", iTween.EaseType.linear));
		
		
		iTween.Stop (GameObject.Find ("hand11"));
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;
		
		for (int i = 0; i < 12; i++) {
			
			iTween.RotateBy(wheels[i],iTween.Hash("z",100,"time",4,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x", 31.25, "y", 0.63, "time", 2.5, "islocal", true, "easetype", iTween.EaseType.linear));

		StartCoroutine ("delay");
	}
	
	/// <summary>
	/// Waits 1.5 s, while belt2's 2.5 s move is still running. It then re-arms beltbtn so its next
	/// press calls stop1, and sets hand11 bouncing between y -0.1 and -1.
	/// </summary>
	IEnumerator delay()
	
	{
		yield return new WaitForSeconds (1.5f);

		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp="stop1";

		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (4.09f, -0.1f);

		iTween.MoveTo(GameObject.Find("hand11"), iTween.Hash("y",-1,"time",1,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Halts the machine: the sound and wheels stop and the lever rotates back to 0. g4 then
	/// decides whether another stamp round starts or the sequence ends.
	/// </summary>
	public void stop1()
	{

		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machinesound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.Stop (GameObject.Find ("hand11"));
		
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = true;

		 iTween.RotateTo(GameObject.Find("beltbtn"),iTween.Hash("z",0,"time",0.2,"islocal",true,"easetype", iTween.EaseType.linear));
		for (int i = 0; i < 12; i++) {
			
			iTween.Stop(wheels[i]);
			
		}
		// g4 reaches 4 only after btn3off has run three times, so this branch plays the finishing
		// effects. It enables no further button.
		if (GameManager.Instance.g4 == 4) {
			
			GameObject.Find ("hit").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("fire").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("star3").GetComponent<ParticleSystem> ().Play ();
		} else {

			GameObject.Find ("fab").GetComponent<AudioSource>().Play();
			GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = true;
			// Opens the on pass at the first button. The on sprite goes on all three buttons, but
			// only onbtn1 is pressable.
			GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().ActionUp = "btn1on";

			GameObject.Find ("onbtn1").GetComponent<SpriteRenderer> ().sprite = onbutton;
			GameObject.Find ("onbtn2").GetComponent<SpriteRenderer> ().sprite = onbutton;
			GameObject.Find ("onbtn3").GetComponent<SpriteRenderer> ().sprite = onbutton;


			// hand11 moves to x -1.73 beside onbtn1, turned -90 degrees. The button handlers move
			// it to 0.25 and 2.23 as the active button advances.
			GameObject.Find ("hand11").transform.localPosition = new Vector2 (-1.73f, 0.8f);
			iTween.RotateTo (GameObject.Find ("hand11"), iTween.Hash ("z", -90f, "time", 0.01, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}

	/// <summary>
	/// Records the first press in pack8 and passes control to onbtn2 by enabling it and setting its
	/// ActionUp.
	/// </summary>
	public void btn1on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit1").GetComponent<ParticleSystem>().Play();
		GameManager.Instance.pack8 = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().ActionUp = "btn2on";
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (0.25f, 0.8f);
		
		iTween.RotateTo(GameObject.Find("hand11"), iTween.Hash("z", -90f, "time", 0.01,"islocal", true, "easetype", iTween.EaseType.linear));


		}

	/// <summary>
	/// Second press: pack9 is set and control moves on to onbtn3.
	/// </summary>
	public void btn2on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = false;
		GameManager.Instance.pack9 = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().ActionUp = "btn3on";
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (2.23f, 0.8f);
		
		iTween.RotateTo(GameObject.Find("hand11"), iTween.Hash("z", -90f, "time", 0.01,"islocal", true, "easetype", iTween.EaseType.linear));


	}

	/// <summary>
	/// Third press. It hides hand11 and disables onbtn3, then starts the stamp only if both earlier
	/// presses were recorded.
	/// </summary>
	public void btn3on()
	{
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit3").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		
		
		
		// Both flags are set only by btn1on and btn2on. If either is false, nothing here
		// re-enables a button.
		if (GameManager.Instance.pack8 && GameManager.Instance.pack9) {
			
			// The machines drop to y 1.56 over 1 s. delay1's 2 s wait lets this finish before they
			// rise to y 3.
			iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y",1.56,"time",1,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y",1.56,"time",1,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y",1.56,"time",1,"islocal",true,"easetype", iTween.EaseType.linear));
			
			
			StartCoroutine("delay1");
		}



	}

	/// <summary>
	/// Plays the stamp for the current round. It then switches the buttons to the off pass, and
	/// after a further 0.5 s it stops the spray and shows hand11 at onbtn1 again.
	/// </summary>
	IEnumerator delay1()
	{
		yield return new WaitForSeconds(2);

			GameObject.Find ("amazing").GetComponent<AudioSource>().Play();
			GameObject.Find ("steam").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("stampsound").GetComponent<AudioSource>().Play();


			
			
			// Chooses which trio to scale up to y 1 for each round: g4 1 uses l1, n1 and a1a; 2
			// uses s1, e1 and f1; 3 uses g1, h1 and j1. Any other g4 value skips the stamp, but
			// the buttons still switch below.
			if (GameManager.Instance.g4 == 1) {
				iTween.ScaleTo(GameObject.Find("l1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
				iTween.ScaleTo(GameObject.Find("n1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
				iTween.ScaleTo(GameObject.Find("a1a"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
				
				iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));

				GameObject.Find("spray").GetComponent<ParticleSystem>().Play();
				
			} else if (GameManager.Instance.g4 == 2) {

			iTween.ScaleTo(GameObject.Find("s1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("e1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("f1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));

			GameObject.Find("spray").GetComponent<ParticleSystem>().Play();
				
			} else if (GameManager.Instance.g4 == 3) {

			iTween.ScaleTo(GameObject.Find("g1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("h1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("j1"), iTween.Hash("y",1,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			
			
			iTween.MoveTo(GameObject.Find("machine1"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash("y",3,"time",1.5,"islocal",true,"easetype", iTween.EaseType.linear));

			GameObject.Find("spray").GetComponent<ParticleSystem>().Play();
				
			} 
		
		GameObject.Find("onbtn1").GetComponent<SpriteRenderer>().sprite=offbtn;
		GameObject.Find("onbtn2").GetComponent<SpriteRenderer>().sprite=offbtn;

		GameObject.Find("onbtn3").GetComponent<SpriteRenderer>().sprite=offbtn;

		// From here onbtn1 calls btn1off, so the same three buttons are pressed a second time to
		// clear the flags.
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().ActionUp = "btn1off";

		// While this wait runs, the spray stays on and hand11 stays hidden, even though onbtn1 can
		// already be pressed.
		yield return new WaitForSeconds(0.5f);

		GameObject.Find ("spray").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("hand11").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (-1.73f, 0.8f);

		iTween.RotateTo(GameObject.Find("hand11"), iTween.Hash("z", -90f, "time", 0.01,"islocal", true, "easetype", iTween.EaseType.linear));

	}
	
	/// <summary>
	/// Clears pack8 and passes control to onbtn2, this time pointed at btn2off.
	/// </summary>
	public void btn1off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit1").GetComponent<ParticleSystem>().Play();

		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().ActionUp = "btn2off";

		GameObject.Find ("hand11").transform.localPosition = new Vector2 (0.25f, 0.8f);
		
		iTween.RotateTo(GameObject.Find("hand11"), iTween.Hash("z", -90f, "time", 0.01,"islocal", true, "easetype", iTween.EaseType.linear));



		// Resetting pack8 here, and pack9 in btn2off, means the next round's btn3on needs fresh
		// presses of btn1on and btn2on.
		GameManager.Instance.pack8 = false;


	}

	public void btn2off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().ActionUp = "btn3off";
		
		GameObject.Find ("hand11").transform.localPosition = new Vector2 (2.23f, 0.8f);
		
		iTween.RotateTo(GameObject.Find("hand11"), iTween.Hash("z", -90f, "time", 0.01,"islocal", true, "easetype", iTween.EaseType.linear));
		
		
		
		GameManager.Instance.pack9 = false;
		
		
	}

	/// <summary>
	/// Ends the off pass. It re-enables beltbtn and points its ActionUp at the next belt move for
	/// the current g4, then increments g4.
	/// </summary>
	public void btn3off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit3").GetComponent<ParticleSystem>().Play();

		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = true;

	Debug.Log("lala: "+GameManager.Instance.g4);
		// The three checks are separate ifs, but g4 changes only at the end, so at most one runs.
		// For example, g4 == 2 arms beltmovement2 and leaves g4 at 3.
		if (GameManager.Instance.g4 == 1) {
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find ("sp").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("sp1").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("sp2").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement1";
				GameObject.Find ("hand11").transform.localPosition = new Vector2 (4.09f, -1.15f);

				iTween.MoveTo (GameObject.Find ("hand11"), iTween.Hash ("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
				iTween.RotateTo (GameObject.Find ("hand11"), iTween.Hash ("z", 0, "time", 0.01, "islocal", true, "easetype", iTween.EaseType.linear));
			} 

		if (GameManager.Instance.g4 == 2) {
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find ("sp2").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("sp").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("sp1").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("hand11").transform.localPosition = new Vector2 (4.09f, -1.15f);

				iTween.MoveTo (GameObject.Find ("hand11"), iTween.Hash ("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
				iTween.RotateTo (GameObject.Find ("hand11"), iTween.Hash ("z", 0, "time", 0.01, "islocal", true, "easetype", iTween.EaseType.linear));

				GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement2";

			}

		if (GameManager.Instance.g4 == 3) {
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find ("sp").GetComponent<ParticleSystem>().Play();
			
			GameObject.Find ("sp1").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("sp2").GetComponent<ParticleSystem>().Play();

				GameObject.Find ("hand11").transform.localPosition = new Vector2 (4.09f, -1.15f);

				iTween.MoveTo (GameObject.Find ("hand11"), iTween.Hash ("y", -0.396f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
				iTween.RotateTo (GameObject.Find ("hand11"), iTween.Hash ("z", 0, "time", 0.01, "islocal", true, "easetype", iTween.EaseType.linear));

				GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement3";

			} 
		// The last round runs with g4 == 3 and arms beltmovement3. It leaves g4 at 4, so the stop1
		// that follows takes the finishing branch.
		GameManager.Instance.g4 += 1;
	
	}
}
