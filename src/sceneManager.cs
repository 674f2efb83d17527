/*
 * Drives the menus: buttons set the static level and mute values, which outlive scene loads, and
 * move between menu, selection and game scenes. Most missions go through LoadGameScene, which
 * shows an interstitial and resets the named native banners before loading "scene 1". Banners are
 * removed by the name given when shown; menus use Native1 and Native2 in the top corners, the
 * career panel Native3 and Native4.
 */
using UnityEngine;
public class sceneManager : MonoBehaviour {


	public GameObject loading;

	public GameObject setting;

	/// <summary>
	/// Mission number; the shown thundermanager turns on snow for 1, 4 and 11 and rain for 5, 6 and
	/// 12. missionFree, mission14 and mission15 set 14 to 16.
	/// </summary>
	public static int level;
	/// <summary>
	/// Set only by soundon and soundoff; Start here and carstart set volume to 1 only when it is
	/// false.
	/// </summary>
	public static bool mute;

	public GameObject carrearselection, weatherselection;

	void Start () {
		// Preloads an interstitial so the first LoadGameScene or Gotomainmenu has one to show.
		admob.Admob.Instance().initAdmob("", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");

		admob.Admob.Instance().loadInterstitial();

		if (!mute)
			AudioListener.volume = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Swaps the corner banners Native1 and Native2 for Native3 and Native4 and opens the career
	/// panel; BackFromCareer undoes exactly this.
	/// </summary>
	public void carrearchose()
	{	admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE3_UNIT_ID", "Native3");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE4_UNIT_ID", "Native4");

		carrearselection.SetActive(true);
	}
	
	public void BackFromCareer()
	{	admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE1_UNIT_ID", "Native1");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE2_UNIT_ID", "Native2");

		carrearselection.SetActive(false);
	}
	
	/// <summary>
	/// Missions 1 to 13 follow one pattern: loading overlay, LoadGameScene, then the level number.
	/// </summary>
	public	void mission1()
	{		
		loading.SetActive (true);
		
		
		LoadGameScene();
		
		level=1;
		
	}
	
	public	void mission2()
	{		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=2;
		
	}
	
	public	void mission3()
	{		
		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=3;
		
	}
	
	public	void mission4()
	{		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=4;
		
	}
	
	public	void mission5()
	{		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=5;
		
	}
	
	public	void mission6()
	{			
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=6;
		
	}
	
	public	void mission7()
	{		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=7;
		
		
	}
	
	public	void mission8()
	{			
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=8;
		
		
	}
	
	public	void mission9()
	{		
		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=9;
		
	}
	
	public	void mission10()
	{		
		loading.SetActive (true);
		
		LoadGameScene();
		
		level=10;
		
	}
	
	public	void mission11()
	{		
		LoadGameScene();
		
		loading.SetActive (true);
		
		level=11;
		
		
	}
	
	public	void mission12()
	{		
		LoadGameScene();
		
		loading.SetActive (true);
		
		level=12;
		
		
	}
	
	public	void mission13()
	{
		LoadGameScene();
		
		loading.SetActive (true);
		
		level=13;
		Debug.Log (level+"mission13");
		
	}
	
	/// <summary>
	/// Free mode uses level 14; the Native1 and Native2 banners shown here are removed again inside
	/// LoadGameScene, which leaves only Native4.
	/// </summary>
	public void missionFree()
	{
		
		loading.SetActive (true);
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE1_UNIT_ID", "Native1");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE2_UNIT_ID", "Native2");
		LoadGameScene();
		
		level=14;
		
	}
	
	/// <summary>
	/// Loads "NewDemo" directly, skipping LoadGameScene and its ad calls; levels 15 and 16 come
	/// from this and mission15.
	/// </summary>
	public void mission14()
	{
		
		loading.SetActive (true);
		
		Application.LoadLevel("NewDemo");
		
		level=15;
		
	}
	
	public void mission15()
	{
		
		loading.SetActive (true);
		Application.LoadLevel("NewDemo");
		
		level=16;
		
	}
	
	/// <summary>
	/// Resets the static levelndscript.totalenemy before opening bus selection, as sceneselection
	/// and playagain also do.
	/// </summary>
	public void BUSSselection()
	{
		
		levelndscript.totalenemy=0;
		
		loading.SetActive (true);
		
		Application.LoadLevel("busselection");
	}
	
	
	/// <summary>
	/// Shows the loaded interstitial, then requests the next one at once so a later call has one
	/// ready. Clears every named banner Native1 to Native6 and shows a single 480x320 Native4 at
	/// bottom centre, so removeNativeBanner("Native4") elsewhere also clears it.
	/// </summary>
	void LoadGameScene()
	{
		admob.Admob.Instance().showInterstitial();
		admob.Admob.Instance().loadInterstitial();
		
		admob.Admob.Instance().removeNativeBanner("Native1"); 
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		
		admob.Admob.Instance().removeNativeBanner("Native4");
		admob.Admob.Instance().removeNativeBanner("Native5");
		
		admob.Admob.Instance().removeNativeBanner("Native6");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(480,320), admob.AdPosition.BOTTOM_CENTER, 0, "YOUR_ADMOB_NATIVE4_UNIT_ID", "Native4");
		Application.LoadLevel ("scene 1");
	}
	
	public	void sceneselection()
	{	admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE1_UNIT_ID", "Native1");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE2_UNIT_ID", "Native2");
		
		levelndscript.totalenemy=0;
		
		Application.LoadLevel ("selection_scene");
	}
	
	
	
	
	/// <summary>
	/// Shows an interstitial and the corner banners before loading "mainmenu", and drops the career
	/// banners Native3 and Native4.
	/// </summary>
	public	void Gotomainmenu ()
	{
		admob.Admob.Instance().showInterstitial();
		admob.Admob.Instance().loadInterstitial();
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE1_UNIT_ID", "Native1");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE2_UNIT_ID", "Native2");
		Application.LoadLevel ("mainmenu");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
	}
	
	/// <summary>
	/// Reloads the current scene index; level is untouched, so the same mission replays with the
	/// enemy count reset.
	/// </summary>
	public void playagain()
	{	admob.Admob.Instance().removeNativeBanner("Native1"); 
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native4");
		
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE3_UNIT_ID", "Native3");	
		levelndscript.totalenemy=0;
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// soundon and soundoff change volume at once and record the choice in mute for later scenes.
	/// </summary>
	public void soundon ()
	{
		
		AudioListener.volume = 1f;
		
		mute=false;
	}
	
	
	
	public void soundoff ()
	{
		
		AudioListener.volume = 0f;
		
		mute=true;
	}
	
	
	public void settings()
	{
		
		setting.SetActive (true);
		
		
	}
	
	public void backsettings()
	{
		
		setting.SetActive (false);
		
		
	}
	
	public void moreapps()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
		
	}
	
	public void rateus()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.transportgame");
		
	}
	
	
	public void Quitapp()
	{
		
		Application.Quit();
		
		
	}
	
}
