/*
 * On start, shows a bottom-centre banner ad, puts five trail renderers on the "bg" sorting layer,
 * sets a hint hand swinging, enables the "box5" collider and resets two GameManager values.
 * gotonext plays an effect and a sound, then one second later opens the loading scene with scene
 * number 13.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadboxes : MonoBehaviour
{
    public TrailRenderer[] trail1;
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomCenter);

        // The loop reads indices 0 to 4, so trail1 must hold at least five renderers or this
        // throws.
        for (int i = 0; i < 5; i++)
        {
            trail1[i].sortingLayerName = "bg";
            trail1[i].sortingOrder = 6;
        }

        GameObject.Find("hand13").transform.localPosition = new Vector2(-2.61f, 0.98f);
        // The hand starts at local (-2.61, 0.98) and ping-pongs to (1.49, 0.24), taking one second
        // each way.
        iTween.MoveTo(GameObject.Find("hand13"), iTween.Hash("x", 1.49f, "y", 0.24f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("box5").GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.countl1 = 0;
        GameManager.Instance.inc = 4;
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
    IEnumerator hello()
    {
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 13;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        TeldetixAli.ShowUnityAd();
    }
}
