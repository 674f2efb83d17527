/*
 * Shows a loading banner and then loads scene index 1. The static checkLoading makes only the
 * first run wait four seconds and swap banners.
 */
using UnityEngine;
using System.Collections;

public class LoadingAds : MonoBehaviour {

	public static int checkLoading=0;

	void Start() {

				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(480, 320), admob.AdPosition.BOTTOM_CENTER, 0,"YOUR_NATIVE_AD_UNIT_ID_4","Native4");
		

		// Time scale is reset because another scene can leave it at 0, and the WaitForSeconds
		// below uses scaled time, so it would never end at 0.
		Time.timeScale = 1;
		StartCoroutine (LevelLoading());

	}

	void Update() {
	}

	//Solving Crappy i-track Manual Loading Scene;
	IEnumerator LevelLoading() {
		if(checkLoading == 0) {
			Debug.Log ("Waiting for Loading . . . ");
			yield return new WaitForSeconds(4f);

			
			Debug.Log ("Loading New Menu Level");
			admob.Admob.Instance().removeNativeBanner("Native3");

			admob.Admob.Instance().removeNativeBanner("Native4");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 132), admob.AdPosition.TOP_LEFT, 0,"YOUR_NATIVE_AD_UNIT_ID_1","Native1");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 132), admob.AdPosition.TOP_RIGHT, 0,"YOUR_NATIVE_AD_UNIT_ID_2","Native2");

			
			Application.LoadLevel(1);
			// Still runs after LoadLevel, because the load takes effect later, so later runs take
			// the quick else path.
			checkLoading = 1;
			
		} else {



			admob.Admob.Instance().removeNativeBanner("Native4");
			Application.LoadLevel(1);

		}


	}

	public void StartApp() {
	}
}
