/*
 * Runs an animated menu screen. Start sets up looping tweens for the machine parts, the "next"
 * button and the title, starts the background music when it is not already playing, and launches
 * two coroutines that restart themselves. delay drives a belt-and-stand cycle, and delay1 moves
 * items c1 to c4 into place one at a time, then resets them. gotonext plays feedback and, one
 * second later, loads the loading scene with scene number 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainscene : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
        iTween.RotateTo(GameObject.Find("next"), iTween.Hash("z", 20f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Ping-pong loops go to the target and back forever; "islocal" makes positions and angles
        // relative to the parent.
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.39f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("machine1a"), iTween.Hash("z", 0, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("needle"), iTween.Hash("z", 10, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateBy(GameObject.Find("machine1a1"), iTween.Hash("z", 100, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", 2.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        iTween.RotateTo(GameObject.Find("title"), iTween.Hash("z", 5, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine("delay");
        StartCoroutine("delay1");
        // The check keeps a track that is already playing from restarting at the beginning.
        if (GameObject.Find("bgsound").GetComponent<AudioSource>().isPlaying == false)
        {
            GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Loop counter for delay1, kept as a field; after each round it is set back to 1, so the c1
    /// line at the end addresses the first item.
    /// </summary>
    int j;
    /// <summary>
    /// One cycle lasts 11 seconds. The belt moves to x 2.6, 3.71 and 8.72 in 1.5-second steps with
    /// pauses, then jumps back to -4.17 in 0.01 seconds while the stand lowers from -0.11 to -0.52.
    /// The next call raises the stand again.
    /// </summary>
    IEnumerator delay()
    {
        
        iTween.MoveTo(GameObject.Find("st1"), iTween.Hash("y", -0.11f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 2.6f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 3.71f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3);
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", 8.72f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3.5f);
        iTween.MoveTo(GameObject.Find("belt2"), iTween.Hash("x", -4.17f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("st1"), iTween.Hash("y", -0.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3);
        StartCoroutine("delay");
    }
    IEnumerator delay1()
    {
        
         
        // Runs for j = 1 to 4, one second apart: each item is brought to sorting order 20 and
        // moved to local (-0.02, 0.38) in half a second, and the hand's swing tween is started
        // again.
        for (j = 1; j <= 4; j++)
        {
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 20f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
         GameObject.Find("c" + j).GetComponent<SpriteRenderer>().sortingOrder = 20;
        iTween.MoveTo(GameObject.Find("c" + j), iTween.Hash("x", -0.02, "y", 0.38f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        }
        yield return new WaitForSeconds(1.5f);
        j = 1;
        // After a 1.5-second pause the four items go back to their own start positions. Their
        // colliders are enabled and their scale is set back to 1 almost at once, so each round
        // starts from the same state even if something changed them.
        GameObject.Find("c1").transform.localPosition = new Vector2(0.48f, -1.07f);
        GameObject.Find("c2").transform.localPosition = new Vector2(0.44f, -1.27f);
        GameObject.Find("c3").transform.localPosition = new Vector2(0.33f, -1.51f);
        GameObject.Find("c4").transform.localPosition = new Vector2(0.25f, -1.82f);
        GameObject.Find("c1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("c2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("c3").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("c4").GetComponent<BoxCollider>().enabled = true;
        iTween.ScaleTo(GameObject.Find("c1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("c2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("c3"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("c4"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("c" + j).GetComponent<SpriteRenderer>().sortingOrder = 20;
        StartCoroutine("delay1");
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    public void gotonext()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bsound").GetComponent<AudioSource>().Play();
        StartCoroutine("hello");
    }
       
    /// <summary>
    /// LoadScene completes on the next frame, so the ad call after it still runs in this one.
    /// </summary>
    IEnumerator hello()
    {
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 0;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        TeldetixAli.ShowUnityAd();
    }

    /// <summary>
    /// Opens an external store page through Application.OpenURL; more does the same for a second
    /// page.
    /// </summary>
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snackmaker");
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
}
