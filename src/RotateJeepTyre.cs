using UnityEngine;

public class RotateJeepTyre : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 270 degrees about X each frame, so the spin follows the frame rate.
		transform.Rotate(270,0,0);
	}
}
