using UnityEngine;

public class WHEELrOTATOR : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns by -270 degrees about Z every frame, so the spin speed follows the frame rate.
		transform.Rotate (0, 0, -270f);
	}
}
