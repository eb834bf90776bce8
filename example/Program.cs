// The engine's part, which a Unity scene and a phone play for the game: it builds the scene of the
// loaded level from the game's classes, runs its frames and hands the player's taps to the game.
using System;
using System.Linq;
using UnityEngine;

public static class Levels {
	// Art is blank placeholders, named so that a reader tells them apart.
	public static Texture2D Art(string name) {
		return new Texture2D { name = name };
	}

	static GameObject Make(string name, Transform parent = null) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		return made;
	}

	static T Add<T>(string name, Transform parent = null) where T : Component, new() {
		return Make(name, parent).AddComponent<T>();
	}

	static GameObject Prefab(GameObject made) {
		made.prefab = true;
		return made;
	}

	// A screen with its buttons, each showing a texture named after it.
	static T ScreenWith<T>(string name, params string[] buttons) where T : GUIItemsManager, new() {
		T screen = Add<T>(name);
		foreach(string button in buttons) {
			GUIItemButton item = Add<GUIItemButton>(button, screen.transform);
			item.gameObject.AddComponent<GUITexture>().texture = item._texNormalState = Art(button);
		}
		return screen;
	}

	// Level 1 is the menu, level 2 a finished level.
	public static void Build(int level) {
		Engine.objects.Clear();
		Application.loadedLevel = level;
		ScreenManager screens = Add<ScreenManager>("ScreenManager");
		if(level == 1) {
			RoomsScreen rooms = ScreenWith<RoomsScreen>("Rooms", "Back", "Enter_Room1", "Enter_Room2", "Enter_Room3", "Theme_1", "Theme_2");
			rooms._select_Image = Art("select");
			rooms._select_HoverImage = Art("select_hover");
			rooms._alreadySelect_Image = Art("already_selected");
			rooms._room1_guiTexture = GameObject.Find("Enter_Room1").GetComponent<GUITexture>();
			rooms._room2_guiTexture = GameObject.Find("Enter_Room2").GetComponent<GUITexture>();
			rooms._room3_guiTexture = GameObject.Find("Enter_Room3").GetComponent<GUITexture>();
			rooms._room1_ButtonManager = rooms._room1_guiTexture.GetComponent<GUIItemButton>();
			rooms._room2_ButtonManager = rooms._room2_guiTexture.GetComponent<GUIItemButton>();
			rooms._room3_ButtonManager = rooms._room3_guiTexture.GetComponent<GUIItemButton>();
			screens._currentScreen = rooms.gameObject;
			screens._screens = new[] { Prefab(Make("Supplies")) };
			return;
		}
		Add<Camera>("userCamera").transform.position = new Vector3(0, 0, -10);
		Camera topCamera = Add<Camera>("topCamera");
		topCamera.enabled = false;
		topCamera.transform.position = new Vector3(0, 20, 0);
		Add<LevelManager>("LevelManager")._getStars = 3;
		Add<ArcadeGameHandler>("ArcadeGameHandler");
		PauseButton pause = ScreenWith<PauseButton>("Pause", "PauseButton");
		pause.turMsg = new[] { "TutorialMessage" };
		screens._screens = new[] { Prefab(pause.gameObject), Prefab(ScreenWith<PauseScreen>("PauseScreen", "Resume", "Restart", "Menu").gameObject) };
		screens.LoadScreen("Pause");
		GameObject.Instantiate(Prefab(Make("TutorialMessage")), new Vector3(), new Quaternion());
		ParticlesManager particles = Add<ParticlesManager>("ParticlesManager");
		particles.transform.position = new Vector3(0.5f, 0.5f, 0);
		particles._delay = 2;
		particles._starsToCheck = 3;
		particles._fireworks = Prefab(Make("Fireworks"));
		GUIText text = Add<GUIText>("Score");
		text.fontSize = 20;
		text.gameObject.AddComponent<ResizeText>();
		Add<RateGame>("RateGame");
	}
}

public static class Program {
	// A frame of a thirtieth of a second; a level that a script loaded is built first.
	static void Frame() {
		if(Engine.objects.Count == 0) Levels.Build(Application.loadedLevel);
		Engine.Frame(1 / 30f);
	}

	static void Main() {
		Levels.Build(2);
		string tap;
		while((tap = Console.ReadLine()) != null) {
			for(int i = 0; i < 30; i++) Frame();
			Engine.Tap(tap.Trim());
			Frame();
			GameObject screen = GameObject.Find("ScreenManager").GetComponent<ScreenManager>()._currentScreen;
			Console.WriteLine("tap " + tap + " -> level " + Application.loadedLevel + ", screen " + screen.name + ", timeScale " + Time.timeScale + ": "
				+ string.Join(", ", Engine.objects.Where(o => o.transform.parent == screen.transform).Select(b => b.name + " shows " + b.GetComponent<GUITexture>().texture.name)));
		}
	}
}
