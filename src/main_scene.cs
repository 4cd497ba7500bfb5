/*
 * Sets up the title screen. Start clears the shared GameManager counters and flags, drops three
 * machines in one after another, and brings in the character and the button. Two coroutines
 * restart themselves to keep the eyes blinking and the mouth moving. main_scene_next plays an
 * effect and loads "scene_1" three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class main_scene : MonoBehaviour
{
    
    // Use this for initialization
    void Start()
    {
        
		GameManager.Instance.dig_count = 0;
		GameManager.Instance.fill_count = 0;
		GameManager.Instance.wash_count = 0;
        GameManager.Instance.corn_count = 0;
		GameManager.Instance.p1 = false;
		GameManager.Instance.p2 = false;
		GameManager.Instance.p3 = false;
		GameManager.Instance.p4 = false;
        GameManager.Instance.p5 = false;
        GameManager.Instance.p6 = false;
        GameManager.Instance.enter_loop = false;
        GameManager.Instance.a = false;
        GameManager.Instance.b1 = false;
        GameManager.Instance.c1 = false;
        GameManager.Instance.bug_bool = false;
        GameManager.Instance.spray_collider = false;

        // Fixes a 3:2 width-to-height ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 1.5f;
        StartCoroutine(eyes());
        StartCoroutine(mouth());


        // With delays of 0, 2 and 4 seconds and 2-second moves, the three machines land one after
        // another, at 2, 4 and 6 seconds.
        iTween.MoveTo(GameObject.Find("salt_machine"), iTween.Hash("y", 2.3f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2));
        iTween.MoveTo(GameObject.Find("oil_machine"), iTween.Hash("y", 2.3f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2, "delay", 2));
        iTween.MoveTo(GameObject.Find("peper_machine"), iTween.Hash("y", 2.3f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2, "delay", 4));
        iTween.RotateBy(GameObject.Find("text"), iTween.Hash("z", 180, "easetype", iTween.EaseType.easeInOutCirc, "looptype", iTween.LoopType.pingPong));
        // When the 2-second scale ends, iTween calls stop_itween on this object, which ends the
        // endless rotation started above.
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "stop_itween", "onCompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("character"), iTween.Hash("y", -2.3f, "easetype", iTween.EaseType.easeInOutBounce, "time", 2, "delay", 3));
        iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("y", -1.0f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 5));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void stop_itween()
    {
         
        // Stop clears every tween on "text", including the ping-pong rotation, before the text is
        // turned back to zero.
        iTween.Stop(GameObject.Find("text"));
        iTween.RotateTo(GameObject.Find("text"), iTween.Hash("rotation", new Vector3(0.0f, 0.0f, 0.0f)));

    }
    /// <summary>
    /// Each pass sends the closed-eye sprite behind (order -1) after 1 second and brings it forward
    /// (order 11) 2 seconds later. It then starts a fresh copy of itself, so the blink repeats
    /// every 3 seconds while this component runs.
    /// </summary>
    IEnumerator eyes()
    { 
        yield return new WaitForSeconds(1f);
        GameObject.Find("closeEyes").GetComponent<SpriteRenderer>().sortingOrder =-1;
        yield return new WaitForSeconds(2f);
        GameObject.Find("closeEyes").GetComponent<SpriteRenderer>().sortingOrder =11;
        StartCoroutine(eyes());
    }
    /// <summary>
    /// Repeats every 4.5 seconds. At 3.5 seconds the open mouth and sprite "3" are drawn on top and
    /// the hand tilts to 8.6 degrees. One second later both drop behind and the hand tilts to
    /// -7.21.
    /// </summary>
    IEnumerator mouth()
    {
        yield return new WaitForSeconds(3.5f);
        GameObject.Find("open-mouth").GetComponent<SpriteRenderer>().sortingOrder = 23;
        GameObject.Find("3").GetComponent<SpriteRenderer>().sortingOrder = 24;
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 8.6f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("open-mouth").GetComponent<SpriteRenderer>().sortingOrder = -1;
        GameObject.Find("3").GetComponent<SpriteRenderer>().sortingOrder = -24;
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", -7.21f, "easetype", iTween.EaseType.linear, "islocal", true));
        StartCoroutine(mouth());
    }
    public void main_scene_next()
    {
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        // With the Button component disabled, further clicks stop firing, so the delayed load is
        // scheduled only once.
        GameObject.Find("Button").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("click_4 (1)").GetComponent<AudioSource>().Play();
        Invoke("hello",3);
        
    }
    public void hello()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("scene_1");
    }

    public void rate_us()
    {
       
        
    }

    public void more()
    {
        
    }
	
}
