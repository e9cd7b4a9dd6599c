// The game's scenes, built in code as the scene files would hold them; an object that is only a
// panel, label or icon is a blank placeholder.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Each builder runs inside Engine's scene load, after the previous scene's unkept objects are
/// killed; once it returns, only scripts on active objects get Awake and OnEnable, so panels built
/// inactive stay asleep until shown.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Index 0 is Loading, so the host's first LoadScene(0) builds it; Menu, Forest and
		// NightSelection have builders but no index, so Application.loadedLevel gives -1 in them.
		Engine.buildOrder = new[] { "Loading", "ForestEnv01", "ForestEnv02", "ForestEnv03", "MainMenu" };
		Engine.scenes["Loading"] = Filled(() => Add<LoadingMainMEnu>("Loading", true));
		Engine.scenes["MainMenu"] = Filled(MainMenu);
		Engine.scenes["ForestEnv01"] = Engine.scenes["ForestEnv02"] = Engine.scenes["ForestEnv03"] = Filled(Hunt);
		Engine.scenes["Menu"] = Filled(Menu);
		Engine.scenes["Forest"] = Filled(Forest);
		Engine.scenes["NightSelection"] = Filled(NightSelection);
	}

	/// <summary>
	/// Builds the scene, then fills the fields its scripts left empty with blank placeholders.
	/// </summary>
	static Action Filled(Action build)
	{
		return () => {
			// New objects land after this count, as the Skip in Fill relies on, so only this
			// build's objects are filled and objects kept from earlier loads are left alone.
			int first = Engine.objects.Count;
			build();
			Fill(first);
		};
	}

	static void MainMenu()
	{
		// The canvas and its menus survive later loads, so returning to MainMenu finds them and
		// does not build a second set.
		if (!Object.FindObjectOfType<MyUICameraSettings>())
		{
			MenuCanvas();
		}
		MainCamera().AddComponent<MenuCameraRotate>();
		MainMenuFox fox = Add<MainMenuFox>("Fox", true);
		fox.gameObject.AddComponent<Animation>();
		fox.animationName = "idle";
		MarketingScript marketing = Add<MarketingScript>("Marketing", true);
		marketing.marketingICONS = new[] { new GameObject("Icon01"), new GameObject("Icon02") };
		marketing.marketingICONS.ToList().ForEach(icon => icon.SetActive(false));
		marketing.Day = 1;
		marketing.Month = 6;
		marketing.Year = 2017;
	}

	/// <summary>
	/// Built on the first MainMenu load and kept across loads; only the main menu shows at first.
	/// </summary>
	static void MenuCanvas()
	{
		int first = Engine.objects.Count;
		MyUICameraSettings canvas = Add<MyUICameraSettings>("Canvas", true);
		canvas.gameObject.AddComponent<Canvas>();
		canvas.gameObject.AddComponent<DataCentre>();
		MainMenuController main = Add<MainMenuController>("MainMenu", false);
		main.gameObject.AddComponent<LikeAndRateGameScript>();
		main.Environments = new GameObject("Environments").AddComponent<EnhanceScrollViewHorizontal>();
		canvas.mainMenu = main.gameObject;
		BirdSelectionController birds = Add<BirdSelectionController>("BirdSelection", false);
		LevelSelectionController levels = Add<LevelSelectionController>("LevelSelection", false);
		levels.levelEnv01 = Carousels("Levels01");
		levels.levelEnv02 = Carousels("Levels02");
		levels.levelEnv03 = Carousels("Levels03");
		HUDMenuController hud = Add<HUDMenuController>("HUD", false);
		Add<PauseMenuController>("Pause", false);
		LevelCompleteController complete = Add<LevelCompleteController>("LevelComplete", false);
		complete.levelSelection = levels;
		complete.birdSelection = birds;
		complete.menuSelection = main;
		complete.LastLEvelText = new GameObject("LastLEvelText");
		complete.LastLEvelText.AddComponent<Text>();
		hud.LevelComplete = complete;
		hud.LevelFailed = Add<LevelFailController>("LevelFailed", false);
		hud.FreeTimeWatchAd = Add<LoadingScript>("FreeTimeWatchVideo", false);
		hud.loading = Add<LoadingScript>("LoadingPanel", false);
		// Filling before the DontDestroyOnLoad pass keeps the blank panels and labels too;
		// otherwise the next load would destroy them while the kept menus still held them.
		Fill(first);
		Engine.objects.Skip(first).ToList().ForEach(Object.DontDestroyOnLoad);
	}

	static void Hunt()
	{
		GameMaster master = Add<GameMaster>("GameMaster", true);
		master.gameObject.AddComponent<ManageBullets>();
		// Ten spawn points 10 apart: i from 0 to 9 gives x from -45 to 45, all at height 30.
		master.spawnPoints = Enumerable.Range(0, 10).Select(i => Place("SpawnPoint", new Vector3(i * 10 - 45, 30, 0))).ToArray();
		// The names run in the same order in which BirdSelectionController numbers birds 1 to 7.
		master.animals = new[] { "Crow", "Duck", "Eagle", "Pigeon", "Seagul", "Owl", "Sparrow" }.Select(Bird).ToArray();
		Place("Random01", new Vector3(300, 40, 300));
		Place("Random02", new Vector3(-300, 40, 300));
		Place("Random03", new Vector3(0, 40, -300));
		Place("Desert", Vector3.zero);
	}

	/// <summary>
	/// DamageManagerGeneral is what the host's hit command searches for when it picks the prey to
	/// collide.
	/// </summary>
	static GameObject Bird(string name)
	{
		GameObject bird = Engine.Prefab(name);
		bird.AddComponent<FlyingBirdAI>();
		bird.AddComponent<Animation>();
		bird.AddComponent<DamageManagerGeneral>();
		return bird;
	}

	static void Menu()
	{
		Add<FunctionScript>("Menu", true).mainCamera = MainCamera();
	}

	static void Forest()
	{
		Add<PauseResume>("PauseResume", true).mainCamera = MainCamera();
		Place("Player", new Vector3(0, 0, 0));
		AttackScript animal = Add<AttackScript>("Deer", true);
		animal.gameObject.AddComponent<Animation>();
		animal.transform.position = new Vector3(50, 0, 50);
		animal.WalkSpeed = 3;
		animal.TurnSpeed = 8;
		animal.AnimWalkSpeed = 0.5f;
		animal.AnimTurnSpeed = 0.2f;
	}

	static void NightSelection()
	{
		Add<NightLevelSelection>("NightLevelSelection", true).mainCamera = MainCamera();
	}

	/// <summary>
	/// The active flag is set before the script is added, and it alone decides whether the script
	/// is woken after the build.
	/// </summary>
	static T Add<T>(string name, bool active) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks for, among active objects only.
	/// </summary>
	static GameObject MainCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	/// <summary>
	/// Name and tag are the same string, so the tag given to the host's hit command also names the
	/// object.
	/// </summary>
	static GameObject Place(string tag, Vector3 position)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.transform.position = position;
		return go;
	}

	static EnhanceScrollViewHorizontal[] Carousels(string name)
	{
		return Enumerable.Range(1, 7).Select(i => new GameObject(name + "." + i).AddComponent<EnhanceScrollViewHorizontal>()).ToArray();
	}

	/// <summary>
	/// Gives every Text field left empty on the scripts built since first a blank label, and every
	/// GameObject field a blank panel that starts hidden.
	/// </summary>
	static void Fill(int first)
	{
		// The ToList snapshot matters: Fill creates placeholder objects, which join
		// Engine.objects, and enumerating that list lazily would see it change mid-loop.
		foreach (MonoBehaviour owner in Engine.objects.Skip(first).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
		{
			// Only null public instance fields of exactly Text or GameObject are filled; fields a
			// builder set keep their values, and null arrays stay null.
			foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(owner) == null))
			{
				if (field.FieldType == typeof(Text))
				{
					field.SetValue(owner, new GameObject(owner.GetType().Name + "." + field.Name).AddComponent<Text>());
				}
				else if (field.FieldType == typeof(GameObject))
				{
					GameObject blank = new GameObject(owner.GetType().Name + "." + field.Name);
					// Hidden at first, so the host's shown list leaves it out until a script
					// activates it.
					blank.SetActive(false);
					field.SetValue(owner, blank);
				}
			}
		}
	}
}
