using UnityEngine;

namespace SWS {
/// <summary>
/// Traffic avoidance script to be added to a game object, to avoid collision in between game objects.
/// </summary>
public class avoidtrafic : MonoBehaviour {

    // Use this for initialization
    public GameObject horn;
    public GameObject car;
    public bool walk;
    void Start () {
        walk = true;


    }
	
	// Update is called once per frame
	void Update () {
	}

    public void stop1()
    {
        walk = false;
        // A zero-second pause stops the vehicle on its spline immediately.
        car.GetComponent<splineMove>().Pause(0f);
    }
    public void play1()
    {
        car.GetComponent<splineMove>().Resume();
    }
    // Pause the SWS when the player is within the trigger
    void OnTriggerEnter(Collider other)
    {
            // Only the player stops the traffic car; other colliders pass through.
            if (other.tag == "Player")
            {

                // Looked up by name on every entry, so an object named "horn" with a playhorn
                // component must exist.
                horn = GameObject.Find("horn");
                horn.gameObject.GetComponent<playhorn>().playhorn1();
                stop1();
            }
    }
        // Resume the SWS when the player has left the trigger
        void OnTriggerExit(Collider other)
        {
            if (other.tag == "Player")
            {
                walk = true;
                
                // Leaving the trigger resumes the vehicle from where it paused on its path.
                play1();

            }
        }
    

   
   
}
}
