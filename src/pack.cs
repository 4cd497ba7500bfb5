/*
 * Runs a four-round conveyor sequence in which each button press enables only the next button,
 * with the shared counter GameManager.Instance.g3 choosing what each round does. In each round a
 * belt method moves belt2 and spins the wheels, and delay rewires beltbtn to stop1. stop1 arms
 * onbtn1 for the btn1on, btn2on, btn3on chain, and btn3on runs the machines and starts delay1.
 * delay1 rearms the same three buttons for btn1off, btn2off, btn3off, and btn3off points beltbtn
 * at the next belt method and increments g3. Wiring is done by writing method names into
 * tk2dButton.ActionUp and toggling each button's enabled flag, so the call order is fixed by which
 * button is live. When stop1 sees g3 equal to 4 it plays the finale instead of rearming.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// At each step hand10 is moved, rotated, shown or hidden. It is hidden only through its
/// SpriteRenderer, so the object stays active and GameObject.Find keeps locating it.
/// </summary>
public class pack : MonoBehaviour {
	/// <summary>
	/// Needs at least 12 entries, because every belt method and stop1 index 0 through 11; a shorter
	/// array throws IndexOutOfRangeException, and entries past index 11 are never touched.
	/// </summary>
	public GameObject[] wheels;
	/// <summary>
	/// delay1 puts offbtn on onbtn1 to onbtn3 for the off chain, and stop1 puts onbutton on them
	/// for the on chain.
	/// </summary>
	public Sprite offbtn,onbutton;



	// Use this for initialization
	void Start () {

		// Starting pose of hand10, ping-ponging between y -1.15 and -0.396 with one second each
		// way; btn3off restores the same pose before each later round.
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (4.09f,-1.15f);
		iTween.MoveTo (GameObject.Find ("hand10"), iTween.Hash ("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// g3 = 1 marks the first round; both pack flags start false so btn3on's check depends on
		// this scene's presses.
		GameManager.Instance.g3 = 1;
		GameManager.Instance.pack6 = false;
		GameManager.Instance.pack7 = false;
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Effects start at once, while the scene change waits one second in hello, so the particles
	/// and sound run before the scene is replaced.
	/// </summary>
	public void gotonext()
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bsound").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("hello");
	}
	IEnumerator hello()
	{
		yield return new WaitForSeconds (1f);
		// The static SceneNumber is written before LoadScene is called, so it already holds 10
		// when LoadingScene loads.
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene ("LoadingScene");
	}
	/// <summary>
	/// Round-one belt run. The four belt methods differ only in belt2's target x: 4.26, 15.15,
	/// 23.09 and 31.25. beltmovement2 also slides in "next". Disabling beltbtn blocks a second
	/// press until delay re-enables it 1.5 s later.
	/// </summary>
	public void beltmovement()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		// Turns the belt button to z 150; stop1 turns it back to 0.
		iTween.RotateTo (GameObject.Find ("beltbtn"), iTween.Hash ("z",150f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Ends the hand's ping-pong loop; without this the looping tween would keep moving it
		// while hidden.
		iTween.Stop (GameObject.Find ("hand10"));
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
		// Each wheel ping-pongs until stop1 stops it.
		for (int i = 0; i < 12; i++) {
			iTween.RotateBy (wheels[i], iTween.Hash ("z",100f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// The 2.5 s move outlasts delay's 1.5 s, so stop1 can be pressed while belt2 is still
		// moving. stop1 does not stop belt2, so the belt still reaches its target.
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x",4.26f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine ("delay");
	}

	/// <summary>
	/// Round-two belt run, wired by btn3off when g3 was 1.
	/// </summary>
	public void beltmovement1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("beltbtn"), iTween.Hash ("z",150f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop (GameObject.Find ("hand10"));
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
		for (int i = 0; i < 12; i++) {
			iTween.RotateBy (wheels[i], iTween.Hash ("z",100f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x",15.15f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine ("delay");
	}
	/// <summary>
	/// Round-three belt run, wired by btn3off when g3 was 2.
	/// </summary>
	public void beltmovement2()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("beltbtn"), iTween.Hash ("z",150f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop (GameObject.Find ("hand10"));
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
		for (int i = 0; i < 12; i++) {
			iTween.RotateBy (wheels[i], iTween.Hash ("z",100f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x",23.09f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Bounces "next" to local x 3.72 over one second; only this round moves it.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",3.72f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce));
		StartCoroutine ("delay");
	}
	/// <summary>
	/// Round-four belt run, wired by btn3off when g3 was 3; the stop1 that follows sees g3 equal to
	/// 4.
	/// </summary>
	public void beltmovement3()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("beltbtn"), iTween.Hash ("z",150f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop (GameObject.Find ("hand10"));
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
		for (int i = 0; i < 12; i++) {
			iTween.RotateBy (wheels[i], iTween.Hash ("z",100f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo (GameObject.Find ("belt2"), iTween.Hash ("x",31.25f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine ("delay");
	}
	/// <summary>
	/// Re-enables beltbtn after 1.5 s and changes its ActionUp to stop1, so the same button that
	/// started the belt now stops it.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "stop1";
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = true;
		// Hand reappears at (4.09, -0.1) and ping-pongs down to y -1, which is the reverse
		// direction of the starting pose.
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (4.09f,-0.1f);
		iTween.MoveTo (GameObject.Find ("hand10"), iTween.Hash ("y",-1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Stops the wheels and the machine sound, then either ends the sequence or arms the on chain.
	/// Only the hand and wheel tweens are stopped, not belt2's move.
	/// </summary>
	public void stop1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("hand10"));
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.RotateTo (GameObject.Find ("beltbtn"), iTween.Hash ("z",0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		for (int i = 0; i < 12; i++) {
			iTween.Stop (wheels[i]);
		}
		// g3 reaches 4 only after three btn3off increments (1, 2, 3, 4), so this branch runs on
		// the fourth stop. onbtn1 is not enabled here, so no further chain follows.
		if (GameManager.Instance.g3 == 4) {
			GameObject.Find ("star3").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hit").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("fire").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("amazing").GetComponent<AudioSource> ().Play ();
		} 
		else {
			// Only onbtn1 becomes live, while all three buttons show onbutton. The hand is placed
			// at (-1.9, 2.7) and snapped to -90 degrees in 0.01 s.
			GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().ActionUp = "btn1on";
			GameObject.Find ("onbtn1").GetComponent<SpriteRenderer> ().sprite = onbutton;
			GameObject.Find ("onbtn2").GetComponent<SpriteRenderer> ().sprite = onbutton;
			GameObject.Find ("onbtn3").GetComponent<SpriteRenderer> ().sprite = onbutton;
			GameObject.Find ("hand10").transform.localPosition = new Vector2 (-1.9f,2.7f);

			iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		}
	}
	/// <summary>
	/// Sets pack6 and hands control to onbtn2 by disabling onbtn1 and wiring onbtn2 to btn2on; the
	/// hand moves to x 0.03.
	/// </summary>
	public void btn1on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
		GameManager.Instance.pack6 = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().ActionUp = "btn2on";
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (0.03f,2.7f);
		iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Sets pack7 and hands control to onbtn3, wired to btn3on; the hand moves to x 2.04.
	/// </summary>
	public void btn2on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = false;
		GameManager.Instance.pack7 = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().ActionUp = "btn3on";
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (2.04f,2.7f);
		iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Hides the hand and disables onbtn3 first, leaving no live button until delay1 rearms onbtn1.
	/// </summary>
	public void btn3on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = false;
		// Reached through btn1on and btn2on, both flags are true. If either is false, the machines
		// do not run and delay1 never starts, leaving every button disabled.
		if (GameManager.Instance.pack6 && GameManager.Instance.pack7) {
			GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
			iTween.RotateTo (GameObject.Find ("machine1a"), iTween.Hash ("z",0f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("machine2a"), iTween.Hash ("z",-80f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("machine3a"), iTween.Hash ("z",-80f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.RotateBy (GameObject.Find ("machine1a1"), iTween.Hash ("z",80f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.RotateBy (GameObject.Find ("machine2a1"), iTween.Hash ("z",80f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.RotateBy (GameObject.Find ("machine3a1"), iTween.Hash ("z",80f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// g3 picks which three objects scale to (1, 1) over 1.5 s: l1, n1 and a1a in round 1,
			// s1, e1 and f1 in round 2, g1, h1 and j1 in round 3. Any other value runs the machine
			// animation but never starts delay1, so the off chain is never armed.
			if (GameManager.Instance.g3 == 1) {
				GameObject.Find ("seal").GetComponent<AudioSource> ().Play ();
				iTween.ScaleTo (GameObject.Find ("l1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("n1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("a1a"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				StartCoroutine ("delay1");
			} else if (GameManager.Instance.g3 == 2) {
				GameObject.Find ("seal").GetComponent<AudioSource> ().Play ();
				iTween.ScaleTo (GameObject.Find ("s1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("e1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("f1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				StartCoroutine ("delay1");
			} else if (GameManager.Instance.g3 == 3) {
				GameObject.Find ("seal").GetComponent<AudioSource> ().Play ();
				iTween.ScaleTo (GameObject.Find ("g1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("h1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find ("j1"), iTween.Hash ("x",1f,"y",1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				StartCoroutine ("delay1");
			}
		
		}

	}
	/// <summary>
	/// The 2 s wait outlasts the 1.5 s rotations and scalings started by btn3on, then ends the
	/// ping-pong rotations of the three a1 objects.
	/// </summary>
	IEnumerator delay1()
	{
		yield return new WaitForSeconds (2f);
		GameObject.Find ("fab").GetComponent<AudioSource> ().Play ();
		iTween.Stop (GameObject.Find ("machine1a1"));
		iTween.Stop (GameObject.Find ("machine2a1"));
		iTween.Stop (GameObject.Find ("machine3a1"));
		// Snaps the machine arms in 0.01 s to angles swapped from btn3on's targets: machine1a to
		// -80, machine2a and machine3a to 0.
		iTween.RotateTo (GameObject.Find ("machine1a"), iTween.Hash ("z",-80f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("machine2a"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("machine3a"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("machine1a1"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("machine2a1"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("machine3a1"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		// The same three buttons now start the off chain: they show offbtn, and only onbtn1 is
		// live, wired to btn1off.
		GameObject.Find ("onbtn1").GetComponent<SpriteRenderer> ().sprite = offbtn;
		GameObject.Find ("onbtn2").GetComponent<SpriteRenderer> ().sprite = offbtn;
		GameObject.Find ("onbtn3").GetComponent<SpriteRenderer> ().sprite = offbtn;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().ActionUp = "btn1off";
		// A further 0.5 s passes before the hand reappears at onbtn1's position, (-1.9, 2.7).
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("hand10").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (-1.9f,2.7f);

		iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}

	/// <summary>
	/// Mirrors btn1on but clears pack6 and chains to btn2off; the hand moves to x 0.037.
	/// </summary>
	public void btn1off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().ActionUp = "btn2off";
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (0.037f,2.7f);
		iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameManager.Instance.pack6 = false;
	}
	/// <summary>
	/// Clears pack7 and chains to btn3off; the hand moves to x 2.04.
	/// </summary>
	public void btn2off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().ActionUp = "btn3off";
		GameObject.Find ("hand10").transform.localPosition = new Vector2 (2.04f,2.7f);
		iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",-90f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameManager.Instance.pack7 = false;
	}
	/// <summary>
	/// Re-enables beltbtn, whose ActionUp still holds stop1 from delay; only g3 values 1 to 3
	/// replace it with the next belt method. For example, with g3 equal to 2 it is wired to
	/// beltmovement2, and g3 becomes 3.
	/// </summary>
	public void btn3off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("onbtn3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().enabled = true;
		// Logs g3 before the increment at the end.
		Debug.Log ("lala: " + GameManager.Instance.g3);

		// The three ifs are separate, but g3 does not change until the last line, so at most one
		// of them runs.
		if (GameManager.Instance.g3 == 1) {
			GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement1";
			// Returns the hand to its starting pose and loop, and rotates it from -90 back to 0.
			GameObject.Find ("hand10").transform.localPosition = new Vector2 (4.09f,-1.15f);
			iTween.MoveTo (GameObject.Find ("hand10"), iTween.Hash ("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		} 
		if (GameManager.Instance.g3 == 2) {
			GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sp2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hand10").transform.localPosition = new Vector2 (4.09f,-1.15f);
			iTween.MoveTo (GameObject.Find ("hand10"), iTween.Hash ("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement2";
		}
		if (GameManager.Instance.g3 == 3) {
			GameObject.Find ("psound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sp").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("sp2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hand10").transform.localPosition = new Vector2 (4.09f,-1.15f);
			iTween.MoveTo (GameObject.Find ("hand10"), iTween.Hash ("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.RotateTo (GameObject.Find ("hand10"), iTween.Hash ("z",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find ("beltbtn").GetComponent<tk2dButton> ().ActionUp = "beltmovement3";
		}
		// Incrementing after the rewiring means round n's btn3off leaves g3 at n + 1. After round
		// three it is 4, the value stop1 checks.
		GameManager.Instance.g3++;
	}
 }
