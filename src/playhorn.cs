using UnityEngine;

public class playhorn : MonoBehaviour {

	public AudioClip hornSound;

	/// <summary>
	/// Sounds the horn on this object's AudioSource; avoidtrafic calls it on the object named "horn".
	/// </summary>
	public void playhorn1() {
		GetComponent<AudioSource>().PlayOneShot(hornSound, 1.0F);
	}
}
