// The example: it does Unity's part for the game's scripts. It builds the objects of the scene that
// Application.loadedLevel names, runs the frames and takes typed clicks, keys and commands, one a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public const float FrameSeconds = 0.1f;
	public static bool quit;

	static Program()
	{
		Application.levelLoading += Build;
		Application.quitting += () => quit = true;
	}

	public static void Main()
	{
		Open(0);
		Command("frames 1");
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Open(int level) { Application.LoadLevel(level); }

	// NAME [N] clicks, key NAME presses a key, frames N runs N frames, destroy TAG removes one object
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		int frames = 1;
		try
		{
			if (words[0] == "frames")
				frames = int.Parse(words[1]);
			else if (words[0] == "key")
				Input.Press(Enum.Parse<KeyCode>(words[1]));
			else if (words[0] == "destroy")
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag(words[1]));
			else
				Click(words[0], words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
		}
		// a missing or unreadable number or key name rejects the line
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is OverflowException || e is ArgumentException)
		{
			Console.WriteLine("can't read " + line);
			return;
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame(FrameSeconds);
		GameObject[] active = Engine.objects.Where(o => o.activeSelf).ToArray();
		Console.WriteLine("level " + Application.loadedLevel + " | " + string.Join(" ", active.Select(o => o.name)) + " | "
			+ string.Join(", ", Engine.objects.SelectMany(o => o.GetComponents<Text>()).Select(t => t.gameObject.name + ": " + t.text)));
	}

	// as a button's OnClick would; a level button that is not interactable can't be clicked
	static void Click(string name, object[] args)
	{
		foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
		{
			MethodInfo method = script.GetType().GetMethod(name);
			if (method == null || !method.DeclaringType.IsSubclassOf(typeof(MonoBehaviour)) || !method.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(a => a.GetType())))
				continue;
			LevelSelection levels = script as LevelSelection;
			if (levels != null && name == "OpenLevel" && !levels.levelButton.Where((b, i) => b.interactable && i + 3 == (int)args[0]).Any())
				Console.WriteLine("no open level button opens scene " + args[0]);
			else
				method.Invoke(script, args);
			return;
		}
		Console.WriteLine("nothing in scene " + Application.loadedLevel + " has " + name);
	}

	static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.SetActive(active);
		return o;
	}

	// adds a component and fills its public fields, as the scene does: name, value, name, value...
	static T Add<T>(GameObject o, params object[] fields) where T : Component, new()
	{
		T component = o.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2)
			typeof(T).GetField((string)fields[i]).SetValue(component, fields[i + 1]);
		return component;
	}

	static Text Txt(string name) { return Obj(name).AddComponent<Text>(); }

	static void Build(int level)
	{
		switch (level)
		{
		case 0:
			Add<MainMenuScript>(Obj("MainMenu"), "exitDia", Obj("ExitDialog", false),
				"hideAll", new[] { Obj("ButtonPlay"), Obj("ButtonMore"), Obj("ButtonExit") });
			break;
		case 1:
			Add<VehicleSelection>(Obj("GunSelection"), "GOList", new[] { Obj("Gun1"), Obj("Gun2"), Obj("Gun3") },
				"Gun1Texture", new Texture { name = "Gun1Texture" }, "Gun2Texture", new Texture { name = "Gun2Texture" },
				"planeRenderer", Obj("Plane").AddComponent<Renderer>(), "totalCash", Txt("Cash"), "handling", Txt("Handling"),
				"suspension", Txt("Suspension"), "topSpeed", Txt("TopSpeed"), "price", Txt("Price"),
				"lockedBuses", new[] { Obj("Locked", false) }, "diaBusLocked", Obj("LockedDialog", false),
				"bus2Price", 500, "bus3Price", 1000, "bus4Price", 2000);
			break;
		case 2:
			Button[] buttons = new Button[5];
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i] = Add<Button>(Obj("Level" + (i + 1)), "interactable", false);
				Obj("LevelImage" + (i + 1)).AddComponent<Image>().transform.parent = buttons[i].transform;
			}
			Add<LevelSelection>(Obj("LevelSelection"), "totalLevels", buttons.Length, "levelButton", buttons,
				"newImage", new Sprite { name = "Open" }, "loading", Obj("Loading", false), "textAdInfo", Txt("AdInfo"));
			break;
		default:
			Level();
			break;
		}
	}

	static void Level()
	{
		GameObject player = Obj("Player", true, "Player");
		player.AddComponent<PlayerHeathScript>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<CharacterMotor>();
		Obj("HealthSlider", true, "Slider").AddComponent<Slider>();
		Add<UIScript>(Obj("UI"), "deZoom", player.AddComponent<GunHanddle>(), "timeText", Txt("Time"), "mainTimeText", Txt("MainTime"),
			"timeText2", Txt("Time2"), "ScoreText", Txt("ScoreText"), "uiScore", Txt("Score"), "uiDistance", Txt("Distance"),
			"objective", Obj("Objective"), "dia_pause", Obj("PauseDialog", false), "dia_success", Obj("SuccessDialog", false),
			"dia_failed", Obj("FailedDialog", false), "loading", Obj("Loading", false),
			"hideAll", new[] { Obj("PauseButton", false), Obj("FireButton", false) });

		GameObject enemy = Walker("Enemy1", "Enemy", new Vector3(0, 0, 30));
		Add<FollowPlayer>(enemy, "target", player.transform, "minRange", 10, "maxRange", 40, "speed", 5f, "spc", enemy.AddComponent<SphereCollider>());
		enemy.AddComponent<EnemyShooting>();
		enemy = Walker("Enemy2", "Enemy", new Vector3(30, 0, 0));
		Add<FollowPlayer1>(enemy, "target", player.transform, "minRange", 10, "maxRange", 40, "speed", 5f, "spc", enemy.AddComponent<SphereCollider>());
		enemy.AddComponent<EnemyShooting1>();

		GameObject hostage = Walker("Hostage", "hostage", new Vector3(-5, 0, 0));
		hostage.AddComponent<Animation>();
		hostage.GetComponent<AIChecking>().enabled = false;
		hostage.AddComponent<RunScript>().enabled = false;

		Add<Tankblast>(Obj("Tank"), "fire", Obj("TankFire", false));
		Add<HeliFire>(Obj("HeliGun", true, "helifire"), "damage", 5);
		Add<HeliFire>(Obj("HeliGun1", true, "helifire1"), "damage", 5);
		Obj("Target").AddComponent<Targethange>();
		Obj("ScreenCap").AddComponent<ScreenCap>();
	}

	// a character that walks on its own: an enemy or the hostage
	static GameObject Walker(string name, string tag, Vector3 position)
	{
		GameObject o = Obj(name, true, tag);
		o.transform.position = position;
		o.AddComponent<CharacterController>();
		Add<AIChecking>(o, "speed", 2f);
		if (tag == "Enemy")
			o.AddComponent<Animator>();
		return o;
	}
}
