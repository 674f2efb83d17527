using UnityEngine;
using System.Collections;

public class wouldYouLikeToRateUS : MonoBehaviour {
	public GameObject RateUs;

	// Use this for initialization
	void Start () {
		RateUs.SetActive (false);
	}

	IEnumerator WaitAndDie() {
		yield return new WaitForSeconds(3);
		RateUs.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
	
	}


	public void OnTriggerEnter (Collider col) {
		if (col.tag.Contains ("Player")) {
			// Each Player entry starts another three-second timer. Showing the prompt a second
			// time changes nothing.
			StartCoroutine(WaitAndDie());
			
			return ;
		}

	}

}
