using UnityEngine;

public class ScreenManager : MonoBehaviour {
	public GameObject[] _screens;
	public GameObject _currentScreen;

	// The shown screen is taken away and a copy of the screen prefab of that name is shown.
	public void LoadScreen(string screenName) {
		Destroy(_currentScreen);
		for(int i=0;i<_screens.Length;i++)
		{
			if(_screens[i].name == screenName)
				_currentScreen = (GameObject)Instantiate(_screens[i], _screens[i].transform.position, _screens[i].transform.rotation);
		}
	}
}
