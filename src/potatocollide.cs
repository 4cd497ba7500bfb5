/*
 * Runs a potato-cutting step: when a potato carrying this script is struck by a body tagged "cut",
 * a timed coroutine plays sounds and particles, pins the cutter, slides one numbered slice off the
 * potato with iTween, then gives the cutter back to the player. The potato's tag picks one of ten
 * branches. Plain tags count a GameManager index up and tags ending in "a" count it down, and each
 * potato builds its slice names from its own index (i, j, k, m or n). Every finished cut raises
 * the shared GameManager.Instance.countp1. A total of 3 or 6 ends a round by enabling a tk2dButton
 * and showing the hint sprite "hand4" again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using tk2dRuntime.TileMap;

/// <summary>
/// Sits on each potato object. Its tag, not its name, decides which branch of the collision handler
/// runs, so one script serves all five potatoes in both their plain and "a" forms. Start and Update
/// are empty, so all work happens in the collision coroutine.
/// </summary>
public class potatocollide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Potato1 cutting process
	IEnumerator OnCollisionEnter(Collision col)
	{
		//first potato
		if(gameObject.transform.tag=="potato1" && col.transform.tag=="cut"){
			// Unity runs an OnCollisionEnter that returns IEnumerator as a coroutine, so the
			// yields below pause this sequence without blocking the frame. This branch needs this
			// potato tagged "potato1" and the other body tagged "cut". Any other pairing fails
			// every check and the coroutine ends at once.
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			// Stops any iTween running on the hint sprite before hiding it, so no tween keeps
			// moving it while it is invisible. The same object is found by name again at the end
			// of the round to show it.
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			Debug.Log (GameManager.Instance.i);
			// Turning off this potato's BoxCollider stops further contacts with the cutter from
			// starting a second copy of this coroutine while the first is still running. Nothing
			// in this handler turns it back on.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Removing Drag takes the cutter out of the player's control for the length of the
			// animation. A new Drag is added at the end only while slices remain.
			Destroy (col.gameObject.GetComponent<Drag>());
			// Slices 1 and 2 are cut with the cutter at x = -0.85 and later ones at x = -0.67. For
			// example, i = 2 gives -0.85 and i = 3 gives -0.67. The Vector2 becomes a local
			// position with z = 0.
			if (GameManager.Instance.i <= 2) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			// Kinematic mode lets the iTween moves below drive the cutter without gravity or
			// contacts pushing it. It is cleared again once the slice has dropped.
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			// The potato tilts to 15 degrees over 2 seconds while the cutter drops to local y =
			// 1.13 over 1 second, both in local space and at constant speed.
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// Parenting slice "l"+i under the object named "cut" makes the slice ride along with
			// the cutter during the 1-second press; for i = 1 that slice is "l1". GameObject.Find
			// searches by name among active objects, so if either name is missing, Find returns
			// null and reading .transform throws.
			GameObject.Find("l"+GameManager.Instance.i).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			// The slice is found again using the current i, which this branch does not change
			// until after the drop. Both lookups reach the same slice only if nothing else alters
			// i during the wait. The slice then slides to local (0.42, -2.88) over 1 second and
			// snaps to -100 degrees in 0.01 seconds.
			iTween.MoveTo(GameObject.Find("l"+GameManager.Instance.i), iTween.Hash("x", 0.42f, "y", -2.88f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("l"+GameManager.Instance.i), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The drop sound plays half a second into the slide. The 1.2-second pause after it
			// lets the slide finish before the cutter is released, so one cut takes about 2.7
			// seconds from contact (1 + 0.5 + 1.2).
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			// i advances only after the slice has landed, so the next cut takes the next slice
			// name. Drag returns while i is at most 3. After slice 2, i becomes 3 and the cutter
			// can be dragged again; after slice 3, i becomes 4 and it stays put.
			GameManager.Instance.i++;
			if (GameManager.Instance.i <= 3) {
				col.gameObject.AddComponent<Drag> ();
			} 
			// Gravity and contacts resume on the cutter whether or not Drag came back.
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			// countp1 is shared by every branch in this handler, so the end test compares a total
			// across potatoes, not this potato's own cuts. The test uses ==, so it fires only on
			// the increment that lands exactly on 3.
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==3){
				// Enabling the potato1 button and setting its ActionUp string to "newpotato"
				// readies that button for the next step of the scene.
				GameObject.Find("potato1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("potato1").GetComponent<tk2dButton> ().ActionUp="newpotato";
				// The hint sprite, hidden at the start of each cut, reappears at local (-0.08,
				// 2.17).
				GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-0.08f, 2.17f);
				// The cutter slides to local (-2.54, 1.12) over 1 second. It is made kinematic
				// again so physics cannot shift it while the tween runs or afterwards.
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			}
		}
		//first potato with mashed potato
		else if(gameObject.transform.tag=="potato1a" && col.transform.tag=="cut"){
			// This branch handles the potato once it is tagged "potato1a". It runs the same
			// press-and-drop sequence, but i counts down and the slices are named "m"+i.
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.i);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			// The x choice is mirrored: i of 5 or more puts the cutter at -0.85, and smaller i
			// puts it at -0.67. So i = 6 or 5 gives -0.85, and i = 4 gives -0.67.
			if (GameManager.Instance.i >= 5) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The slice is taken with the current i. For example, i = 6 reparents "m6", and the
			// decrement after the drop makes the next cut take "m5".
			GameObject.Find("m"+GameManager.Instance.i).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			// Unlike the plain potato, this branch plays the "fab" sound as the slice starts to
			// slide, half a second before the drop sound.
			GameObject.Find("fab").GetComponent<AudioSource>().Play();
			// The slice lands at local (1.17, -3.08) and snaps to -100 degrees, using the same
			// timing as the plain branch.
			iTween.MoveTo(GameObject.Find("m"+GameManager.Instance.i), iTween.Hash("x", 1.17f, "y", -3.08f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("m"+GameManager.Instance.i), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			// i goes down by one after each slice. Drag returns only when the new i is 4, 5 or 6.
			// Cutting at i = 6 leaves 5, so another cut is allowed; cutting at i = 4 leaves 3, so
			// the cutter stays fixed.
			GameManager.Instance.i--;
			if (GameManager.Instance.i == 4 || GameManager.Instance.i == 6 || GameManager.Instance.i == 5) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			// The mashed round ends when the shared total reaches exactly 6, a different threshold
			// from the 3 used by the plain potato.
			if(GameManager.Instance.countp1==6){
				// Both the object named "cutter" and the colliding body are sent to local (-2.54,
				// 1.12): the first at once and the second by a 1-second tween.
				GameObject.Find("cutter").transform.localPosition = new Vector2 (-2.54f, 1.12f);
				// The "offbtn" button is enabled and its sprite raised to sorting order 8, so it
				// draws above sprites with lower order in the same layer. This branch leaves the
				// button's ActionUp unchanged; the other mashed branches set it.
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("offbtn").GetComponent<SpriteRenderer> () .sortingOrder=8;
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
				// The hint sprite returns at local (0.06, 2.52) and is turned to -90 degrees by a
				// 0.01-second tween. This placement differs from the (-0.08, 2.17) spot used after
				// a plain round.
				GameObject.Find("hand4").GetComponent<SpriteRenderer>() .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (0.06f, 2.52f);
				iTween.RotateTo(GameObject.Find("hand4"), iTween.Hash("z", -90f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			}
		}
		
		//second potato
		if(gameObject.transform.tag=="potato2" && col.transform.tag=="cut"){
			// Runs the same sequence for potato2, using GameManager index j and slices named
			// "n"+j. It differs from potato1 in the slice target (-1.73, -3.02), the 2-second wait
			// after the drop sound and the button action name.
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.j);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			// As with i: j = 1 or 2 puts the cutter at -0.85, and j = 3 puts it at -0.67.
			if (GameManager.Instance.j <= 2) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The slice name comes from j. For j = 2 the slice "n2" is parented under the object
			// named "cut" so it follows the press.
			GameObject.Find("n"+GameManager.Instance.j).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("n"+GameManager.Instance.j), iTween.Hash("x", -1.73f, "y", -3.02f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("n"+GameManager.Instance.j), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			// The 2-second pause makes a full cut here take 3.5 seconds from contact (1 + 0.5 + 2)
			// before the cutter is released.
			yield return new WaitForSeconds (2f);
			// j reaching 3 after the second slice still allows another drag. Reaching 4 after the
			// third does not.
			GameManager.Instance.j++;
			if (GameManager.Instance.j <= 3) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			// This branch also adds to the shared countp1 rather than a count of its own, so
			// potato2's end test at 3 depends on that shared total.
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==3){
				GameObject.Find("potato2").GetComponent<tk2dButton> ().enabled = true;
				// At the round's end the potato2 button is enabled with ActionUp "newpotato2", and
				// the cutter is parked as in potato1.
				GameObject.Find("potato2").GetComponent<tk2dButton> ().ActionUp="newpotato2";
				GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-0.08f, 2.17f);
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			}
		}
		//second potato with mashed potato
		else if(gameObject.transform.tag=="potato2a" && col.transform.tag=="cut"){
			// This is the mashed form of potato2: j counts down over slices "p"+j, with the same
			// 4-to-6 Drag window and the same end at a total of 6.
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.j);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			// j of 5 or more gives the cutter x = -0.85; j = 4 gives -0.67.
			if (GameManager.Instance.j >= 5) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("p"+GameManager.Instance.j).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);		
			// The slice lands at local (-0.72, -2.9). No "fab" sound plays in this branch, only
			// the drop sound half a second later.
			iTween.MoveTo(GameObject.Find("p"+GameManager.Instance.j), iTween.Hash("x", -0.72f, "y", -2.9f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("p"+GameManager.Instance.j), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			// Example: cutting "p5" leaves j = 4, which is in the Drag window, so the player can
			// cut again; cutting "p4" leaves j = 3 and ends dragging.
			GameManager.Instance.j--;
			if (GameManager.Instance.j == 4 || GameManager.Instance.j == 6 || GameManager.Instance.j == 5) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==6){
				GameObject.Find("cutter").transform.localPosition = new Vector2 (-2.54f, 1.12f);
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("offbtn").GetComponent<SpriteRenderer> () .sortingOrder=8;
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
				// The off button's ActionUp becomes "offbtnwork1" at the end of this round, so its
				// next use carries that value.
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().ActionUp="offbtnwork1";
				GameObject.Find("hand4").GetComponent<SpriteRenderer>() .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (0.06f, 2.52f);
				iTween.RotateTo(GameObject.Find("hand4"), iTween.Hash("z", -90f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			}
		}

		//potato three
		if(gameObject.transform.tag=="potato3" && col.transform.tag=="cut"){
			// potato3 repeats the pattern with index k and slices "a"+k. Each slice goes to local
			// (-3.38, -2.73), with the 2-second wait after the drop sound.
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.k);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			// k = 1 or 2 places the cutter at x = -0.85; larger k places it at -0.67.
			if (GameManager.Instance.k <= 2) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("a"+GameManager.Instance.k).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("a"+GameManager.Instance.k), iTween.Hash("x", -3.38f, "y", -2.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("a"+GameManager.Instance.k), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (2f);
			// k rises after the drop. Drag comes back while k is at most 3, so the third cut
			// leaves the cutter fixed.
			GameManager.Instance.k++;
			if (GameManager.Instance.k <= 3) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==3){
				GameObject.Find("potato3").GetComponent<tk2dButton> ().enabled = true;
				// A total of 3 enables the potato3 button with ActionUp "newpotato3" and shows the
				// hint at (-0.08, 2.17).
				GameObject.Find("potato3").GetComponent<tk2dButton> ().ActionUp="newpotato3";
				GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-0.08f, 2.17f);
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			}
		}
		//potato three with mashed potato
		else if(gameObject.transform.tag=="potato3a" && col.transform.tag=="cut"){
			// This is the mashed form of potato3: k counts down over slices "b"+k sent to (2.28,
			// -2.37). At a total of 6 the off button gets ActionUp "offbtnwork2".
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.k);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			if (GameManager.Instance.k >= 5) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("b"+GameManager.Instance.k).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("b"+GameManager.Instance.k), iTween.Hash("x", 2.28f, "y", -2.37f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("b"+GameManager.Instance.k), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			GameManager.Instance.k--;
			// With k counting down, cutting "b6" or "b5" leaves 5 or 4 and brings Drag back;
			// cutting "b4" leaves 3 and does not.
			if (GameManager.Instance.k == 4 || GameManager.Instance.k == 6 || GameManager.Instance.k == 5) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==6){
				GameObject.Find("cutter").transform.localPosition = new Vector2 (-2.54f, 1.12f);
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("offbtn").GetComponent<SpriteRenderer> () .sortingOrder=8;
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().ActionUp="offbtnwork2";
				GameObject.Find("hand4").GetComponent<SpriteRenderer>() .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (0.06f, 2.52f);
				iTween.RotateTo(GameObject.Find("hand4"), iTween.Hash("z", -90f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			}
		}

		//potato four
		if(gameObject.transform.tag=="potato4" && col.transform.tag=="cut"){
			// potato4 uses GameManager index m and slices "c"+m. Each slice goes to local (-2.36,
			// -2.38), with the 2-second wait and end action "newpotato4".
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.m);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			if (GameManager.Instance.m <= 2) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// m here is the GameManager field. With m = 3 the slice found is "c3", and the cutter
			// sits at x = -0.67 for that cut.
			GameObject.Find("c"+GameManager.Instance.m).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("c"+GameManager.Instance.m), iTween.Hash("x", -2.36f, "y", -2.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("c"+GameManager.Instance.m), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (2f);
			// m rises after each drop. Drag returns only while m is at most 3.
			GameManager.Instance.m++;
			if (GameManager.Instance.m <= 3) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==3){
				GameObject.Find("potato4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("potato4").GetComponent<tk2dButton> ().ActionUp="newpotato4";
				GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-0.08f, 2.17f);
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			}
		}
		//potato four with mashed potato
		else if(gameObject.transform.tag=="potato4a" && col.transform.tag=="cut"){
			// This is the mashed form of potato4: m counts down over slices "d"+m sent to (3.42,
			// -2.61). A total of 6 sets the off button's ActionUp to "offbtnwork4".
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.m);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			if (GameManager.Instance.m >= 5) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("d"+GameManager.Instance.m).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("d"+GameManager.Instance.m), iTween.Hash("x", 3.42f, "y", -2.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("d"+GameManager.Instance.m), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			// Cutting "d5" leaves m = 4 and allows another drag; cutting "d4" leaves 3 and ends
			// it.
			GameManager.Instance.m--;
			if (GameManager.Instance.m == 4 || GameManager.Instance.m == 6 || GameManager.Instance.m == 5) {
				col.gameObject.AddComponent<Drag> ();
			}  
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==6){
				GameObject.Find("cutter").transform.localPosition = new Vector2 (-2.54f, 1.12f);
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("offbtn").GetComponent<SpriteRenderer> () .sortingOrder=8;
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().ActionUp="offbtnwork4";
				GameObject.Find("hand4").GetComponent<SpriteRenderer>() .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (0.06f, 2.52f);
				iTween.RotateTo(GameObject.Find("hand4"), iTween.Hash("z", -90f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			}
		}
		
		//potato five
		if(gameObject.transform.tag=="potato5" && col.transform.tag=="cut"){
			// potato5 uses index n and slices "e"+n, which land at local (-0.52, -2.22). The end
			// action for this potato's button is "newpotato5".
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.n);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			if (GameManager.Instance.n <= 2) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("e"+GameManager.Instance.n).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("e"+GameManager.Instance.n), iTween.Hash("x", -0.52f, "y", -2.22f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("e"+GameManager.Instance.n), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			// Here the drop sound plays as the slide starts, with no half-second gap, so a full
			// cut takes 3 seconds (1 + 2) before the cutter is released.
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (2f);
			// n rises after the drop. The third cut leaves n at 4, so Drag is not added back.
			GameManager.Instance.n++;
			if (GameManager.Instance.n <= 3) {
				col.gameObject.AddComponent<Drag> ();
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==3){
				GameObject.Find("potato5").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find("potato5").GetComponent<tk2dButton> ().ActionUp="newpotato5";
				GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-0.08f, 2.17f);
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			}
		}
		//potato five with mashed potato
		else if(gameObject.transform.tag=="potato5a" && col.transform.tag=="cut"){
			// This is the mashed form of potato5: n counts down over slices "f"+n, which land at
			// (0.27, -2.73).
			GameObject.Find("cutters").GetComponent<AudioSource>().Play();
			GameObject.Find ("particle").GetComponent<ParticleSystem> ().Play ();
			iTween.Stop (GameObject.Find ("hand4"));
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> () .enabled = false;
			Debug.Log (GameManager.Instance.n);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag>());
			if (GameManager.Instance.n >= 5) {
				col.gameObject.transform.localPosition = new Vector2 (-0.85f, 1.82f);
			} 
			else {
				col.gameObject.transform.localPosition = new Vector2 (-0.67f, 1.82f);
			}
			col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
			iTween.RotateTo(gameObject, iTween.Hash("z", 15f, "time", 2f, "islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(col.gameObject, iTween.Hash("y", 1.13f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("f"+GameManager.Instance.n).transform.parent=GameObject.Find("cut").transform;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("f"+GameManager.Instance.n), iTween.Hash("x", 0.27f, "y", -2.73f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("f"+GameManager.Instance.n), iTween.Hash("z", -100f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
			// As in plain potato5, the drop sound follows the slide start at once, giving 2.2
			// seconds (1 + 1.2) from contact to release.
			GameObject.Find("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1.2f);
			// Cutting "f6" or "f5" leaves n at 5 or 4 and restores Drag; cutting "f4" leaves 3 and
			// keeps the cutter fixed.
			GameManager.Instance.n--;
			if (GameManager.Instance.n == 4 || GameManager.Instance.n == 6 || GameManager.Instance.n == 5) {
				col.gameObject.AddComponent<Drag> ();
			} 
			col.gameObject.GetComponent<Rigidbody>().isKinematic =false;
			Debug.Log("count: "+GameManager.Instance.countp1);
			GameManager.Instance.countp1++;
			if(GameManager.Instance.countp1==6){
				GameObject.Find("cutter").transform.localPosition = new Vector2 (-2.54f, 1.12f);
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("offbtn").GetComponent<SpriteRenderer> () .sortingOrder=8;
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.54f, "y", 1.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				col.gameObject.GetComponent<Rigidbody>().isKinematic =true;
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().enabled = true;
				// At a total of 6 the off button gets ActionUp "offbtnwork5".
				GameObject.Find("offbtn").GetComponent<tk2dButton> ().ActionUp="offbtnwork5";
				// The hint's rotation tween starts before the sprite is shown and moved. Each step
				// sets a separate property, so it ends at (0.06, 2.52) turned to -90 degrees, as
				// in the other mashed rounds.
				iTween.RotateTo(GameObject.Find("hand4"), iTween.Hash("z", -90f, "time", .01f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("hand4").GetComponent<SpriteRenderer>() .enabled = true;
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (0.06f, 2.52f);
			}
		}
		





	}
}
