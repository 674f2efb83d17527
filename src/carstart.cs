/*
 * Silences audio and hides the RCC canvas just after start; start1 restores sound unless
 * sceneManager.mute is set, plays the impact clip and reveals the canvas.
 */
using UnityEngine;
using System.Collections;

public class carstart : MonoBehaviour
{
	public GameObject rcccanvas;
	public AudioClip impact;
	public AudioSource audio;

	// Use this for initialization
	void Start ()
	{
		rcccanvas=GameObject.Find("RCCCanvas");
		StartCoroutine(disablecanvas());
		
	}
	
	// Update is called once per frame
	void Update ()
	{}
	IEnumerator disablecanvas()
	{
		yield return new WaitForSeconds(0.16f);
		AudioListener.volume = 0f;
		rcccanvas.SetActive(false);
	}
	public void start1()
	{
		StartCoroutine(startcar());
	}
	public IEnumerator startcar()
	{		
		if (!sceneManager.mute)
			AudioListener.volume = 1f;
		audio.PlayOneShot(impact, 0.7f);
		// Shrinking hides the object while this coroutine keeps running; deactivating it now would
		// stop the coroutine before the canvas returns.
		gameObject.transform.localScale=new Vector3(0,0,0);
		yield return new WaitForSeconds(0.5f);
		rcccanvas.SetActive(true);
		gameObject.SetActive(false);
	}
}
