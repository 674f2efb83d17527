/*
 * Checks the loading screen, the main menu's buttons and the small menu components through the
 * scenes they load, the ad banners and interstitials they leave, and the audio and static flags
 * they set. Engine.scenes gives the build order where a test needs scene indices. Engine.builders
 * runs a callback when a named scene is built, so a test can read statics at that moment. Menu()
 * gives each menu hidden loading, settings and career panels, whose activeSelf shows what a button
 * opened.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	[Fact]
	public void LoadingScreenShowsTheTopBannersAndLoadsTheMenuAfterFourSeconds()
	{
		Engine.scenes = new[] { "loading", "mainmenu" };
		// Console output is captured so the test can count how often the loading message is
		// logged; it is restored before the log is read.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Make<LoadingAds>();
		// Time is stopped first, so the check below proves the loading screen sets timeScale back
		// to 1.
		Time.timeScale = 0;
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(admob.AdPosition.BOTTOM_CENTER, Ads.banners["Native4"].position);
		// The menu loads after 4 s but not at 3.9 s, and the Native1 and Native2 banners replace
		// Native4.
		Engine.Run(3.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(new[] { "Native1", "Native2" }, Ads.banners.Keys.OrderBy(k => k));
		Console.SetOut(console);
		Assert.Equal(1, log.ToString().Split("Waiting for Loading").Length - 1);
	}

	[Fact]
	public void LoadingScreenLoadsTheMenuAtOnceOnALaterVisit()
	{
		Engine.scenes = new[] { "loading", "mainmenu" };
		// A nonzero checkLoading skips the wait: scene index 1 loads in the first frame and no
		// banner is requested.
		LoadingAds.checkLoading = 1;
		Make<LoadingAds>();
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Ads.banners);
	}

	[Fact]
	public void MenuStartSetsUpAdsAndTheCareerPanelSwapsTheBanners()
	{
		sceneManager menu = Menu();
		AudioListener.volume = 0;
		Engine.Frame();
		Assert.True(Ads.interstitialLoaded);
		Assert.Equal("YOUR_ADMOB_INTERSTITIAL_UNIT_ID", Ads.interstitialUnitId);
		Assert.Equal(1, AudioListener.volume);
		// With mute set, Start leaves the volume at 0 instead of raising it to 1.
		sceneManager.mute = true;
		AudioListener.volume = 0;
		Menu();
		Engine.Frame();
		Assert.Equal(0, AudioListener.volume);
		// SendMessage calls the method by name, as a button would. The career panel swaps the
		// banners to Native3 and Native4, and BackFromCareer swaps them back.
		menu.gameObject.SendMessage("carrearchose");
		Assert.True(menu.carrearselection.activeSelf);
		Assert.Equal(new[] { "Native3", "Native4" }, Ads.banners.Keys.OrderBy(k => k));
		menu.BackFromCareer();
		Assert.False(menu.carrearselection.activeSelf);
		Assert.Equal(new[] { "Native1", "Native2" }, Ads.banners.Keys.OrderBy(k => k));
	}

	[Fact]
	public void MissionShowsTheInterstitialAndScene1ReadsItsLevel()
	{
		int levelInScene = 0;
		// The builder runs when scene 1 is built and records sceneManager.level. This shows that
		// mission3 sets level 3 before the load.
		Engine.builders["scene 1"] = () => levelInScene = sceneManager.level;
		sceneManager menu = Menu();
		Engine.Frame();
		menu.carrearchose();
		menu.gameObject.SendMessage("mission3");
		Assert.True(menu.loading.activeSelf);
		// The shown interstitial is counted and a new one is loaded. Only the 480-wide Native4
		// banner is left while scene 1 loads on the next frame.
		Assert.Equal(1, Ads.interstitialsShown);
		Assert.True(Ads.interstitialLoaded);
		Assert.Equal(new[] { "Native4" }, Ads.banners.Keys);
		Assert.Equal(480, Ads.banners["Native4"].size.width);
		Engine.Frame();
		Assert.Equal("scene 1", Application.loadedLevelName);
		Assert.Equal(3, levelInScene);
	}

	[Fact]
	public void Mission14LoadsNewDemoWithNoAd()
	{
		Menu().mission14();
		Engine.Frame();
		Assert.Equal("NewDemo", Application.loadedLevelName);
		Assert.Equal(15, sceneManager.level);
		Assert.Equal(0, Ads.interstitialsShown);
	}

	[Fact]
	public void MenuMovesLoadTheirScenes()
	{
		// Both selection moves reset totalenemy to 0 before loading.
		levelndscript.totalenemy = 4;
		Menu().BUSSselection();
		Engine.Frame();
		Assert.Equal("busselection", Application.loadedLevelName);
		Assert.Equal(0, levelndscript.totalenemy);

		levelndscript.totalenemy = 4;
		Menu().sceneselection();
		Engine.Frame();
		Assert.Equal("selection_scene", Application.loadedLevelName);
		Assert.Equal(0, levelndscript.totalenemy);
		Assert.Equal(new[] { "Native1", "Native2" }, Ads.banners.Keys.OrderBy(k => k));

		Menu().mission1();
		Engine.Frame();
		Menu().Gotomainmenu();
		Engine.Frame();
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(new[] { "Native1", "Native2" }, Ads.banners.Keys.OrderBy(k => k));

		// Scene 1 is loaded first so that playagain reloads it. The builder flag shows the scene
		// was built again, and only Native3 remains.
		Engine.scenes = new[] { "mainmenu", "scene 1" };
		Application.LoadLevel("scene 1");
		Engine.Frame();
		bool rebuilt = false;
		Engine.builders["scene 1"] = () => rebuilt = true;
		Menu().playagain();
		Engine.Frame();
		Assert.True(rebuilt);
		Assert.Equal(new[] { "Native3" }, Ads.banners.Keys);
	}

	[Fact]
	public void SoundSettingsAndLinks()
	{
		sceneManager menu = Menu();
		menu.soundoff();
		Assert.Equal(0, AudioListener.volume);
		Assert.True(sceneManager.mute);
		menu.soundon();
		Assert.Equal(1, AudioListener.volume);
		Assert.False(sceneManager.mute);

		menu.settings();
		Assert.True(menu.setting.activeSelf);
		menu.backsettings();
		Assert.False(menu.setting.activeSelf);

		menu.moreapps();
		menu.rateus();
		menu.Quitapp();
		// moreapps and rateus each open one URL; Quitapp only asks to quit.
		Assert.Equal(2, Application.urlsOpened.Count);
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void VolumeComesBackUnlessMuted()
	{
		AudioListener.volume = 0;
		Make<resumevolume>();
		Engine.Frame();
		Assert.Equal(1, AudioListener.volume);

		// resumevolume restores full volume on its first frame unless mute is set.
		AudioListener.volume = 0;
		sceneManager.mute = true;
		Make<resumevolume>();
		Engine.Frame();
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void CareerOrFreeModeHidesTheAnimatedCameraAndLoadsSelection()
	{
		// The animated camera object exists before carrearSelection starts, and it is hidden by
		// the first frame.
		GameObject animcan = new GameObject("animcan");
		EVP.carrearSelection selection = Make<EVP.carrearSelection>();
		Engine.Frame();
		Assert.False(animcan.activeSelf);
		selection.freemode();
		Engine.Frame();
		Assert.True(EVP.managelevel.free);
		Assert.Equal("selection_scene", Application.loadedLevelName);
		selection.carrearmode();
		Assert.False(EVP.managelevel.free);
	}

	[Fact]
	public void WeatherChoiceIsStoredAndLoadsScene1()
	{
		changeweather weather = Make<changeweather>();
		weather.loading = Hidden("loading");
		weather.rain();
		Engine.Frame();
		Assert.Equal("rain", changeweather.weather);
		Assert.True(weather.loading.activeSelf);
		Assert.Equal("scene 1", Application.loadedLevelName);
	}

	[Fact]
	public void PlayAreaLoadsOnStart()
	{
		Make<loadscreeen>();
		Engine.Frame();
		Assert.Equal("playarea 2", Application.loadedLevelName);
	}
}
