using UnityEngine;
using UnityEngine.UI;

public class particle_trigger : MonoBehaviour {

    public ParticleSystem ps;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Only objects tagged "fertilizer" react.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.transform.tag == "fertilizer")
        {

            GameObject.Find("f-fall").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(other.gameObject, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 0f), "time", 0.5f, "easetype",
                iTween.EaseType.linear));
            // Making the collider a trigger stops the grown item from blocking physics bodies.
            other.gameObject.GetComponent<BoxCollider>().isTrigger = true;
            // Every hit adds 0.004, so 250 hits fill the bar from 0 to 1.
            GameObject.Find("Image").GetComponent<Image>().fillAmount += 0.004f;
        }
      
    }
}
