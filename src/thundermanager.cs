using UnityEngine;
using System.Collections;

/// <summary>
/// This object is the lightning flash: scale 0 hides it and scale 1 shows it.
/// </summary>
public class thundermanager : MonoBehaviour
{
	public AudioClip thundersound, thunder2;
	public AudioSource audio;
	public GameObject rain, Snow;
	// Use this for initialization
	void Start ()
	{
		if(sceneManager.level==1||sceneManager.level==4||sceneManager.level==11)
		{
			Snow.SetActive(true);		
		}else{
			Snow.SetActive(false);	
		}
		if(sceneManager.level==5||sceneManager.level==6||sceneManager.level==12)
		{
			gameObject.SetActive(true);				
			rain.SetActive(true);			
			gameObject.transform.localScale = new Vector3(0, 0, 0);
			StartCoroutine(thunderstorm());
		}else
		{	gameObject.SetActive(false);		
			rain.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	IEnumerator thunderstorm()
	{
		while(true){
			Debug.Log("coroutine called");
			// Each cycle waits twice, so flashes come 4.0 to 7.8 seconds apart; sound is 0 or 1 and
			// picks the clip.
			float wait = Random.Range(2.0f, 3.9f);
			int sound=Random.Range(0,2);
			
			yield return new WaitForSeconds (wait);
			gameObject.transform.localScale = new Vector3(0, 0, 0);
			yield return new WaitForSeconds (wait);
			gameObject.transform.localScale = new Vector3(1, 1, 1);
			if(sound==0){
				audio.PlayOneShot(thundersound , 0.7F);
				
			}else{audio.PlayOneShot(thunder2, 0.7F);}
			
			
		}
	}
	
}
