/*
 * Runs a conveyor minigame in rounds: a belt button spins the wheels and slides belt2 to its next
 * stop, then the same button becomes a stop button, and stopping opens a chain of three switches
 * that move the c, a and b items in and then back out. Progress is shared through
 * GameManager.Instance (pack1, pack2 and the cycle counter g1). Each step hands control to the
 * next by rewriting a tk2dButton's ActionUp method name, so the call order is set by that wiring.
 * The hand8 sprite is moved to point at whichever control is active. Once g1 reaches 3, stop1
 * plays finishing effects instead of reopening the switches, and gotonext loads the loading scene
 * after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class filling : MonoBehaviour {

	/// <summary>
	/// Must hold at least 12 entries: every belt method and stop1 index wheels[0] to wheels[11], so
	/// a shorter array throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] wheels;

	void Start () {

        // Requests a banner at the bottom-centre position as the scene starts.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		
		// Places the hint hand at the belt button; the ping-pong tween moves it between local y
		// -1.15 and -0.396, one second each way, until iTween.Stop is called on it.
		GameObject.Find("hand8").transform.localPosition = new Vector2(4.09f,-1.15f);
		iTween.MoveTo(GameObject.Find ("hand8"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// Resets shared progress so the scene starts with both switch flags cleared and g1 at 0;
		// btn3on checks pack1 and pack2, and stop1 and btn3off branch on g1.
		GameManager.Instance.pack1 = false;
		GameManager.Instance.pack2 = false;
		GameManager.Instance.pack3 = false;
		GameManager.Instance.game = 0;
		GameManager.Instance.g1 = 0;
	}
	
	void Update () {
	
	}
	public void gotonext()
	{
		// Plays the hit effect and sound at once and leaves the scene change to hello, so the
		// effect has a second to show.
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("bsound").GetComponent<AudioSource>().Play();
		// Started by name, so renaming hello breaks this call without a compile error.
		StartCoroutine("hello");
		
	}
	
	
	IEnumerator hello()
	{
		yield return new WaitForSeconds(1f);
		
		// The scene number is set before LoadScene so it is already in place when the loading
		// scene runs.
		LoadingScene.SceneNumber=8;
		SceneManager.LoadScene("LoadingScene");
	}
	/// <summary>
	/// Belt start for one round. The four beltmovement methods differ only in where belt2 stops
	/// (local x 4.26, 15.15, 23.09, 31.25), and beltmovement2 also brings the next object in;
	/// btn3off chooses which one beltbtn calls according to g1.
	/// </summary>
	public void beltmovement()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		// Disabling beltbtn blocks repeat presses while the belt runs; delay re-enables it 1.5
		// seconds later as a stop button.
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find ("beltbtn"),iTween.Hash("z",150.0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		// Stops the looping hint tween so it does not keep running while the hand is hidden.
		iTween.Stop(GameObject.Find ("hand8"));
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
		
		// Each wheel rocks 100 degrees and back every 4 seconds; the loops run until stop1 calls
		// iTween.Stop on every wheel.
		for (int i = 0; i < 12; i++) 
		{
			iTween.RotateBy(wheels[i],iTween.Hash("z",100.0f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// belt2 takes 2.5 seconds to reach its stop, while delay re-enables the button after 1.5
		// seconds, before this move ends.
		iTween.MoveTo(GameObject.Find ("belt2"),iTween.Hash("x",4.26f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		StartCoroutine("delay");
	}
	public void beltmovement1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find ("beltbtn"),iTween.Hash("z",150.0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(GameObject.Find ("hand8"));
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
		for (int i = 0; i < 12; i++) 
		{
			iTween.RotateBy(wheels[i],iTween.Hash("z",100.0f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo(GameObject.Find ("belt2"),iTween.Hash("x",15.15f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		StartCoroutine("delay");
		
	}
	public void beltmovement2()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find ("beltbtn"),iTween.Hash("z",150.0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(GameObject.Find ("hand8"));
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
		for (int i = 0; i < 12; i++) 
		{
			iTween.RotateBy(wheels[i],iTween.Hash("z",100.0f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo(GameObject.Find ("belt2"),iTween.Hash("x",23.09f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Only this belt start slides the next object to local x 3.72, with a bouncing ease.
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",3.72f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce));
		StartCoroutine("delay");
		
	}
	public void beltmovement3()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find ("beltbtn"),iTween.Hash("z",150.0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(GameObject.Find ("hand8"));
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
		for (int i = 0; i < 12; i++) 
		{
			iTween.RotateBy(wheels[i],iTween.Hash("z",100.0f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Final belt position; the stop1 that follows sees g1 == 3 and ends the sequence.
		iTween.MoveTo(GameObject.Find ("belt2"),iTween.Hash("x",31.25f,"y",0.63f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine("delay");
		
		
	}
	/// <summary>
	/// Runs 1.5 seconds after any belt start: re-enables beltbtn but rewires its release to stop1,
	/// so the same button now stops the machine, and sets the hand bouncing between y -0.1 and -1
	/// over it.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().ActionUp = "stop1";
		
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("hand8").transform.localPosition = new Vector2(4.09f,-0.1f);
		
		
		iTween.MoveTo(GameObject.Find ("hand8"),iTween.Hash("y",-1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Ends a belt run: stops the machine sound and the wheel loops and turns beltbtn back to 0,
	/// leaving it disabled until btn3off enables it.
	/// </summary>
	public void stop1()
	{
		GameObject.Find ("machine").GetComponent<AudioSource>().Stop();
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find ("hand8"));
		// The hand is shown here; the g1 == 3 branch hides it again.
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = true;
		
		iTween.RotateTo(GameObject.Find ("beltbtn"),iTween.Hash("z",0.0f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		for (int i = 0; i < 12; i++) 
		{
			iTween.Stop(wheels[i]);
		}
		
		// g1 counts completed switch cycles and is raised only in btn3off. At 3 the hand stays
		// hidden, the finish particles play, and no button is re-enabled here.
		if(GameManager.Instance.g1==3)
		{
			
			GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("star3").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("hit").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("fire").GetComponent<ParticleSystem>().Play();
		}
		
		else
		{
			// Otherwise the switch chain opens at onbtn1, and the hand moves to point at it at
			// local (-2.26, 2.7).
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1on";
			GameObject.Find ("hand8").transform.localPosition = new Vector2(-2.26f,2.7f);
		}
	}
	/// <summary>
	/// On pass of the switch chain: btn1on sets pack1 and hands over to onbtn2, btn2on sets pack2
	/// and hands over to onbtn3, and each turns its switch to 100 degrees and disables it so it
	/// cannot be pressed twice.
	/// </summary>
	public void btn1on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit1").GetComponent<ParticleSystem>().Play();
		GameManager.Instance.pack1 = true;
		iTween.RotateTo(GameObject.Find ("onbtn1"),iTween.Hash("z",100.0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().ActionUp = "btn2on";
		// The hand steps right along the switch row at y 2.7: x -2.26, then -0.27, then 1.86.
		GameObject.Find ("hand8").transform.localPosition = new Vector2(-0.27f,2.7f);
	}
	public void btn2on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit2").GetComponent<ParticleSystem>().Play();
		iTween.RotateTo(GameObject.Find ("onbtn2"),iTween.Hash("z",100.0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().enabled = false;
		GameManager.Instance.pack2 = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().ActionUp = "btn3on";
		GameObject.Find ("hand8").transform.localPosition = new Vector2(1.86f,2.7f);
	}
	/// <summary>
	/// Last switch of the on pass: hides the hand, disables onbtn3 and re-enables no button.
	/// </summary>
	public void btn3on()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit3").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find ("onbtn3"),iTween.Hash("z",100.0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Both flags are true only if btn1on and btn2on have run since pack1 and pack2 were last
		// cleared by Start, btn1off or btn2off; otherwise the items do not move.
		if(GameManager.Instance.pack1 == true && GameManager.Instance.pack2 == true)
		{
			GameObject.Find ("amazing").GetComponent<AudioSource>().Play();
			
			// The nine colliders are switched on together with the item moves, so they are active
			// when the items arrive.
			GameObject.Find ("c11").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c11a").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c11b").GetComponent<BoxCollider>().enabled = true;
			
			GameObject.Find ("c12").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c12a").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c12b").GetComponent<BoxCollider>().enabled = true;
			
			GameObject.Find ("c13").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c13a").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("c13b").GetComponent<BoxCollider>().enabled = true;
			// Each column's three items share one target but take 0.5, 0.9 and 1 second, so item 1
			// lands first and the others follow; the c items go to x -2.29, a to -0.32 and b to
			// 1.62.
			iTween.MoveTo(GameObject.Find ("c1"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("c2"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.9f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("c3"),iTween.Hash("x",-2.29f,"y",0.24f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			
			iTween.MoveTo(GameObject.Find ("a1"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("a2"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.9f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("a3"),iTween.Hash("x",-0.32f,"y",0.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("b1"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("b2"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.9f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("b3"),iTween.Hash("x",1.62f,"y",0.34f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
	}
	/// <summary>
	/// Off pass mirrors the on pass: btn1off clears pack1, turns onbtn1 back to 0 and wires onbtn2
	/// to btn2off; btn2off does the same for pack2 and wires onbtn3 to btn3off.
	/// </summary>
	public void btn1off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().ActionUp = "btn2off";
		GameObject.Find ("hand8").transform.localPosition = new Vector2(-0.27f,2.7f);
		
		GameManager.Instance.pack1 = false;
		iTween.RotateTo(GameObject.Find ("onbtn1"),iTween.Hash("z",0.0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	public void btn2off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("onbtn2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().ActionUp = "btn3off";
		GameObject.Find ("hand8").transform.localPosition = new Vector2(1.86f,2.7f);
		
		GameManager.Instance.pack2 = false;
		iTween.RotateTo(GameObject.Find ("onbtn2"),iTween.Hash("z",0.0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}
	
	
	/// <summary>
	/// Closes a cycle: snaps the nine items back to their stacked start positions without tweening,
	/// re-enables beltbtn and raises g1.
	/// </summary>
	public void btn3off()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("hit3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
		GameObject.Find ("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
		GameObject.Find ("c3").transform.localPosition = new Vector2(-2.29f,4.30f);
		
		GameObject.Find ("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
		GameObject.Find ("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
		GameObject.Find ("a3").transform.localPosition = new Vector2(-0.32f,4.21f);
		
		GameObject.Find ("b1").transform.localPosition = new Vector2(1.72f,3.31f);
		GameObject.Find ("b2").transform.localPosition = new Vector2(1.72f,3.75f);
		GameObject.Find ("b3").transform.localPosition = new Vector2(1.72f,4.18f);
		
		
		
		GameObject.Find ("onbtn3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("beltbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("great").GetComponent<AudioSource>().Play();
		
		// Worked case: the first cycle makes g1 1 and wires beltbtn to beltmovement1 (belt2 to x
		// 15.15); the second makes 2 and beltmovement2; the third makes 3 and beltmovement3, after
		// which stop1 finishes.
		GameManager.Instance.g1+=1;
		
		Debug.Log("lala"+GameManager.Instance.g1);
		// The three branches differ only in which belt method they wire; each replays the
		// celebration and restarts the hand hint at the belt button.
		if(GameManager.Instance.g1==1)
		{
			
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement1";
			GameObject.Find ("hand8").transform.localPosition = new Vector2(4.09f,-1.15f);
			iTween.MoveTo(GameObject.Find ("hand8"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		if(GameManager.Instance.g1==2)
		{
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("hand8").transform.localPosition = new Vector2(4.09f,-1.15f);
			iTween.MoveTo(GameObject.Find ("hand8"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find ("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement2";
		}
		if(GameManager.Instance.g1==3)
		{
			GameObject.Find ("psound").GetComponent<AudioSource>().Play();
			GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("hand8").transform.localPosition = new Vector2(4.09f,-1.15f);
			iTween.MoveTo(GameObject.Find ("hand8"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find ("beltbtn").GetComponent<tk2dButton>().ActionUp = "beltmovement3";
		}
		
		
		
	}
}
