/*
 * Stops this spline-driven vehicle while it touches objects tagged "bus" or "Traffic", honks on
 * each new contact, and restarts it at speed 5 three seconds after contact ends.
 */
using UnityEngine;
using System.Collections;
public class TrafficController : MonoBehaviour {

	public AudioClip hornSound;
	public AudioSource hornSoundPlayer;
	

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag=="bus"||collision.gameObject.tag=="Traffic")
		{
			gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(0); 
			
			hornSoundPlayer.PlayOneShot(hornSound ,1.0F);

		}
	}
	/// <summary>
	/// Runs each physics step while touching, so a delayed restart that fires mid-contact is undone
	/// on the next step.
	/// </summary>
	void OnCollisionStay(Collision collision)
	{
		if(collision.gameObject.tag=="bus"||collision.gameObject.tag=="Traffic")
		{
			gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(0); 
			

		}
	}
	void OnCollisionExit(Collision collision)
	{
		if(collision.gameObject.tag=="bus"||collision.gameObject.tag=="Traffic")
		{
			
			
			StartCoroutine(waittoStartVehicle());
			

		}
	}
	IEnumerator waittoStartVehicle()
	{
		yield return new WaitForSeconds(3);
		gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(5);
	}
}
