// Stand-in for the car-controller asset: RCCCarControllerV2 and RCCCarCamera with the fields the
// game's scripts set, and no car physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
