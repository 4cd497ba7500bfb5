/*
 * Drives a tap-through sequence in which a conveyor belt carries potatoes through a machine, one
 * stage at a time, using tk2d buttons, iTween tweens and coroutines on scene objects looked up by
 * name. The current stage is held in GameManager.Instance.p. stop1 and switchonmachine pick
 * "potato"+p and its colliders from it. offp1 to offp5 point the belt button's ActionUp at the
 * next beltmovement method, which raises p. Each belt run starts delay, which sets the belt button
 * to stop1, so the button alternates between starting and stopping the belt. A hand sprite, hand4,
 * is moved and animated at each step to mark the next thing to press, and gotonext leaves through
 * LoadingScene after a one-second pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Every scene object is found with GameObject.Find on each use, so objects named beltbtn, hand4,
/// machine, belt2, cutter, potato1 to potato5 and the sound and particle objects must be active
/// under exactly those names. Find skips inactive objects, and a miss gives a
/// NullReferenceException at the following GetComponent.
/// </summary>
public class cut_scene : MonoBehaviour {

	/// <summary>
	/// The belt loops index wheels 0 through 11, so the array needs at least 12 entries. Entries
	/// past the twelfth are never animated, and fewer than twelve throw IndexOutOfRangeException on
	/// the first belt run.
	/// </summary>
	public GameObject[] wheels; // Make sure to assign the wheels GameObjects in the Inspector
	/// <summary>
	/// l4, l5 and l6 are set in the Inspector and used only by rotatepatato, which raises their
	/// sprites to sorting order 8. The other rotatepatato coroutines find their sprites by name
	/// instead.
	/// </summary>
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	
	#region IEnumerator
	
	 /// <summary>
	 /// Started by name from gotonext. The one-second wait leaves time for the particles and sound
	 /// that gotonext starts. SceneNumber is set before LoadScene, and as a static it outlives the
	 /// scene being replaced.
	 /// </summary>
	 IEnumerator hello()
	 {
	 	yield return new WaitForSeconds(1.0f);

		LoadingScene.SceneNumber = 4;
	  	SceneManager.LoadScene("LoadingScene");
	 }  
	/// <summary>
	/// Started by every beltmovement method. It re-enables the belt button after 1.5 s, a second
	/// before the 2.5 s belt2 tween ends, and points ActionUp at the string stop1. Like the
	/// beltmovement names set in offp1 to offp5, that string must match a method name here exactly,
	/// and the compiler does not check it.
	/// </summary>
	IEnumerator delay()
	{
		GameObject.Find("fab").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);  
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="stop1";
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
	 
		// The hand moves to the belt button and bobs between y -0.1 and -1, one second each way,
		// until stop1 calls iTween.Stop on it.
		GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-0.1f);
		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-1f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		 
	}  

	/// <summary>
	/// Follows newpotato. At 0.1 s, partway through potato1's one-second flip, it raises l4 to l6
	/// to sorting order 8. Two seconds later it enables the m6 collider and makes the cutter
	/// draggable, drawing it at order 9 so it sits above those sprites. It then sets
	/// GameManager.Instance.i to 6; Start, offp1 and offp2 set it back to 1.
	/// </summary>
	IEnumerator rotatepatato()
	{
		yield return new WaitForSeconds(0.1f);  
		l4.GetComponent<SpriteRenderer>().sortingOrder = 8;
		l5.GetComponent<SpriteRenderer>().sortingOrder = 8;
		l6.GetComponent<SpriteRenderer>().sortingOrder = 8;

		yield return new WaitForSeconds(2f);  

		GameObject.Find("great").GetComponent<AudioSource>().Play();   
		GameObject.Find("m6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("cutter").AddComponent<Drag>();
		GameObject.Find("cutter").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
		GameManager.Instance.i=6; 

	}
	/// <summary>
	/// Same timing as rotatepatato, for the potato2 set. Sprites p4 to p6 go to order 8, then p6's
	/// collider is enabled, the cutter becomes draggable and GameManager.Instance.j becomes 6.
	/// Start and offp3 reset j.
	/// </summary>
	IEnumerator rotatepatato2()
	{
		yield return new WaitForSeconds(0.1f);   
		GameObject.Find("p4").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("p5").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("p6").GetComponent<SpriteRenderer>().sortingOrder = 8;

		yield return new WaitForSeconds(2f);  

		GameObject.Find("great").GetComponent<AudioSource>().Play();   
		GameObject.Find("p6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("cutter").AddComponent<Drag>();
		GameObject.Find("cutter").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
		GameManager.Instance.j=6; 

	}  
	/// <summary>
	/// Same timing as rotatepatato, for sprites b4 to b6. It enables b6's collider and sets
	/// GameManager.Instance.k to 6; Start sets k back to 1.
	/// </summary>
	IEnumerator rotatepatato3()
	{
		yield return new WaitForSeconds(0.1f);  
		GameObject.Find("b4").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("b5").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("b6").GetComponent<SpriteRenderer>().sortingOrder = 8;

		yield return new WaitForSeconds(2f);  

		GameObject.Find("great").GetComponent<AudioSource>().Play();   
		GameObject.Find("b6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("cutter").AddComponent<Drag>();
		GameObject.Find("cutter").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
		GameManager.Instance.k=6;  

	}   
	/// <summary>
	/// Same timing as rotatepatato, for sprites d4 to d6. It enables d6's collider and sets
	/// GameManager.Instance.m to 6; Start and offp4 reset m.
	/// </summary>
	IEnumerator rotatepatato4()
	{
		yield return new WaitForSeconds(0.1f);  
		GameObject.Find("d4").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("d5").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("d6").GetComponent<SpriteRenderer>().sortingOrder = 8;

		yield return new WaitForSeconds(2f);  

		GameObject.Find("great").GetComponent<AudioSource>().Play();   
		GameObject.Find("d6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("cutter").AddComponent<Drag>();
		GameObject.Find("cutter").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
		GameManager.Instance.m=6;  

	}  
	/// <summary>
	/// Same timing as rotatepatato, for sprites f4 to f6. It enables f6's collider and sets
	/// GameManager.Instance.n to 6; Start and offp5 reset n.
	/// </summary>
	IEnumerator rotatepatato5()
	{
		yield return new WaitForSeconds(0.1f);  
		GameObject.Find("f4").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("f5").GetComponent<SpriteRenderer>().sortingOrder = 8;
		GameObject.Find("f6").GetComponent<SpriteRenderer>().sortingOrder = 8;

		yield return new WaitForSeconds(2f);  

		GameObject.Find("great").GetComponent<AudioSource>().Play();   
		GameObject.Find("f6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("cutter").AddComponent<Drag>();
		GameObject.Find("cutter").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
		GameManager.Instance.n=6;  

	}   
	#endregion 

	/// <summary>
	/// Shows a banner at the bottom centre through DorbeVan. It then sets the hand hint bobbing at
	/// the belt button, from y -1.15 to -0.396 and back each second.
	/// </summary>
	void Start () 
	{ 
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
 		  
		GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
 		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
		// Resets the shared state when the scene loads, because GameManager.Instance is a
		// singleton. p = 1 makes stop1 and switchonmachine start at "potato1"; the belt handlers
		// then raise p to 2, 3, 4, 5 and 6.
		GameManager.Instance.i=1;  
		GameManager.Instance.j=1;  
		GameManager.Instance.k=1;   
		GameManager.Instance.countp1=0;   
		GameManager.Instance.p=1;  
		GameManager.Instance.m=1;  
		GameManager.Instance.n=1;    
	}
	
	void Update () {
	}
	
	  
	/// <summary>
	/// Plays the Hit_03 burst and bsound, then leaves through hello. The object named next, which
	/// offp3 slides in to x 3.72, is the one that leads here.
	/// </summary>
	public void gotonext()
	{
	   GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
	   GameObject.Find("bsound").GetComponent<AudioSource>().Play();
	   StartCoroutine("hello");
    }

	/// <summary>
	/// Starts a belt run without changing GameManager.Instance.p. With p still at 1 from Start, the
	/// following stop1 enables potato1. This run carries belt2 to x 3.12, and beltmovement1 to 5
	/// carry it to 10.31, 16.72, 24.12, 30.61 and 40.12. MoveTo targets are absolute, so repeating
	/// a run leaves the belt where it is.
	/// </summary>
	public void beltmovement()
	{ 

	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
   
    GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		// The belt button is disabled for the run and turned to z 150 over 0.2 s. stop1 turns it
		// back to 0, and delay re-enables it.
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		  
    	// The hand hint is stopped and hidden while the belt moves; delay shows it again at the
    	// belt button.
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;

		// Each wheel gets a relative ping-pong rotation on z over 4 s that keeps swinging until
		// stop1 calls iTween.Stop on it.
		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}

		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",3.12f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		StartCoroutine("delay");
	}
	/// <summary>
	/// Set as the belt action by offp1, which has already parented potato1 to belt2, so this tween
	/// carries the potato along. Setting p to 2 makes the next stop1 enable potato2 and the next
	/// switchonmachine lift potato2 and enable collider n1.
	/// </summary>
	public void beltmovement1()
	{    

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
    	GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;

		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}
		
		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",10.31f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameManager.Instance.p=2;
		StartCoroutine("delay");
	} 
	/// <summary>
	/// Set by offp2 after potato2 is put on belt2. With p at 3, stop1 enables potato3 and
	/// switchonmachine enables a1.
	/// </summary>
	public void beltmovement2()
	{   
	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
    GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		 
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;

		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}

		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",16.72f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		 GameManager.Instance.p=3;
		StartCoroutine("delay");
	}    
	/// <summary>
	/// Set by offp3 after potato3 is put on belt2. With p at 4, stop1 enables potato4 and
	/// switchonmachine enables c1.
	/// </summary>
	public void beltmovement3()
	{   
	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
    GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		 
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;

		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}

		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",24.12f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameManager.Instance.p=4;
		StartCoroutine("delay");
	}  
	/// <summary>
	/// Set by offp4 after potato4 is put on belt2. With p at 5, stop1 enables potato5 and
	/// switchonmachine enables e1.
	/// </summary>
	public void beltmovement4()
	{    
	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
    GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		 
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		
		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}
		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",30.61f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameManager.Instance.p=5;
		StartCoroutine("delay");
	} 
	/// <summary>
	/// Last run, set by offp5. It sets p = 6, so stop1 re-arms no potato, and it plays the
	/// finishing particles.
	/// </summary>
	public void beltmovement5()
	{    
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
    GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",150f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		  
    	iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		  
		for(int i = 0; i < 12; i++) {
		    iTween.RotateBy(wheels[i],iTween.Hash("z", 100f, "time", 4f, "islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}

		 iTween.MoveTo(GameObject.Find("belt2"),iTween.Hash("x",40.12f,"y",0.63f,"time",2.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		// This run is the only one that also fires the hit, fire and star3 particle systems as the
		// belt starts.
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fire").GetComponent<ParticleSystem>().Play();
		GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
		GameManager.Instance.p=6;
		StartCoroutine("delay");
	}  
	
	/// <summary>
	/// Ends a belt run. It stops machinesound, turns the belt button back to z 0 and halts every
	/// wheel tween, leaving the button disabled. The hand is stopped and shown in place. It then
	/// reads p as left by the last belt run, so after beltmovement2 sets p to 3, the hand moves
	/// onto potato3 and potato3's button is enabled.
	/// </summary>
	public void stop1()
	{
	GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();

		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=false;
	 
		  iTween.Stop(GameObject.Find("hand4"));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
	 

		  iTween.RotateTo(GameObject.Find("beltbtn"), iTween.Hash("z",0f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		   
 	for(int i = 0; i < 12; i++) {
		   iTween.Stop(wheels[i]);
			}
		if (GameManager.Instance.p <= 5) {
			GameObject.Find("hand4").transform.localPosition = new Vector2(-0.22f,0.02f);
			// The object name is built from p, so each potato must keep the name potato1 to
			// potato5 for its stage.
			GameObject.Find("potato" + GameManager.Instance.p).GetComponent<tk2dButton>().enabled=true;

		}
	}
	 
	
	/// <summary>
	/// Lowers the machine to y 1.91 over 1 s, enables onbtn and moves the hand onto it. It also
	/// disables potato1's button so this step cannot be repeated. switchonmachine disables onbtn
	/// again.
	/// </summary>
	public void peelp1()
	{  

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("msound").GetComponent<AudioSource>().Play(); 
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.91,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("potato1").GetComponent<tk2dButton>().enabled=false;

		GameObject.Find("hand4").transform.localPosition = new Vector2(-0.08f,1.48f);
	}
	/// <summary>
	/// Same as peelp1, except that it disables potato2's button.
	/// </summary>
	public void peelp2()
	{  
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("msound").GetComponent<AudioSource>().Play(); 
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.91,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("potato2").GetComponent<tk2dButton>().enabled=false;

		GameObject.Find("hand4").transform.localPosition = new Vector2(-0.08f,1.48f);
	}
	/// <summary>
	/// Same as peelp1, except that it disables potato3's button.
	/// </summary>
	public void peelp3()
	{  
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("msound").GetComponent<AudioSource>().Play(); 
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.91,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("potato3").GetComponent<tk2dButton>().enabled=false;

		GameObject.Find("hand4").transform.localPosition = new Vector2(-0.08f,1.48f);
	}
	/// <summary>
	/// Same as peelp1, except that it disables potato4's button.
	/// </summary>
	public void peelp4()
	{ 
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("msound").GetComponent<AudioSource>().Play(); 
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.91,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("potato4").GetComponent<tk2dButton>().enabled=false;

		GameObject.Find("hand4").transform.localPosition = new Vector2(-0.08f,1.48f);
	}
	/// <summary>
	/// Same as peelp1, except that it disables potato5's button.
	/// </summary>
	public void peelp5()
	{ 
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("msound").GetComponent<AudioSource>().Play(); 
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",1.91,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("potato5").GetComponent<tk2dButton>().enabled=false;

		GameObject.Find("hand4").transform.localPosition = new Vector2(-0.08f,1.48f);
	}
	
	/// <summary>
	/// Hides the hand, disables onbtn, then raises the machine to y 3.95 with the current potato
	/// attached. p picks which collider becomes active: 1 gives l1, 2 gives n1, 3 gives a1, 4 gives
	/// c1 and 5 gives e1. Only stage 1 also shows a hand sweeping from (-2.44, -1.65) to (-0.08,
	/// 2.596) and back each second. At every stage the cutter then gets a Drag component and a
	/// non-kinematic Rigidbody.
	/// </summary>
	public void switchonmachine()
	{  

		GameObject.Find("btnsound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled=false;
		// Parenting comes before the MoveTo so that the potato rises with the machine from the
		// start. The offp coroutines later move it under belt2.
		GameObject.Find("potato"+GameManager.Instance.p).transform.parent = GameObject.Find("machine").transform;

		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",3.95f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));

		if(GameManager.Instance.p==1)
		{  
					GameObject.Find("hand4").transform.localPosition = new Vector2(-2.44f,-1.65f);
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
					iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",-0.08f,"y",2.596f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
			GameObject.Find("l1").GetComponent<BoxCollider>().enabled=true; 
		 
		}
		 
		else if(GameManager.Instance.p==2)
		{   
			GameObject.Find("n1").GetComponent<BoxCollider>().enabled=true;

		}  
		else if(GameManager.Instance.p==3)
		{   
			GameObject.Find("a1").GetComponent<BoxCollider>().enabled=true;

		} 
		else if(GameManager.Instance.p==4)
		{   
			GameObject.Find("c1").GetComponent<BoxCollider>().enabled=true;

		} 
		else if(GameManager.Instance.p==5)
		{   
			GameObject.Find("e1").GetComponent<BoxCollider>().enabled=true;

		}   
		
			GameObject.Find("cutter").AddComponent<Drag>();
			GameObject.Find("cutter").GetComponent<Rigidbody>().isKinematic=false;
	  
	} 
	 
	/// <summary>
	/// Disables potato1's button, flips potato1 to y -180 over 1 s and hides the hand, then leaves
	/// the rest of the step to rotatepatato. The coroutine is started by string, so renaming it
	/// breaks this call without a compile error.
	/// </summary>
	public void newpotato()
	{   
		GameObject.Find("potato1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("potato1"),iTween.Hash("y",-180f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		StartCoroutine("rotatepatato");
	}   

	/// <summary>
	/// Same as newpotato for potato2, handing over to rotatepatato2.
	/// </summary>
	public void newpotato2()
	{   
		GameObject.Find("potato2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("potato2"),iTween.Hash("y",-180f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));		
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		StartCoroutine("rotatepatato2");
	}  
	/// <summary>
	/// Same as newpotato for potato3, handing over to rotatepatato3.
	/// </summary>
	public void newpotato3()
	{   
		GameObject.Find("potato3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("potato3"),iTween.Hash("y",-180f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		StartCoroutine("rotatepatato3");
	}   
	/// <summary>
	/// Same as newpotato for potato4, handing over to rotatepatato4.
	/// </summary>
	public void newpotato4()
	{   
		GameObject.Find("potato4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("potato4"),iTween.Hash("y",-180f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		StartCoroutine("rotatepatato4");
	}   
	/// <summary>
	/// Same as newpotato for potato5, handing over to rotatepatato5.
	/// </summary>
	public void newpotato5()
	{   
		GameObject.Find("potato5").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("potato5"),iTween.Hash("y",-180f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		StartCoroutine("rotatepatato5");
	}            

 
	/// <summary>
	/// Same steps as offbtnwork, but it also plays msound and lowers the machine only to y 2.01.
	/// Its tween ends by calling offp2, which sends potato2 to the belt.
	/// </summary>
	public void offbtnwork1()
	{
		 
		GameObject.Find("msound").GetComponent<AudioSource>().Play();
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled=false;
		// Sorting order 1 draws the used off button beneath sprites with higher order.
		GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder=1;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		// OnComplete names offp2 as a string aimed at this gameObject, so the private coroutine is
		// reached by name when the one-second move ends.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.01,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"OnComplete", "offp2","OnCompleteTarget", gameObject));
	 
	
	}  
	/// <summary>
	/// Plays the amazing sound and waits 1.1 s. It then moves potato2 under belt2, raises the
	/// machine back to y 2.9, points the belt button at beltmovement2 and returns the hand to its
	/// bob at the belt button. The hand's z rotation is set to 0 over 0.01 s before it reappears.
	/// It resets GameManager.Instance.i and countp1, as offp1 does.
	/// </summary>
	private IEnumerator offp2()
	{

		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.1f);   

		GameObject.Find("potato2").transform.parent=GameObject.Find("belt2").transform;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.9,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="beltmovement2";

		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
	
		iTween.RotateTo(GameObject.Find("hand4"),iTween.Hash("z",0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		GameManager.Instance.i=1;  
		GameManager.Instance.countp1=0;  
	}

	/// <summary>
	/// Plays the button sound and hit2, disables the off button and sends it back to order 1, and
	/// hides the hand. It lowers the machine to y 2.137; the end of that one-second move calls
	/// offp1 by name.
	/// </summary>
	public void offbtnwork()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder=1;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.137,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"OnComplete", "offp1","OnCompleteTarget", gameObject));
	
	}  
	/// <summary>
	/// Finishes stage 1. potato1 is moved under belt2 so that the next belt run, beltmovement1,
	/// carries it. The belt button is pointed at that method, the machine goes back to y 2.9, and i
	/// and countp1 return to 1 and 0.
	/// </summary>
	private IEnumerator offp1()
	{
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.1f);   

		GameObject.Find("potato1").transform.parent=GameObject.Find("belt2").transform;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.9,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="beltmovement1";
		iTween.RotateTo(GameObject.Find("hand4"),iTween.Hash("z",0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		GameManager.Instance.i=1;  
		GameManager.Instance.countp1=0;   
	}   
	/// <summary>
	/// Same steps as offbtnwork, with the end of the machine's move calling offp3.
	/// </summary>
	public void offbtnwork2()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder=1;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.137,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"OnComplete", "offp3","OnCompleteTarget", gameObject));
	 
	}  
	/// <summary>
	/// Works like offp1 for potato3, with the belt button pointed at beltmovement3. It also slides
	/// the object named next to x 3.72 with a bounce, which opens the way to gotonext. It resets j
	/// and countp1.
	/// </summary>
	private IEnumerator offp3()
	{

		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.1f);   

		GameObject.Find("potato3").transform.parent=GameObject.Find("belt2").transform;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.9,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="beltmovement3";

		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.72f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce)); 

		iTween.RotateTo(GameObject.Find("hand4"),iTween.Hash("z",0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
					iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
		GameManager.Instance.j=1;  
		GameManager.Instance.countp1=0;  
	}   


	/// <summary>
	/// Same steps as offbtnwork, with the end of the machine's move calling offp4.
	/// </summary>
	public void offbtnwork4()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder=1;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.137,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"OnComplete", "offp4","OnCompleteTarget", gameObject));
	 
	}  
	/// <summary>
	/// Works like offp1 for potato4, with the belt button pointed at beltmovement4. It resets m and
	/// countp1.
	/// </summary>
	private IEnumerator offp4()
	{
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.1f);   

		GameObject.Find("potato4").transform.parent=GameObject.Find("belt2").transform;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.9,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="beltmovement4";

		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

    	iTween.RotateTo(GameObject.Find("hand4"),iTween.Hash("z",0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
					GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
					iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		
		GameManager.Instance.m=1;  
		GameManager.Instance.countp1=0;  
	}   
	/// <summary>
	/// Same steps as offbtnwork, with the end of the machine's move calling offp5.
	/// </summary>
	public void offbtnwork5()
	{
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("offbtn").GetComponent<SpriteRenderer>().sortingOrder=1;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.137,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"OnComplete", "offp5","OnCompleteTarget", gameObject));
	 
	}  
	/// <summary>
	/// Works like offp1 for potato5, pointing the belt button at beltmovement5, the last run. It
	/// resets n and countp1.
	/// </summary>
	private IEnumerator offp5()
	{

		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.1f);   

		GameObject.Find("potato5").transform.parent=GameObject.Find("belt2").transform;
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",2.9,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("beltbtn").GetComponent<tk2dButton>().ActionUp="beltmovement5";
		GameObject.Find("psound").GetComponent<AudioSource>().Play(); 
		GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

		 
		iTween.RotateTo(GameObject.Find("hand4"),iTween.Hash("z",0f,"time",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand4").transform.localPosition = new Vector2(4.09f,-1.15f);
					iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.396f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		

		GameManager.Instance.n=1;  
		GameManager.Instance.countp1=0;   
	}  
}  
