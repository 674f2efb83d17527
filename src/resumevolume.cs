using UnityEngine;

public class resumevolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Restores full volume only when sound is not muted, so a mute setting stays in force.
        if (!sceneManager.mute)
        {

            AudioListener.volume = 1f;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
