using UnityEngine;

public class barrierUpDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	
	public void OnTriggerEnter (Collider col) {
		// Contains accepts any tag that includes "Player", not only that exact tag.
		if (col.tag.Contains ("Player")) {
			gameObject.GetComponent<Animation> ().Play ();
		}
	}
	


}
