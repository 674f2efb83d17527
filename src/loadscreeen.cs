using UnityEngine;

public class loadscreeen : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Loads the scene named "playarea 2" as soon as this object starts.
        Application.LoadLevel("playarea 2");
    }
	
	// Update is called once per frame
	void Update () {

	}
}
