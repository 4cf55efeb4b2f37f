using UnityEngine;

/// <summary>
/// Builds the scenes that the scripts name, with the objects and fields wired as the Unity scenes
/// would wire them. Textures, clips and fonts are blank placeholder objects.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		System.Console.WriteLine("Scene loaded: " + name);
		switch (name)
		{
		case "Loading":
			Texture("wheel", null, 0, 0, 64, 64).gameObject.AddComponent<load>();
			Make("loader").AddComponent<Loading>();
			break;
		case "MENU PAGES":
			Menu();
			break;
		case "SAVE LIFE 3D_ LEVEL":
			Level();
			break;
		case "LEVEL COMPLETE":
			Texture("facebook", EndScreen<levelcompleFinal>("levelcompletepage", "home", "nxtbtn"), .9f, .1f, 256, 128).color.a = 0;
			break;
		case "LEVEL FAIL":
			EndScreen<LevelFailFinal>("levelfailpage", "replaybtn", "home");
			break;
		case "GAME WIN":
			EndScreen<GameWinFinal>("gamewin", "home", "facebook");
			break;
		default:
			System.Console.WriteLine("No scene is named " + name);
			break;
		}
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name, parent);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	// A GUITexture at a viewport point, its inset centred on it.
	static GUITexture Texture(string name, GameObject parent, float x, float y, float width, float height)
	{
		GUITexture t = Make(name, parent, x, y).AddComponent<GUITexture>();
		t.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return t;
	}

	// An end screen: its script, and under it the page with the background, the box and two buttons
	// below the screen; the markers at the heights they slide to, and a camera. The script's fields
	// are wired by name, as a scene file wires them.
	static GameObject EndScreen<T>(string pageField, string left, string right) where T : MonoBehaviour, new()
	{
		GameObject screen = Make("screen"), page = Make("page", screen);
		Texture("bg", page, .5f, .5f, 1280, 720).gameObject.tag = "bg";
		Texture("box", page, .5f, -.5f, 512, 256);
		Texture(left, page, .3f, -.5f, 256, 128);
		Texture(right, page, .7f, -.5f, 256, 128);
		T script = screen.AddComponent<T>();
		Wire(script, pageField, page);
		Wire(script, "buttonsmainpos", Make("buttonsmainpos", null, 0, .25f));
		Wire(script, "boxmainpos", Make("boxmainpos", null, 0, .6f));
		Wire(script, "cam", Make("camera").AddComponent<Camera>());
		Wire(script, "scoreFont", new Font());
		return page;
	}

	static void Wire(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	static void Menu()
	{
		GameObject car = Make("car");
		GameObject camera = Make("Main Camera", null, 0, 1, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Animator>();
		camera.AddComponent<CamAnim>();
		CamMoveArd move = camera.AddComponent<CamMoveArd>();
		move.enabled = false;
		move.point1 = Make("point1", null, -5, 1, -10).transform;
		move.point2 = Make("point2", null, 5, 1, -10).transform;
		move.follows = car.transform;
		move.adjustY = 2;
		move.adjustZ = -8;
		// The menu hangs in front of the camera; its buttons are hit at screen points (304, 240)
		// and (496, 240) on an 800x480 screen.
		GameObject menu = Make("menu", camera, 0, 1, 0);
		menu.SetActive(false);
		camera.AddComponent<MenuFinal>().menu = menu;
		Make("settingssound", menu, -2, 1, 0).AddComponent<Collider>();
		Make("settingssoundoff", menu, 2, 1, 0).AddComponent<Collider>();
		mute1 mute = camera.AddComponent<mute1>();
		mute.cam = camera.GetComponent<Camera>();
		mute.muteTex = Make("muteTex", menu, -2, 2, 0);
		mute.muteTex.SetActive(false);
		mute.unMuteTex = Make("unMuteTex", menu, 2, 2, 0);
		GameObject carCamera = Make("carCamera", null, 0, 3, -8);
		carCamera.AddComponent<Camera>();
		JCarSel select = carCamera.AddComponent<JCarSel>();
		select.carTransform = car.transform;
		select.adjustY = 2;
		select.adjustZ = -6;
		BGOtherH music = Make("music").AddComponent<BGOtherH>();
		music.a = new AudioClip();
		music.bgLoop = true;
	}

	static void Level()
	{
		Make("level").AddComponent<globalVar>();
		Texture("takeLeft", null, 0, 0, 64, 64);
		Texture("takeRight", null, 0, 0, 64, 64);
		GameObject player = Make("player");
		player.AddComponent<Collider>();
		player.AddComponent<playeemove>();
		Make("platform1", null, 0, -1).AddComponent<p1postion>();
		Make("platform2", null, 30, -1).AddComponent<p2postion>();
		GameObject plane = Make("plane", null, -20, 0);
		plane.AddComponent<AudioSource>();
		plane.AddComponent<planestandby>();
		plane.AddComponent<planetakeoffsound>();
		GameObject runway = Make("runway", null, 0, -2);
		runway.AddComponent<AudioSource>().playOnAwake = true;
		runway.AddComponent<landing>();
		GameObject reasons = Make("reasons");
		showReaseon show = reasons.AddComponent<showReaseon>();
		show.driverCGUi = Texture("driverC", reasons, -2, .35f, 437, 186);
		show.outOfFuelGUi = Texture("outOfFuel", reasons, -2, .35f, 437, 186);
		show.timeOverGui = Texture("timeOver", reasons, -2, .35f, 437, 186);
		OnCrash crash = Make("crash").AddComponent<OnCrash>();
		crash.messageTo = "reasons";
		crash.MessageWhat = "HideR";
		GUITexture gearbox = Make("gearbox").AddComponent<GUITexture>();
		gearbox.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		gearbox.gameObject.AddComponent<swipe>().gear = Texture("gear", null, .9f, .2f, 64, 64);
		Make("follower", null, 0, 5, -10).AddComponent<look_at>().target = player.transform;
		Make("smoke").AddComponent<DestroyEffect>().times = 2;
		Make("cameraborder").AddComponent<GUITexture>().gameObject.AddComponent<rearcameraborder>();
		Make("promo").AddComponent<GUITexture>().gameObject.AddComponent<promoAllignment>();
	}
}
