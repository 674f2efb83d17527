/*
 * When an object whose tag contains "bus" enters this trigger, it is pushed upward, the explosion
 * is shown, and the object is destroyed after four seconds. A coroutine then shows the game-over
 * panel, mutes and pauses the game, and shows an interstitial from the first ad source that
 * reports one ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class blast : MonoBehaviour {

	public GameObject explosion;
	public GameObject gameOverPanel;
	public GameObject fire;
	// Use this for initialization
	void Start () {
		explosion.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnTriggerEnter (Collider col) {
		if (col.tag.Contains ("bus")) {
			print ("here");
			col.gameObject.GetComponent<Rigidbody>().AddForce(0f,800,0f,ForceMode.Acceleration);

			explosion.SetActive(true);
			// The colliding object needs at least nine children, and the one at index 8 is turned
			// on.
			col.transform.GetChild(8).gameObject.SetActive(true);

			Destroy (col.gameObject, 4);
			StartCoroutine(WaitAndDie());
			return ;
		}

	}

	IEnumerator WaitAndDie() {
		yield return new WaitForSeconds(3);
			gameOverPanel.SetActive (true);
		AudioListener.volume = 0;
		Time.timeScale = 0;
        // This wait uses real time, because Time.timeScale is now 0 and a scaled wait would never
        // finish.
        yield return new WaitForSecondsRealtime(2);
        if (Heyzap.HZInterstitialAd.isAvailable())
        {
            Heyzap.HZInterstitialAd.show();
        }
        else if (Advertisement.IsReady())
        {

            Advertisement.Show();

        }
        else
        {
            AppLovin.ShowInterstitial();
        }
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_NATIVE_AD_UNIT_ID_5", "Native2");
   }


}
