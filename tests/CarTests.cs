/*
 * Game scripts are run here on the stub engine: each test builds objects, sets any static choice
 * the scripts read, then runs Engine.Frame or Engine.Run so Start, Update and coroutines fire, or
 * sends a message such as OnTriggerEnter through SendMessage. The checks then read plain stub
 * state: materials, activeSelf, AudioListener.volume, Time.timeScale, counts of ads shown and the
 * one-shot list of an AudioSource. Engine.Run(s) runs s / 0.02 frames, so each timed step is
 * checked just before and just after its deadline. A scene load or a time scale set by one step
 * carries into the next, because the world and the statics are static.
 */
using UnityEngine;
using Xunit;

public class CarTests : World
{
	/// <summary>
	/// Builds a car with a body Renderer, its materials and a front-flag Renderer; Start only runs
	/// at the next Engine.Frame, so set CheckColorSelection before that frame.
	/// </summary>
	ChangeCarColor Livery()
	{
		ChangeCarColor color = Make<ChangeCarColor>();
		color.gameObject.AddComponent<Renderer>();
		Materials(color);
		color.FrontFlag = Make<Renderer>("flag");
		return color;
	}

	[Fact]
	public void LiveryButtonPaintsAtOnceAndStartPaintsTheStoredChoice()
	{
		// The stored choice is read in Start: 3 paints China and its flag. RussiaF then stores 9
		// and BlueColorF stores 10, painting GreenPlan.
		ChangeCarColor.CheckColorSelection = 3;
		ChangeCarColor color = Livery();
		Renderer body = color.GetComponent<Renderer>();
		Engine.Frame();
		Assert.Same(color.China, body.material);
		Assert.Same(color.FrontFlagChina, color.FrontFlag.material);
		// SendMessage calls the method at once, so no frame is needed before the check.
		color.gameObject.SendMessage("RussiaF");
		Assert.Same(color.Russia, body.material);
		Assert.Same(color.FrontFlagRussia, color.FrontFlag.material);
		Assert.Equal(9, ChangeCarColor.CheckColorSelection);
		color.BlueColorF();
		Assert.Same(color.GreenPlan, body.material);
		Assert.Equal(10, ChangeCarColor.CheckColorSelection);
	}

	ChangeColorInGame InGame()
	{
		ChangeColorInGame color = Make<ChangeColorInGame>("bus");
		color.gameObject.AddComponent<Renderer>();
		Materials(color);
		color.BackFlag = Make<Renderer>("back flag");
		// Nine clips, one per livery: as asserted below, selection 4 plays nationalAnthems[3] and
		// paints Germany, one below the selection number.
		color.nationalAnthems = new AudioClip[9];
		for (int i = 0; i < 9; i++)
			color.nationalAnthems[i] = new AudioClip();
		color.nationalAnthemPlayer = color.gameObject.AddComponent<AudioSource>();
		return color;
	}

	[Fact]
	public void LevelPaintsTheStoredLiveryAndLoopsItsAnthem()
	{
		ChangeCarColor.CheckColorSelection = 4;
		ChangeColorInGame color = InGame();
		Engine.Frame();
		Assert.Same(color.Germany, color.GetComponent<Renderer>().material);
		Assert.Same(color.FrontFlagGermany, color.BackFlag.material);
		Assert.Same(color.nationalAnthems[3], color.nationalAnthemPlayer.clip);
		Assert.True(color.nationalAnthemPlayer.isPlaying);
		Assert.True(color.nationalAnthemPlayer.loop);
	}

	[Fact]
	public void PlainLiveryKeepsTheFlagsAndPlaysNoAnthem()
	{
		// Selection 10 is the plain livery: the body gets GreenPlan, both flags stay null and no
		// anthem starts, in the level and in the menu car alike.
		ChangeCarColor.CheckColorSelection = 10;
		ChangeColorInGame color = InGame();
		Engine.Frame();
		Assert.Same(color.GreenPlan, color.GetComponent<Renderer>().material);
		Assert.Null(color.BackFlag.material);
		Assert.False(color.nationalAnthemPlayer.isPlaying);

		ChangeCarColor plain = Livery();
		Engine.Frame();
		Assert.Same(plain.GreenPlan, plain.GetComponent<Renderer>().material);
		Assert.Null(plain.FrontFlag.material);
	}

	[Fact]
	public void SteeringModeSwapsButtonsAndWheelAndCarriesOn()
	{
		ChangeControl control = Make<ChangeControl>();
		control.RedCar = new GameObject("car");
		RCCCarControllerV2 car = control.RedCar.AddComponent<RCCCarControllerV2>();
		control.Right = new GameObject("right");
		control.Left = new GameObject("left");
		control.steering = Hidden("steering");
		control.StearingOnOff();
		Assert.False(control.Right.activeSelf || control.Left.activeSelf);
		Assert.True(control.steering.activeSelf);
		Assert.True(car.steeringWheelControl);
		Assert.False(car.useAccelerometerForSteer);
		// The load marks every object destroyed, but control is still a live C# object that
		// answers direct calls; the check is that the static ChangeControll kept its value across
		// the load.
		Application.LoadLevel("scene 1");
		Engine.Frame();
		Assert.Equal(0, ChangeControl.ChangeControll);
		control.StearingOnOff();
		Assert.True(control.Right.activeSelf && control.Left.activeSelf);
		Assert.False(control.steering.activeSelf);
		Assert.False(car.steeringWheelControl);
	}

	[Fact]
	public void WheelsTurnEveryFrame()
	{
		RotateJeepTyre tyre = Make<RotateJeepTyre>();
		WHEELrOTATOR wheel = Make<WHEELrOTATOR>();
		Engine.Frame();
		// The turn is a fixed angle per frame, whatever the frame length, and Rotate multiplies
		// onto the current rotation, so two frames give the product of two turns.
		Assert.Equal(Quaternion.Euler(270, 0, 0), tyre.transform.rotation);
		Assert.Equal(Quaternion.Euler(0, 0, -270), wheel.transform.rotation);
		Engine.Frame();
		Assert.Equal(Quaternion.Euler(270, 0, 0) * Quaternion.Euler(270, 0, 0), tyre.transform.rotation);
	}

	[Fact]
	public void BarrierPlaysForThePlayer()
	{
		barrierUpDown barrier = Make<barrierUpDown>();
		Animation animation = barrier.gameObject.AddComponent<Animation>();
		barrier.gameObject.SendMessage("OnTriggerEnter", Body("Player"));
		Assert.True(animation.isPlaying);
	}

	/// <summary>
	/// Nine parts are parented to the bus so GetChild(8), the ninth, can be checked. The frame runs
	/// blast's Start before the trigger fires.
	/// </summary>
	blast Blast(out GameObject bus)
	{
		blast mine = Make<blast>();
		mine.explosion = new GameObject("explosion");
		mine.gameOverPanel = Hidden("game over");
		bus = Body("bus").gameObject;
		bus.AddComponent<Rigidbody>();
		for (int i = 0; i < 9; i++)
			Hidden("part " + i).transform.parent = bus.transform;
		Engine.Frame();
		mine.gameObject.SendMessage("OnTriggerEnter", bus.GetComponent<Collider>());
		return mine;
	}

	[Fact]
	public void BlastThrowsTheBusThenGameOverThenAnAd()
	{
		blast mine = Blast(out GameObject bus);
		Assert.Equal(800, bus.GetComponent<Rigidbody>().force.y);
		Assert.Equal(ForceMode.Acceleration, bus.GetComponent<Rigidbody>().forceMode);
		Assert.True(mine.explosion.activeSelf);
		Assert.True(bus.transform.GetChild(8).gameObject.activeSelf);
		// 150 frames in, the game-over state is up. From here timeScale is 0 and scaled time
		// stands still, so the ad two seconds later can only be timed on real time.
		Engine.Run(3);
		Assert.True(mine.gameOverPanel.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AppLovin.shown);
		Engine.Run(2);
		Assert.Equal(1, AppLovin.shown);
		Assert.Equal(admob.AdPosition.BOTTOM_LEFT, Ads.banners["Native2"].position);
	}

	[Fact]
	public void GameOverAdTriesHeyzapThenUnityAds()
	{
		// With Heyzap available it is used and Unity Ads are not; with only Unity Ads ready those
		// are used; AppLovin, shown in the test above, comes only when neither is ready.
		Heyzap.HZInterstitialAd.available = true;
		UnityEngine.Advertisements.Advertisement.ready = true;
		Blast(out _);
		Engine.Run(5);
		Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
		Assert.Equal(0, UnityEngine.Advertisements.Advertisement.shown);

		Heyzap.HZInterstitialAd.available = false;
		// The first blast left timeScale at 0; without this reset the second blast's scaled waits
		// would never end.
		Time.timeScale = 1;
		Blast(out _);
		Engine.Run(5);
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shown);
		Assert.Equal(0, AppLovin.shown);
	}

	[Fact]
	public void EngineStartHidesTheCanvasThenBringsItBack()
	{
		GameObject canvas = new GameObject("RCCCanvas");
		carstart button = Make<carstart>("start");
		button.audio = button.gameObject.AddComponent<AudioSource>();
		button.impact = new AudioClip();
		Engine.Frame();
		// One frame plus 8 more hides the canvas and mutes. start1 then restores the volume, plays
		// the impact once and shrinks the button to zero; 0.5 s later the canvas is back and the
		// button is hidden.
		Engine.Run(0.16f);
		Assert.False(canvas.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		button.start1();
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { button.impact }, button.audio.oneShots);
		Assert.Equal(new Vector3(0, 0, 0), button.transform.localScale);
		Engine.Run(0.5f);
		Assert.True(canvas.activeSelf);
		Assert.False(button.gameObject.activeSelf);
		// With the mute setting on, start1 leaves the volume at 0.
		sceneManager.mute = true;
		AudioListener.volume = 0;
		button.gameObject.SetActive(true);
		button.start1();
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void CameraSwitchKeepsOneActive()
	{
		changecam cameras = Make<changecam>();
		cameras.rcccam = new GameObject("car camera");
		cameras.orbitcam = Hidden("orbit camera");
		Engine.Frame();
		cameras.changecam1();
		Assert.True(cameras.orbitcam.activeSelf);
		Assert.False(cameras.rcccam.activeSelf);
		cameras.changecam1();
		Assert.False(cameras.orbitcam.activeSelf);
		Assert.True(cameras.rcccam.activeSelf);
	}

	[Fact]
	public void ControlFlagFindsTheBus()
	{
		GameObject bus = new GameObject("bus") { tag = "bus" };
		changecontrol control = Make<changecontrol>();
		control.changeControl1();
		Assert.Same(bus, control.player1);
		// The private field b is read by reflection; changeControl1 must have set it to true.
		Assert.True((bool)typeof(changecontrol).GetField("b", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control));
	}

	[Fact]
	public void CargoLoadFreezesThePlayerThenReleasesIt()
	{
		loadbox box = Make<loadbox>("box");
		box.load = Hidden("load");
		box.fade = Hidden("fade");
		Collider player = Body("Player");
		Rigidbody body = player.gameObject.AddComponent<Rigidbody>();
		RCCCarControllerV2 controller = player.gameObject.AddComponent<RCCCarControllerV2>();
		// The fade shows on entry. After 1.5 s the player is frozen (kinematic, controller off)
		// and the load shows; 3 s later it is released and the box is gone.
		box.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(box.fade.activeSelf);
		Engine.Run(1.5f);
		Assert.True(body.isKinematic);
		Assert.False(controller.enabled);
		Assert.True(box.load.activeSelf);
		Engine.Run(3);
		Assert.False(body.isKinematic);
		Assert.True(controller.enabled);
		Assert.False(box.fade.activeSelf);
		Assert.False(box.gameObject.activeSelf);
	}

	[Fact]
	public void StartHidesPathsAndEmptyLoads()
	{
		disablepath path = Make<disablepath>();
		manageload load = Make<manageload>();
		load.uperbox = new GameObject("box");
		load.uperbarel = new GameObject("barrel");
		Engine.Frame();
		Assert.False(path.gameObject.activeSelf);
		Assert.False(load.uperbox.activeSelf || load.uperbarel.activeSelf);
	}

	[Fact]
	public void WalkerKeepsWalking()
	{
		playanimation walker = Make<playanimation>();
		Animation animation = walker.gameObject.AddComponent<Animation>();
		Engine.Frame();
		// isPlaying is cleared by hand, standing for a clip that ended; the next Update must start
		// maleWalk again.
		animation.isPlaying = false;
		Engine.Frame();
		Assert.True(animation.isPlaying);
		Assert.Equal("maleWalk", animation.clipPlaying);
	}

	[Fact]
	public void MessagePlaysOnceAfterASecondAndAHalf()
	{
		playaudio message = Make<playaudio>();
		AudioSource own = message.gameObject.AddComponent<AudioSource>();
		message.audioS = Make<AudioSource>("other");
		message.message = new AudioClip();
		// Nothing plays by 1.4 s. By 3.4 s exactly one shot has played, on the object's own
		// AudioSource, not on audioS.
		Engine.Run(1.4f);
		Assert.Empty(own.oneShots);
		Engine.Run(2);
		Assert.Equal(new[] { message.message }, own.oneShots);
		Assert.Empty(message.audioS.oneShots);
	}

	[Fact]
	public void RedTruckIsTruckOne()
	{
		Make<redtruck>();
		Engine.Frame();
		Assert.Equal(1, changetruck.trucknum);
	}

	[Fact]
	public void RatePromptShowsThreeSecondsAfterThePlayerEnters()
	{
		wouldYouLikeToRateUS prompt = Make<wouldYouLikeToRateUS>();
		prompt.RateUs = new GameObject("rate us");
		Engine.Frame();
		Assert.False(prompt.RateUs.activeSelf);
		prompt.OnTriggerEnter(Body("Player"));
		// The frame before entry plus 2.9 s is still under 3 s after entry; 0.2 s more crosses it.
		Engine.Run(2.9f);
		Assert.False(prompt.RateUs.activeSelf);
		Engine.Run(0.2f);
		Assert.True(prompt.RateUs.activeSelf);
	}
}
