using UnityEngine;

public class redtruck : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Sets the shared truck selection to 1 whenever this object starts.
        changetruck.trucknum = 1;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
