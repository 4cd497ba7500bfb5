using UnityEngine;

/// <summary>
/// Keeps the music object alive across scene loads so playback is not restarted.
/// </summary>
public class BgSoundScript : MonoBehaviour {

    void Start ()
    {
        DontDestroyOnLoad(this.gameObject);
	}
	void Update ()
	{	
	}
}
