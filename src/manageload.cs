using UnityEngine;

public class manageload : MonoBehaviour
{

	// Use this for initialization
	void Start () {

        // Both upper cargo objects start hidden.
        uperbox.SetActive(false);
        uperbarel.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public GameObject uperbox;
    public GameObject uperbarel;
}
