// The three scenes, built in code as their scene files would be: the objects that the scripts
// look up by name, tag and type, the scripts on them, the links the inspector would set, and
// sensible positions. Prefabs and assets that the scripts load by path are registered too.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>Order is the build index: Retry reloads by index.</summary>
	public static void Register()
	{
		Engine.RegisterScene("menu", () => Build(MenuScene));
		Engine.RegisterScene("tutorial", () => Build(TutorialScene));
		Engine.RegisterScene("gamemain", () => Build(GameMain));
	}

	static void Build(Action scene)
	{
		prefabs.Clear();
		scene();
		Placeholders.Fill(Engine.SceneObjects());
		foreach (GameObject p in prefabs) Engine.MakePrefab(p);
	}

	public static Texture Tex(string name)
	{
		Texture t;
		if (!textures.TryGetValue(name, out t)) textures[name] = t = new Texture(name);
		return t;
	}

	// ---- small builders ----
	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) go.tag = tag;
		return go;
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>A GUITexture at a viewport position, its inset the blank texture's size around it.</summary>
	static GUITexture Gui(string name, float x, float y, float w = 64, float h = 64, Transform parent = null, string tex = null)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(0, 0, 1);
		GUITexture g = Add<GUITexture>(go);
		g.texture = Tex(tex ?? name);
		g.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return g;
	}

	static GUIText Text(string name, float x, float y, string text = "", Transform parent = null)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = new Vector3(x, y, 0);
		GUIText t = Add<GUIText>(go);
		t.text = text;
		return t;
	}

	/// <summary>A prefab: built like a scene object, then taken out of the scene and registered by path.</summary>
	static GameObject Prefab(string path, GameObject go)
	{
		prefabs.Add(go);
		Engine.RegisterResource(path, go);
		return go;
	}

	static Camera MainCamera(float x, float y, float z)
	{
		GameObject go = Obj("Main Camera", null, x, y, z, "MainCamera");
		Camera cam = Add<Camera>(go);
		Add<AudioListener>(go);
		return cam;
	}

	/// <summary>Any object built so far, active or not.</summary>
	static GameObject Named(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name); }

	/// <summary>The first script or component of a type built so far, active or not.</summary>
	static T One<T>() where T : Component
	{
		return Engine.SceneObjects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	// Each scene, or part of one, is built in its own file; gamemain's parts are built in this
	// order, then linked to each other in the same order.
	static partial void MenuScene();
	static partial void TutorialScene();
	static partial void GameCore();
	static partial void GameMonsters();
	static partial void GameDrillItems();
	static partial void GameTank();
	static partial void GameCoreLink();
	static partial void GameMonstersLink();
	static partial void GameDrillItemsLink();
	static partial void GameTankLink();

	static void GameMain()
	{
		GameCore(); GameMonsters(); GameDrillItems(); GameTank();
		GameCoreLink(); GameMonstersLink(); GameDrillItemsLink(); GameTankLink();
	}
}
