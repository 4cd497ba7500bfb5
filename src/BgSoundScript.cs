using UnityEngine;

/// <summary>
/// Keeps the music object alive across scene loads so playback is not restarted.
/// </summary>
public class BgSoundScript : MonoBehaviour {

    static BgSoundScript instance;

    void Start ()
    {
        // A return to the title builds the music object again; the one kept from before plays on.
        if (instance != null) { Destroy(this.gameObject); return; }
        instance = this;
        DontDestroyOnLoad(this.gameObject);
	}
	void Update ()
	{	
	}
}
