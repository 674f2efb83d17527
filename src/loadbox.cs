/*
 * When the player's collider enters this trigger, it shows the fade object. After 1.5 s it freezes
 * the car and shows the load object; 3 s later it restores the car, hides the fade and deactivates
 * this trigger object, so it fires only once.
 */
using UnityEngine;
using System.Collections;

public class loadbox : MonoBehaviour
{
   public GameObject load;
    public GameObject fade;

    public  GameObject car;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            car = GameObject.FindGameObjectWithTag("Player");
            fade.SetActive(true);
            StartCoroutine(loadluggage());

        }
    }

    IEnumerator loadluggage()
    {

        yield return new WaitForSeconds(1.5f);
        car.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        car.gameObject.GetComponent<RCCCarControllerV2>().enabled = false;
        load.SetActive(true);


        // Together these two waits keep the car frozen for 3 s.
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(2f);

        car.gameObject.GetComponent<RCCCarControllerV2>().enabled = true;
        car.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        fade.SetActive(false);
        gameObject.SetActive(false);
    }
}
