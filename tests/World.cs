using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world: the stand-in and the game's statics are one static world.</summary>
public abstract class World
{
	protected World()
	{
		Engine.Reset();
		sceneManager.level = 0;
		sceneManager.mute = false;
		EVP.managelevel.free = false;
		ChangeCarColor.CheckColorSelection = 1;
		ChangeControl.ChangeControll = 1;
		LoadingAds.checkLoading = 0;
		levelndscript.totalenemy = 0;
		changetruck.trucknum = 0;
	}

	protected static T Make<T>(string name = "object") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static GameObject Hidden(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}

	protected static Collider Body(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

	/// <summary>Fills each public Material field with a material named after it, as a scene would.</summary>
	protected static void Materials(object target)
	{
		foreach (FieldInfo field in target.GetType().GetFields())
			if (field.FieldType == typeof(Material))
				field.SetValue(target, new Material { name = field.Name });
	}

	protected static sceneManager Menu()
	{
		sceneManager menu = Make<sceneManager>("menu");
		menu.loading = Hidden("loading");
		menu.setting = Hidden("settings");
		menu.carrearselection = Hidden("career");
		return menu;
	}

	protected static admob.Admob Ads => admob.Admob.Instance();
}
