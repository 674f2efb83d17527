/*
 * Drives the level manager, unlock manager and weather manager through frames and timed runs,
 * checking what each sets up from sceneManager.level and the free flag. Level() wires a manager by
 * hand with fifteen hidden level parts, one reference point per level, thirteen paths, one traffic
 * car and a camera, so each test can see which part, point and path was chosen. The bus is made in
 * the constructor, so it exists before any manager's first frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : World
{
	readonly GameObject bus;

	public LevelTests()
	{
		bus = new GameObject("bus") { tag = "bus" };
	}

	EVP.managelevel Level()
	{
		EVP.managelevel level = Make<EVP.managelevel>("level");
		level.allLevels = new GameObject("allLevels");
		level.night = new Material();
		// Parts start hidden and reference point i sits at x = i, so an active LN and a bus at
		// refN show that level N was picked. GetField returns null when no refN field exists, and
		// the ?. skips it.
		for (int i = 1; i <= 15; i++) {
			GameObject part = Hidden("L" + i);
			part.transform.parent = level.allLevels.transform;
			typeof(EVP.managelevel).GetField("L" + i).SetValue(level, part);
			typeof(EVP.managelevel).GetField("ref" + i)?.SetValue(level, new GameObject("ref" + i) { transform = { position = new Vector3(i, 0, 0) } });
		}
		// Each path runs 100 units along z.
		level.wayPointPaths = Enumerable.Range(0, 13).Select(i => Make<SWS.PathManager>()).ToArray();
		foreach (SWS.PathManager path in level.wayPointPaths)
			path.waypoints = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 100) };
		level.trafficVehicles = new[] { Make<SWS.splineMove>("traffic") };
		level.trafficVehicles[0].speed = 10;
		level.camera1 = new GameObject("camera");
		level.camera1.AddComponent<RCCCarCamera>();
		return level;
	}

	[Fact]
	public void LevelSetUpLightsTheNightPlacesTheBusAndStartsTraffic()
	{
		sceneManager.level = 5;
		EVP.managelevel level = Level();
		Engine.Frame();
		Assert.Equal(Color.black, RenderSettings.ambientLight);
		Assert.Same(level.night, RenderSettings.skybox);
		Assert.NotEqual(level.ref5.transform.position, bus.transform.position);
		Engine.Run(0.1f);
		Assert.Equal(level.ref5.transform.position, bus.transform.position);
		Assert.True(level.L5.activeInHierarchy);
		// Level 5 takes path index 4, one less than the level.
		Assert.Same(level.wayPointPaths[4], level.trafficVehicles[0].pathContainer);
		Assert.Same(bus.transform, level.camera1.GetComponent<RCCCarCamera>().playerCar);
		Assert.Equal(bus.transform.position, level.camera1.transform.position);
		Engine.Run(1);
		// Speed 10 for one second gives z = 10; the range allows one unit either way.
		Assert.InRange(level.trafficVehicles[0].transform.position.z, 9, 11);
	}

	[Fact]
	public void DayLevelsKeepWhiteLight()
	{
		sceneManager.level = 3;
		Level();
		Engine.Frame();
		Assert.Equal(Color.white, RenderSettings.ambientLight);
		Assert.Null(RenderSettings.skybox);
	}

	[Fact]
	public void FreeDriveTakesPathTenAndFreeModeHidesTheLevels()
	{
		sceneManager.level = 14;
		EVP.managelevel.free = true;
		EVP.managelevel level = Level();
		Engine.Run(0.2f);
		// Free mode turns off the allLevels parent, so L14 is inactive in the hierarchy. The bus
		// still goes to ref14, and traffic takes path 10.
		Assert.False(level.allLevels.activeSelf);
		Assert.False(level.L14.activeInHierarchy);
		Assert.Equal(level.ref14.transform.position, bus.transform.position);
		Assert.Same(level.wayPointPaths[10], level.trafficVehicles[0].pathContainer);
	}

	[Fact]
	public void LevelFifteenHasAFixedPlaceAndNoTraffic()
	{
		sceneManager.level = 15;
		EVP.managelevel level = Level();
		Engine.Run(0.2f);
		// The bus goes to fixed coordinates rather than to a reference point, and the traffic car
		// gets no path.
		Assert.Equal(new Vector3(400.21f, 9.420263f, 216.605f), bus.transform.position);
		Assert.Equal(Quaternion.Euler(0f, 273.84f, 0f), bus.transform.rotation);
		Assert.Null(level.trafficVehicles[0].pathContainer);
	}

	[Fact]
	public void ClearedLevelUnlocksTheNextAfterFiveSeconds()
	{
		sceneManager.level = 3;
		Make<playarealockmanager>();
		// Level 3 with no enemies writes unlock = 4, the next level, once 5 s have passed: 4.9 s
		// is too early and 5.1 s is not.
		Engine.Run(4.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
		Engine.Run(0.2f);
		Assert.Equal(4, PlayerPrefs.GetInt("unlock"));
	}

	[Fact]
	public void UnlockWaitsForTheEnemiesIsNeverLoweredAndSkipsLevel14()
	{
		sceneManager.level = 3;
		levelndscript.totalenemy = 2;
		playarealockmanager manager = Make<playarealockmanager>();
		// With two enemies left, nothing is written even after 6 s. Clearing them unlocks on the
		// next frame.
		Engine.Run(6);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
		levelndscript.totalenemy = 0;
		Engine.Frame();
		Assert.Equal(4, PlayerPrefs.GetInt("unlock"));

		// unlockcheck keeps a higher stored value, and on level 14 it writes nothing.
		PlayerPrefs.SetInt("unlock", 10);
		manager.unlockcheck();
		Assert.Equal(10, PlayerPrefs.GetInt("unlock"));

		PlayerPrefs.SetInt("unlock", 0);
		sceneManager.level = 14;
		manager.unlockcheck();
		Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
	}

	thundermanager Weather()
	{
		thundermanager thunder = Make<thundermanager>("flash");
		thunder.audio = thunder.gameObject.AddComponent<AudioSource>();
		thunder.rain = new GameObject("rain");
		thunder.Snow = new GameObject("snow");
		return thunder;
	}

	[Fact]
	public void StormLevelsRainAndThunder()
	{
		sceneManager.level = 6;
		thundermanager thunder = Weather();
		Engine.Frame();
		Assert.True(thunder.rain.activeSelf);
		Assert.False(thunder.Snow.activeSelf);
		// A storm level shrinks the flash to zero scale and plays at least one one-shot within 8
		// s.
		Assert.Equal(new Vector3(0, 0, 0), thunder.transform.localScale);
		Engine.Run(8);
		Assert.NotEmpty(thunder.audio.oneShots);
	}

	[Fact]
	public void SnowLevelsSnowAndOtherLevelsHideTheFlash()
	{
		// Level 4 turns on snow and level 3 turns on neither; both deactivate the flash object
		// itself.
		foreach (int level in new[] { 4, 3 }) {
			sceneManager.level = level;
			thundermanager weather = Weather();
			Engine.Frame();
			Assert.Equal(level == 4, weather.Snow.activeSelf);
			Assert.False(weather.rain.activeSelf);
			Assert.False(weather.gameObject.activeSelf);
		}
	}
}
