using UnityEngine;
using System.Collections;

public class playaudio : MonoBehaviour {
    public AudioClip message;
    public AudioSource audioS;

    // Use this for initialization
    void Start ()
    {
        StartCoroutine(playaudio1());
    }
	
	// Update is called once per frame
	void Update ()
    {
	}
    /// <summary>
    /// Plays the message once, 1.5 seconds after the object starts, at full volume.
    /// </summary>
    IEnumerator playaudio1()

    {
        yield return new WaitForSeconds(1.5f);
        // Plays on the AudioSource attached to this object, not on the audioS field.
        GetComponent<AudioSource>().PlayOneShot(message,1);
    }
}
