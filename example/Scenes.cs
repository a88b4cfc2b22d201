using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's scenes: a builder per scene name that places the objects, names and fields the
/// scripts of src/ look up, as the engine's scene files would. The scripts do the rest.
/// GUITextures stand at screen fractions (x, y) with z deciding which is on top; the level's road
/// runs along +z from the car at the origin.
/// </summary>
public static class Scenes
{
	/// <summary>Called with the scene's name each time a builder runs (the example prints it).</summary>
	public static Action<string> Loaded;

	public static void RegisterAll()
	{
		Register("CasinoPages", Menu);
		Register("selectionPage", Selection);
		Register("LoadingPage", () => Obj("Loading").AddComponent<NewLoading>());
		for (int i = 1; i <= 10; i++)
		{
			int level = i;
			Register("LEVEL" + level, () => Level(level));
		}
		Register("LEVELUPCASINO", () => Place(Panel<LeveluP>("LevelUp").MenuBG, 0, 0, 0));
		Register("LFCASINO", () => Place(Panel<LevelIncomplete>("LevelIncomplete").BgL, 0, 0, 0));
		Register("GameWinPageee", () => Backdrop(Obj("GameWin").AddComponent<GameWinFinal>(), "gamewin"));
		Register("LevelFailPage", () => Backdrop(Obj("LevelFail").AddComponent<LevelFailFinal>(), "levelfail"));
	}

	static void Register(string scene, Action build)
	{
		Host.Register(scene, () => { if (Loaded != null) Loaded(scene); build(); });
	}

	/// <summary>The main menu: every screen's buttons start off screen and the menu tweens its own in.</summary>
	static void Menu()
	{
		MenuCasino menu = Panel<MenuCasino>("MenuCasino");
		// No code moves the level selection's Back button in: it waits at the top, clear of the
		// other screens' buttons.
		Place(menu.BackLS, 0.2f, 0.87f, 2);
		// Nor the settings' and store's backgrounds: they lie behind the other screens' backgrounds.
		Place(menu.BgSet, 0, 0, -1);
		Place(menu.BgStor, 0, 0, -1);
		// The lock of level N+2 rides on its level button, a little in front.
		menu.Locks = new GUITexture[9];
		for (int i = 0; i < 9; i++)
		{
			GUITexture button = (GUITexture)Field(menu, "Level" + (i + 2)).GetValue(menu);
			menu.Locks[i] = Gui("Lock" + (i + 2), 0, 0, 1, button.gameObject);
		}
	}

	/// <summary>
	/// Truck selection: the truck shown stands at the screen's middle, where a click at (640, 400)
	/// hits it through the camera.
	/// </summary>
	static void Selection()
	{
		MainCam("Main Camera", 0, 0, -100);
		TruckSelection select = Panel<TruckSelection>("TruckSelection");
		Place(select.TS_Title, 0, 0, 0);
		Place(select.BorderTS1, 0, 0.85f, 1);
		Place(select.BorderTS2, 0, 0, 1);
		Place(select.PreviousTS, 0.03f, 0.4f, 2);
		Place(select.NextTS, 0.82f, 0.4f, 2);
		Place(select.GoBtnTS, 0.47f, 0.2f, 2);
		Place(select.TruckLock, 0.44f, 0.4f, 3);
		for (int i = 1; i <= 5; i++)
		{
			GameObject truck = Obj("Truck" + i);
			Box("truck" + i, 0, 0, 0, truck).transform.localScale = new Vector3(300, 200, 100);
			Field(select, "Truck" + i).SetValue(select, truck);
		}
	}

	/// <summary>A level: the car, its HUD and controls, the triggers and hazards along the road.</summary>
	static void Level(int level)
	{
		GameObject car = Box("Truck", 0, 0, 0);
		car.tag = "Player";
		car.AddComponent<Rigidbody>();
		JControlledCar drive = car.AddComponent<JControlledCar>();
		car.AddComponent<frontcheck>();
		car.AddComponent<JFlipBack>();
		drive.wheels = new WheelData[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject wheel = Obj("Wheel" + i, i % 2 == 0 ? -1 : 1, 0, i < 2 ? 2 : -2, car);
			drive.wheels[i] = new WheelData { col = wheel.AddComponent<WheelCollider>(), front = i < 2 };
		}
		Obj("Driverposition", 0, 2, 1, car);
		Obj("Goods", 0, 2, -1, car);
		Obj("BackFire", 0, 1, -3, car);
		Obj("Blob Light Projector", 0, 3, 2, car);
		Obj("Rearcamera", 0, 3, -4, car).AddComponent<Camera>();
		GameObject view = MainCam("Main Camera", 0, 4, -8).gameObject;
		view.AddComponent<newsmoothfollow>();
		view.AddComponent<TimeManager>();

		// The dials read the car; the odometer has four wheels.
		Obj("GearDial").AddComponent<JDisplayGear>().car = drive;
		Obj("DriveDial").AddComponent<JDisplayDrive>().car = drive;
		Obj("GearModeDial").AddComponent<JDisplayGearMode>().car = drive;
		Obj("RPMDial").AddComponent<JDisplayRPM>().car = drive;
		JDisplaySpeed speed = Obj("SpeedDial").AddComponent<JDisplaySpeed>();
		speed.car = drive;
		speed.dials = new Transform[4];
		for (int i = 0; i < 4; i++)
			speed.dials[i] = Obj("Odometer" + i, 0, 0, 0, speed.gameObject).transform;

		// HUD: JControlledCar sizes these; skip covers the screen until a tap or the intro's end.
		Gui("skip", 0, 0, 1);
		Gui("cameraborder", 0.05f, 0.6f, 4);
		Gui("pause", 0.95f, 0.7f, 5);
		Gui("TimerPatch", 0.45f, 0.75f, 5);
		Gui("damagebar", 0.4f, 0.93f, 5);
		Gui("pausescreen", 0.2f, 0.5f, 6);
		global::Light torch = Gui("Torch", 0.95f, 0.55f, 5).gameObject.AddComponent<global::Light>();
		torch.TorchOffTex = Resources.Load("TorchOff") as Texture2D;
		torch.TorchOnTex = Resources.Load("TorchOn") as Texture2D;
		if (level == 1)
			Gui("helpPop", 0.2f, -1, 7);

		// Driving controls, hidden until JControlledCar shows them.
		GameObject controls = Obj("controls");
		multitouch pedals = controls.AddComponent<multitouch>();
		pedals.accelerator = Gui("accelerator", 0.85f, 0.05f, 5, controls);
		pedals.brake = Gui("brake", 0.72f, 0.05f, 5, controls);
		Gui("steeringwheel", 0.03f, 0.05f, 5, controls, 200, 200).gameObject.AddComponent<steerworking>();
		changetexture lever = Gui("lever", 0.6f, 0.05f, 5, controls, 64, 128).gameObject.AddComponent<changetexture>();
		lever.driveTex = Resources.Load("drive") as Texture2D;
		lever.reverseTex = Resources.Load("reverse") as Texture2D;

		// Triggers along the road, in the order a run meets them.
		string[] triggers = { "bus1trig", "bus2trig", "camchange", "stonetrigger1", "bombtrigger", "checkfront1",
			"gatecolliderentry", "bus3trig", "stonetrigger2", "bombtrigger2", "camchange1", "gatecolliderexit",
			"bus4trig", "stonetrigger3", "bombtrigger3", "bombtrigger4", "Takeoffpass", "Destination8", "checkfrontfinal" };
		for (int i = 0; i < triggers.Length; i++)
			Box(triggers[i], 0, 0, 25 * (i + 1));
		Obj("destinationpoint1", 8, 0, 150);
		Obj("crowd", 12, 0, 150).AddComponent<moveto>();
		Obj("gate1", -3, 0, 175);
		Obj("gate2", 3, 0, 175);
		Obj("PrisonGateExit1", -3, 0, 300);
		Obj("PrisonGateExit2", 3, 0, 300);
		Box("GateAtLoad", 0, 0, 170).AddComponent<GateAtLoad>();
		Box("Wayshow", 0, 0, 60).AddComponent<Wayshow>().Board = Obj("Board", 5, 3, 65);
		wpobstacle crossing = Box("crossing", -5, 0, 260).AddComponent<wpobstacle>();
		crossing.points = new[] { Obj("crossingA", -5, 0, 260).transform, Obj("crossingB", 5, 0, 260).transform };
		Box("MoveCarTrigger", 0, 0, 240).AddComponent<MoveCarTrigger>().wpObs = new[] { crossing };

		// Hazards: bombs that drop on their triggers, and the bomb effect on the first one.
		Box("bomb", 0, 10, 130).AddComponent<Rigidbody>().useGravity = false;
		Box("bomb3", 0, 10, 255).AddComponent<Rigidbody>().useGravity = false;
		Box("staticbomb", 3, 0, 200);
		GameObject.Find("bomb").AddComponent<bombeffect>().explosion = Obj("Explosion", 0, -100, 0);

		// Traffic that the bus triggers start, and a vehicle that flies its route and lands.
		for (int i = 1; i <= 4; i++)
		{
			moveCarNow traffic = Box("traffic" + i, 8, 0, 60 * i + 20).AddComponent<moveCarNow>();
			traffic.index = i;
			traffic.target = Obj("traffic" + i + "end", -8, 0, 60 * i + 20).transform;
		}
		waypoints plane = Obj("plane", 0, 30, 100).AddComponent<waypoints>();
		plane.points = new[] { Obj("route1", 0, 30, 200).transform, Obj("route2", 10, 0, 220).transform };

		// What the car may hit: named after their tags; stones by name.
		foreach (string tag in new[] { "side", "roadstrip", "rigidbody", "character1", "wpcharacter", "character2", "obstacle" })
			Box(tag, -6, 0, 110).tag = tag;
		for (int i = 1; i <= 3; i++)
			Box("stone" + i, -4, 8, 100 + 100 * i);
	}

	/// <summary>
	/// A screen script on its own object, with a GUITexture per public GUITexture field, named
	/// after it and off screen below until the script tweens it in.
	/// </summary>
	static T Panel<T>(string name) where T : MonoBehaviour, new()
	{
		T script = Obj(name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GUITexture))
				f.SetValue(script, Gui(f.Name, 0, -5, 2));
		return script;
	}

	/// <summary>
	/// The animated snow backdrop and buttons of GameWinFinal and LevelFailFinal. The screen sizes
	/// its GUITextures from their inset and centres them; Home and MoreGames slide in from the right
	/// to buttonsmain's x, Replay stands there from the start.
	/// </summary>
	static void Backdrop(MonoBehaviour screen, string panelField)
	{
		GameObject panel = Obj(panelField, 0, 0, 0, screen.gameObject);
		Field(screen, panelField).SetValue(screen, panel);
		Gui("Setbox", 0.5f, 0.5f, 0, panel).tag = "bg";
		Gui("Home", 1.5f, 0.25f, 2, panel, 128, 64);
		Gui("MoreGames", 1.5f, 0.1f, 2, panel, 128, 64);
		Gui("Replay", 0.5f, 0.4f, 2, panel, 128, 64);
		Gui("facebook", 0.85f, 0.1f, 2, panel, 128, 64);
		Set(screen, "buttonsmain", Obj("buttonsmain", 0.5f, 0, 0));
		Set(screen, "buttonsright", Obj("buttonsright", 0.85f, 0, 0));
		Set(screen, "cam", MainCam("cam", 3300, 40, -100));
		Set(screen, "camposs", Obj("camposs", 3320, 30, -60));
		Obj("SnowroadMenu1", 2904, 0, 0);
		Obj("SnowroadMenu2", 3258, 0, 0);
		for (int i = 1; i <= 5; i++)
			Obj("snowhill" + i, 2827 + 700 * i, 20, 50);
		Obj("Menuclouds", 3300, 100, 80).AddComponent<Renderer>();
		Obj("helicopter", 3480, 60, 20);
		Obj("helifan", 3480, 63, 20);
		Obj("helibackfan", 3472, 61, 20);
		Obj("policecarbody", 3280, 2, 0);
		Obj("cop menu car tyre1", 3278, 1, 0);
		Obj("cop menu car tyre2", 3282, 1, 0);
		Obj("ArmyTruckbody", 3320, 3, 0);
		for (int i = 1; i <= 4; i++)
			Obj("trucktyre" + i, 3316 + 2 * i, 1, 0);
		Set(screen, "carbodymainposs", Obj("carbodymainposs", 3280, 2, 0));
		Set(screen, "carbodyupposs", Obj("carbodyupposs", 3280, 2.2f, 0));
		Set(screen, "truckbodymainposs", Obj("truckbodymainposs", 3320, 3, 0));
		Set(screen, "truckbodyupposs", Obj("truckbodyupposs", 3320, 3.2f, 0));
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	/// <summary>An object with a Collider: a 4 unit box unless scaled.</summary>
	static GameObject Box(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = Obj(name, x, y, z, parent);
		o.AddComponent<Collider>();
		o.transform.localScale = new Vector3(4, 4, 4);
		return o;
	}

	static Camera MainCam(string name, float x, float y, float z)
	{
		GameObject o = Obj(name, x, y, z);
		o.tag = "MainCamera";
		return o.AddComponent<Camera>();
	}

	/// <summary>A GUITexture of w x h pixels at screen fraction (x, y), with a blank texture named so.</summary>
	static GUITexture Gui(string name, float x, float y, float z, GameObject parent = null, float w = 128, float h = 128)
	{
		GUITexture g = Obj(name, x, y, z, parent).AddComponent<GUITexture>();
		g.texture = Resources.Load(name) as Texture2D;
		g.pixelInset = new Rect(0, 0, w, h);
		return g;
	}

	static void Place(GUITexture g, float x, float y, float z)
	{
		g.transform.localPosition = new Vector3(x, y, z);
	}

	static FieldInfo Field(object script, string name)
	{
		return script.GetType().GetField(name);
	}

	static void Set(object script, string name, object value)
	{
		Field(script, name).SetValue(script, value);
	}
}
