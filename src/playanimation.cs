using UnityEngine;

public class playanimation : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame, so the "maleWalk" clip is kept playing continuously.
        gameObject.GetComponent<Animation>().Play("maleWalk");
    }
}
