using System.Linq;
using UnityEngine;
using Xunit;

// Each test builds a fresh scene through the example; the engine's state is shared, and the tests
// of one class run one after another.
public class JobsTests {
	/// <summary>
	/// Engine state is shared, so saved stars, locks, room choice and finish counts would otherwise
	/// carry into the next test.
	/// </summary>
	public JobsTests() {
		PlayerPrefs.DeleteAll();
	}

	static void Run(int frames) {
		for(int i = 0; i < frames; i++) Engine.Frame(0.1f);
	}

	static void Tap(string name) {
		// Ten frames of 0.1 s let the scene settle; a tap after one frame leaves the pause screen
		// closed.
		Run(10);
		Engine.Tap(name);
	}

	static string Shown() {
		return GameObject.Find("ScreenManager").GetComponent<ScreenManager>()._currentScreen.name;
	}

	static string Texture(string button) {
		return GameObject.Find(button).GetComponent<GUITexture>().texture.name;
	}

	static int Fireworks() {
		return Engine.objects.Count(o => o.name == "Fireworks(Clone)");
	}

	[Fact]
	public void PauseButtonPausesOnceSettled() {
		Levels.Build(2);
		Run(1);
		Engine.Tap("PauseButton");
		Assert.Equal("Pause(Clone)", Shown());
		Assert.NotNull(GameObject.Find("TutorialMessage(Clone)"));
		Tap("PauseButton");
		Assert.Equal("PauseScreen(Clone)", Shown());
		Assert.Equal(0, Time.timeScale);
		Assert.Null(GameObject.Find("TutorialMessage(Clone)"));
	}

	[Fact]
	public void PauseScreenResumesRestartsAndGoesToMenu() {
		Levels.Build(2);
		Tap("PauseButton");
		Tap("Resume");
		Assert.Equal("Pause(Clone)", Shown());
		Assert.Equal(1, Time.timeScale);
		Tap("PauseButton");
		Tap("Restart");
		Assert.Empty(Engine.objects);
		// Restart empties the scene and reloads level 2, so it is rebuilt before the next tap.
		Assert.Equal(2, Application.loadedLevel);
		Levels.Build(2);
		Tap("PauseButton");
		Tap("Menu");
		Assert.Equal(1, Application.loadedLevel);
		Levels.Build(2);
		// Pausing set timeScale to 0; after Menu and a rebuild it must be 1 again.
		Run(1);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EverySecondFinishAsksForRating() {
		Levels.Build(2);
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockRooms"));
		Levels.Build(2);
		Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockRooms"));
	}

	[Fact]
	public void ChosenRoomShowsSelectedLook() {
		Levels.Build(1);
		Tap("Enter_Room3");
		Assert.Equal("already_selected", Texture("Enter_Room3"));
		Engine.Tap("Enter_Room2");
		Assert.Equal(2, PlayerPrefs.GetInt("Room_Selected"));
		Assert.Equal("already_selected", Texture("Enter_Room2"));
		Assert.Equal("select", Texture("Enter_Room3"));
		Engine.Tap("Theme_1");
		Assert.Equal("already_selected", Texture("Enter_Room1"));
		Assert.Equal("select", Texture("Enter_Room2"));
		Engine.Tap("Back");
		Assert.Equal("Supplies(Clone)", Shown());
	}

	[Fact]
	public void LevelButtonShowsStarsAndLock() {
		SetStars level = new GameObject("Level_1").AddComponent<SetStars>();
		level._enableStar = Levels.Art("star");
		level._disableStar = Levels.Art("no_star");
		level._stars = new[] { new GUITexture(), new GUITexture(), new GUITexture() };
		level._lockGUITexture = new GUITexture();
		level._myLevelButton = new GUIItemButton();
		level._lockImage = Levels.Art("lock");
		level._alphaImage = Levels.Art("alpha");
		// Two stars give two star images and one no_star, and the level stays locked.
		PlayerPrefs.SetInt("Stage_2Level_1_stars", 2);
		level.SetStarsOnLevel(1);
		Assert.Equal(new[] { "star", "star", "no_star" }, level._stars.Select(s => s.texture.name));
		Assert.Equal("lock", level._lockGUITexture.texture.name);
		// The lock flag uses a different key pattern from the stars; 1 swaps the lock for the
		// alpha image.
		PlayerPrefs.SetInt("2_Level_1_Lock", 1);
		level.SetLock(1);
		Assert.Equal("alpha", level._lockGUITexture.texture.name);
	}

	[Fact]
	public void FireworksWaitForDelayAndStarsGoOffOnceThroughEnabledCamera() {
		Levels.Build(2);
		LevelManager levelManager = GameObject.Find("LevelManager").GetComponent<LevelManager>();
		levelManager._getStars = 2;
		// 30 frames are 3 s of game time; with 2 stars no fireworks start.
		Run(30);
		Assert.Equal(0, Fireworks());
		levelManager._getStars = 3;
		Run(10);
		Assert.Equal(1, Fireworks());
		Assert.Equal(new Vector3(0, 0, -10), GameObject.Find("Fireworks(Clone)").transform.position);
		Levels.Build(2);
		GameObject.Find("topCamera").camera.enabled = true;
		// Through topCamera the fireworks appear only between 1.9 s and 2.1 s.
		Run(19);
		Assert.Equal(0, Fireworks());
		Run(2);
		Assert.Equal(1, Fireworks());
		Assert.Equal(new Vector3(0, 20, 0), GameObject.Find("Fireworks(Clone)").transform.position);
	}

	[Fact]
	public void TextFitsScreenWidth() {
		Levels.Build(2);
		Run(1);
		// Scaled from 480 to 800 wide: 16000 / 480 = 33 by integer division.
		Assert.Equal(20 * 800 / 480, GameObject.Find("Score").GetComponent<GUIText>().fontSize);
	}
}
