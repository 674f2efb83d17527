// The start: plays the Unity engine's part for the game's main path on the stand-in in stubs/.
// It opens the loading screen, presses the menu buttons named on the command line and plays the
// level that "scene 1" gets, then prints what the game's scripts made of it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// With no arguments these two buttons are pressed in order; any arguments replace both.
string[] buttons = args.Length > 0 ? args : new[] { "carrearchose", "mission1" };
// Filled only by the "scene 1" builder and read only in the scene-1 report below, so they stay
// null when another scene is played.
SWS.splineMove[] traffic = null;
GameObject car = null, snow = null, rain = null;
EVP.managelevel level = null;

// The array order is the build index: "loading" is 0, "mainmenu" 1, "scene 1" 4.
Engine.scenes = new[] { "loading", "mainmenu", "selection_scene", "busselection", "scene 1", "NewDemo", "playarea 2" };
Engine.builders["loading"] = () => new GameObject("loading").AddComponent<LoadingAds>();
// Panels start hidden so the menu script decides when to show them.
GameObject Panel(string name) { GameObject panel = new GameObject(name); panel.SetActive(false); return panel; }
Engine.builders["mainmenu"] = () => {
	sceneManager menu = new GameObject("menu").AddComponent<sceneManager>();
	menu.loading = Panel("loading");
	menu.setting = Panel("settings");
	menu.carrearselection = Panel("career");
	menu.weatherselection = Panel("weather");
};
// Fills managelevel's fields by name: L1 to L15 as hidden children of allLevels, ref1 to ref14 as
// markers, 13 paths and 2 traffic movers.
Engine.builders["scene 1"] = () => {
	level = new GameObject("managelevel").AddComponent<EVP.managelevel>();
	level.allLevels = new GameObject("allLevels");
	level.night = new Material { name = "night skybox" };
	// What the editor does with a scene: fills each public field by name.
	void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);
	// For i = 3: L3 is hidden under allLevels and ref3 sits at (300, 0, 0). L15 gets no ref.
	for (int i = 1; i <= 15; i++) {
		GameObject part = Panel("L" + i);
		part.transform.parent = level.allLevels.transform;
		Set(level, "L" + i, part);
		if (i <= 14)
			Set(level, "ref" + i, new GameObject("ref" + i) { transform = { position = new Vector3(100 * i, 0, 0) } });
	}
	// Path i runs straight from (100i, 0, 20) to (100i, 0, 500); path 2 starts at x 200.
	level.wayPointPaths = Enumerable.Range(1, 13).Select(i => {
		SWS.PathManager path = new GameObject("path " + i).AddComponent<SWS.PathManager>();
		path.waypoints = new[] { new Vector3(100 * i, 0, 20), new Vector3(100 * i, 0, 500) };
		return path;
	}).ToArray();
	// Speeds 5 and 10 units a second. The "Traffic" tag lets tag lookups find them.
	traffic = level.trafficVehicles = Enumerable.Range(1, 2).Select(i => {
		SWS.splineMove move = new GameObject("traffic " + i) { tag = "Traffic" }.AddComponent<SWS.splineMove>();
		move.speed = 5 * i;
		return move;
	}).ToArray();

	car = new GameObject("bus") { tag = "bus" };
	car.AddComponent<Renderer>();
	ChangeColorInGame paint = car.AddComponent<ChangeColorInGame>();
	// Each Material field gets a Material named after the field, so a printed name shows which
	// field was picked.
	foreach (FieldInfo field in typeof(ChangeColorInGame).GetFields().Where(f => f.FieldType == typeof(Material)))
		field.SetValue(paint, new Material { name = field.Name });
	paint.BackFlag = new GameObject("back flag").AddComponent<Renderer>();
	paint.nationalAnthems = new[] { "America", "Brazil", "China", "Germany", "India", "Japan", "Nato", "Pak", "Russia" }.Select(n => new AudioClip { name = n + " anthem" }).ToArray();
	paint.nationalAnthemPlayer = car.AddComponent<AudioSource>();
	GameObject camera = new GameObject("camera");
	camera.AddComponent<RCCCarCamera>();
	level.camera1 = camera;

	thundermanager thunder = new GameObject("lightning").AddComponent<thundermanager>();
	thunder.audio = thunder.gameObject.AddComponent<AudioSource>();
	thunder.thundersound = new AudioClip { name = "thunder" };
	thunder.thunder2 = new AudioClip { name = "thunder 2" };
	rain = thunder.rain = new GameObject("rain");
	snow = thunder.Snow = new GameObject("snow");
	new GameObject("lock").AddComponent<playarealockmanager>();
};

// This only marks the scene pending; the first Engine.Frame loads it.
Application.LoadLevel("loading");
// Up to 1000 frames, 20 s at 0.02 s each, waiting for build index 1, the main menu.
for (int frame = 0; frame < 1000 && Application.loadedLevel != 1; frame++)
	Engine.Frame();
Console.WriteLine("loaded: " + Application.loadedLevelName);
// Find only returns active objects, and "menu" exists only once the main menu has been built.
GameObject menuObject = GameObject.Find("menu");
// The menu was built at the end of a frame, so its Start runs in this one, before the first press.
Engine.Frame();
foreach (string button in buttons) {
	// A press that loads a scene takes effect at the end of the frame after it; once the menu is
	// gone the remaining buttons are skipped.
	if (Application.loadedLevelName != "mainmenu")
		break;
	Console.WriteLine("press " + button);
	menuObject.SendMessage(button);
	Engine.Frame();
}
string scene = Application.loadedLevelName;
Console.WriteLine("scene: " + scene);
// A scene without a builder loads empty, so there is nothing to play.
if (!Engine.builders.ContainsKey(scene)) {
	Console.WriteLine("the example has no builder for \"" + scene + "\"; the run ends");
	return;
}
// 300 frames of 0.02 s.
Engine.Run(6);
if (scene == "scene 1") {
	Console.WriteLine("level: " + sceneManager.level + (EVP.managelevel.free ? " (free mode)" : ""));
	// Reads L1 to L15 by reflection and lists those active in the hierarchy, which needs allLevels
	// active as well.
	Console.WriteLine("level objects shown: " + string.Join(", ", Enumerable.Range(1, 15).Select(i => (GameObject)typeof(EVP.managelevel).GetField("L" + i).GetValue(level)).Where(l => l.activeInHierarchy).Select(l => l.name)));
	Console.WriteLine("car at " + car.transform.position + ", turned " + car.transform.rotation);
	Console.WriteLine("light " + RenderSettings.ambientLight + ", skybox " + (RenderSettings.skybox?.name ?? "default"));
	Console.WriteLine("snow " + (snow.activeSelf ? "on" : "off") + ", rain " + (rain.activeSelf ? "on" : "off"));
	Console.WriteLine("traffic at " + string.Join(", ", traffic.Select(t => t.transform.position)));
	AudioSource anthem = car.GetComponent<AudioSource>();
	Console.WriteLine("anthem: " + (anthem.isPlaying ? anthem.clip.name + (anthem.loop ? ", looped" : "") : "none"));
	Console.WriteLine("unlock: " + PlayerPrefs.GetInt("unlock"));
}
Console.WriteLine("banners showing: " + string.Join(", ", admob.Admob.Instance().banners.Select(b => b.Key + " " + b.Value.size + " " + b.Value.position)));
