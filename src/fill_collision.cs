/*
 * Runs a repeating chip-fill sequence that starts when an object carrying this component and
 * tagged f1, f3 or f4 collides with one tagged f2. OnCollisionEnter plays the fall sound and three
 * particle systems, snaps the nine pieces c1 to c3, a1 to a3 and b1 to b3 back to their start
 * positions and starts one of three loops: againcollide for f1, againcollide1 for f3 and
 * againcollide2 for f4. Each loop waits a second, tweens the nine pieces down, advances the shared
 * GameManager.Instance.game counter and restarts itself by name until the counter passes its
 * limit. The last pass disables that round's three colliders, resets the pieces, enables onbtn1,
 * shows the hand8 hint and sets game back to 0.
 */
using UnityEngine;
using System.Collections;

public class fill_collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
		

		
	}
	/// <summary>
	/// One pass of the f1 round: after 1 s the three pieces in each column tween to a common target
	/// with times 0.5, 0.8 and 1 s, so they land one after another, and the longest tween lasts
	/// exactly as long as the next pass's wait.
	/// </summary>
	IEnumerator againcollide(){
		
		yield return new WaitForSeconds(1);

		// The c pieces keep x -2.29 and drop to y 0.24, so c1 covers 3.31 - 0.24 = 3.07 units in
		// 0.5 s; the a pieces keep x -0.32 and drop to 0.32; the b pieces shift from x 1.72 to
		// 1.62 and drop to 0.34.
		iTween.MoveTo(GameObject.Find("c1"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c2"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c3"),iTween.Hash("x",-2.29f,"y",0.24f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));


		iTween.MoveTo(GameObject.Find("a1"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a2"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a3"),iTween.Hash("x",-0.32f,"y",0.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));


		iTween.MoveTo(GameObject.Find("b1"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b2"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b3"),iTween.Hash("x",1.62f,"y",0.34f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		// game is a single counter on GameManager used by all three loops on every component, and
		// within this class it is reset only when a round ends, so a round's length depends on its
		// value when the loop starts.
		GameManager.Instance.game++;
		Debug.Log(GameManager.Instance.game);

		// With game at 0 when the round starts, the passes that raise it to 1 through 50 restart
		// the loop and the 51st takes the else branch, so a round lasts 51 passes of at least one
		// second each.
		if(GameManager.Instance.game<=50){
		// The restart uses the string form so that StopCoroutine("againcollide") in
		// OnCollisionEnter can reach the newest link of the chain; this pass then simply runs to
		// its end.
		StartCoroutine("againcollide");
		}
		else{
			// A disabled collider receives no more collision messages, so while these three stay
			// off, contacts on them cannot start this round again.
			GameObject.Find ("c11").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c11a").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c11b").GetComponent<BoxCollider>().enabled = false;

			// The pieces go back to the same start positions that OnCollisionEnter uses, leaving
			// them stacked above their targets.
			GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
			GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
			
			GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);

			GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
			GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);

			GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);


			GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);

			GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
			
			GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1off";
			// In this loop onbtn1 is enabled at once and hand8 appears 0.5 s later; againcollide1
			// and againcollide2 instead wait 1.5 s and then do both together.
			yield return new WaitForSeconds(0.5f);
			GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand8").transform.localPosition = new Vector2(-2.34f,2.7f);
			GameManager.Instance.game = 0;
		}
	}
	/// <summary>
	/// Same pass as againcollide but for the f3 round, with a limit of 30: starting from game 0,
	/// passes 1 through 30 restart it and the 31st ends the round by disabling c12, c12a and c12b.
	/// </summary>
	IEnumerator againcollide1(){
		
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("c1"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c2"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c3"),iTween.Hash("x",-2.29f,"y",0.24f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		
		iTween.MoveTo(GameObject.Find("a1"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a2"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a3"),iTween.Hash("x",-0.32f,"y",0.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		
		iTween.MoveTo(GameObject.Find("b1"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b2"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b3"),iTween.Hash("x",1.62f,"y",0.34f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		GameManager.Instance.game++;
		Debug.Log(GameManager.Instance.game);
		
		if(GameManager.Instance.game<=30){
			StartCoroutine("againcollide1");
		}
		else{
			GameObject.Find ("c12").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c12a").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c12b").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
			GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
			GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);
			
			GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
			GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
			GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);
			
			
			GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);
			
			GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
			
			GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
			// Because the wait comes after the reset, onbtn1 and hand8 become active together 1.5
			// s after the pieces snap back.
			yield return new WaitForSeconds(1.5f);

			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1off";
			GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand8").transform.localPosition = new Vector2(-2.34f,2.7f);
			GameManager.Instance.game = 0;
		}
	}
	/// <summary>
	/// Same pass for the f4 round, with the same limit of 30 as againcollide1; its last pass
	/// disables c13, c13a and c13b.
	/// </summary>
	IEnumerator againcollide2(){
		
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("c1"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c2"),iTween.Hash("x",-2.29f,"y",0.24f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("c3"),iTween.Hash("x",-2.29f,"y",0.24f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		
		iTween.MoveTo(GameObject.Find("a1"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a2"),iTween.Hash("x",-0.32f,"y",0.32f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("a3"),iTween.Hash("x",-0.32f,"y",0.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		
		iTween.MoveTo(GameObject.Find("b1"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b2"),iTween.Hash("x",1.62f,"y",0.34f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("b3"),iTween.Hash("x",1.62f,"y",0.34f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		GameManager.Instance.game++;
		Debug.Log(GameManager.Instance.game);
		
		if(GameManager.Instance.game<=30){
			StartCoroutine("againcollide2");
		}
		else{
			GameObject.Find ("c13").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c13a").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("c13b").GetComponent<BoxCollider>().enabled = false;

			GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
			GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
			GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);
			
			GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
			GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
			GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);

			GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);
			GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
			GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("onbtn1").GetComponent<tk2dButton>().ActionUp = "btn1off";
			GameObject.Find ("hand8").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand8").transform.localPosition = new Vector2(-2.34f,2.7f);
			GameManager.Instance.game = 0;
		}
	}
	/// <summary>
	/// Unity calls this when this object's collider starts touching another, provided at least one
	/// of the two has a non-kinematic Rigidbody. Each branch pairs this object's tag (f1, f3 or f4)
	/// with the other's tag f2, so one handler serves all three rounds; the ifs are separate, but
	/// an object carries one tag, so at most one of them runs.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(this.gameObject.transform.tag=="f1"&&col.transform.tag=="f2" )
		{
		Debug.Log("collision");
		// The sound and particles play on every qualifying contact, even while that round's loop
		// is already running.
		GameObject.Find("chipsfall").GetComponent<AudioSource>().Play();
		GameObject.Find("particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle3").GetComponent<ParticleSystem>().Play();
		// Snapping the pieces back first means the fresh loop's first pass tweens them down from
		// their start stacks.
		GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
		GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
		GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);

		GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
		GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
		GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);


		GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);

		GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
		GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
		// A loop already running on any of the round's three packages is stopped first, so another
		// qualifying collision does not start a second loop that counts game twice as fast.
		GameObject.Find ("c11").GetComponent<fill_collision>().StopCoroutine("againcollide");
		GameObject.Find ("c11a").GetComponent<fill_collision>().StopCoroutine("againcollide");
		GameObject.Find ("c11b").GetComponent<fill_collision>().StopCoroutine("againcollide");
		// StopCoroutine with a name stops only coroutines that were started by that name on that
		// same component, which is why both this handler and the loop's self-restart use the
		// string overload; the fresh chain then runs on this object.
		StartCoroutine("againcollide");
		}
// The f3 round repeats the same reset with the c12 group and againcollide1.
if(this.gameObject.transform.tag=="f3"&&col.transform.tag=="f2" )
		{
		Debug.Log("collision2");
		GameObject.Find("chipsfall").GetComponent<AudioSource>().Play();
		GameObject.Find("particle3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
			GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
			GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);
			
			
			GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
			GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
			GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);
			
			
			GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);
			
			GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
			GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
		GameObject.Find ("c12").GetComponent<fill_collision>().StopCoroutine("againcollide1");
		GameObject.Find ("c12a").GetComponent<fill_collision>().StopCoroutine("againcollide1");
		GameObject.Find ("c12b").GetComponent<fill_collision>().StopCoroutine("againcollide1");
		StartCoroutine("againcollide1");
		}
// The f4 round repeats it with the c13 group and againcollide2.
if(this.gameObject.transform.tag=="f4"&&col.transform.tag=="f2" )
		{
		Debug.Log("collision3");
		GameObject.Find("chipsfall").GetComponent<AudioSource>().Play();
		GameObject.Find("particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("c1").transform.localPosition = new Vector2(-2.29f,3.31f);
			GameObject.Find("c2").transform.localPosition = new Vector2(-2.29f,3.91f);
			GameObject.Find("c3").transform.localPosition = new Vector2(-2.29f,4.3f);
			
			
			GameObject.Find("a1").transform.localPosition = new Vector2(-0.32f,3.31f);
			GameObject.Find("a2").transform.localPosition = new Vector2(-0.32f,3.74f);
			GameObject.Find("a3").transform.localPosition = new Vector2(-0.32f,4.21f);
			
			
			GameObject.Find("b1").transform.localPosition = new Vector2(1.72f,3.31f);
			
			GameObject.Find("b2").transform.localPosition = new Vector2(1.72f,3.75f);
			GameObject.Find("b3").transform.localPosition = new Vector2(1.72f,4.18f);
		GameObject.Find ("c13").GetComponent<fill_collision>().StopCoroutine("againcollide2");
		GameObject.Find ("c13a").GetComponent<fill_collision>().StopCoroutine("againcollide2");
		GameObject.Find ("c13b").GetComponent<fill_collision>().StopCoroutine("againcollide2");
		StartCoroutine("againcollide2");
		}
	}
}
