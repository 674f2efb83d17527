/*
 * Toggles between on-screen left/right buttons and a steering wheel, switching which objects are
 * active and the steering flags on RedCar's RCCCarControllerV2. The static ChangeControll records
 * the current mode (1 for buttons, 0 for the wheel) and lasts across scenes. Start applies
 * nothing, so the first toggle goes by that value alone.
 */
using UnityEngine;


public class ChangeControl : MonoBehaviour {

	/*
	 	ChangeControl = 1 Turn on Touch Control Butttons
	 	ChangeControl = 0 Turn on Steering Wheel
	 */
	public static int ChangeControll = 1;
	public GameObject RedCar;
	public GameObject Right;
	public GameObject Left;
	public GameObject steering;
 
	void Start () {


	}
	
	void Update () {

	}

	public void StearingOnOff() {
		if( ChangeControll == 0 ) {
			Right.SetActive(true);
			Left.SetActive(true);
			steering.SetActive(false);
			RedCar.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			RedCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			ChangeControll = 1;
		} else if( ChangeControll == 1 ) {
			Right.SetActive(false);
			Left.SetActive(false);
			steering.SetActive(true);
			RedCar.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			RedCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
			ChangeControll = 0;
		}
	}
}
