using UnityEngine;

public class ArcadeGameHandler : MonoBehaviour {
	public static ArcadeGameHandler instance;

	void Start () {
		instance = this;
		// A level starts with game time running, also after a restart from the pause screen.
		Time.timeScale = 1;
	}

	public void OnGamePause () {
		Time.timeScale = 0;
	}

	public void OnGameResume () {
		Time.timeScale = 1;
	}
}
