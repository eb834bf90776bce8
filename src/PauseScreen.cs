/*
 * Pause menu that shows an interstitial ad on Start, then lets a settled selection resume the
 * game, reload the current scene or load scene index 1.
 */
using UnityEngine;

public class PauseScreen : GUIItemsManager {
	// Use this for initialization
	void Start () {
		Init();	
		AdMediator.showInterstitial();
	}

	public override void OnSelectedEvent(GUIItems item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "Resume")
			{
				_screenManager.LoadScreen("Pause");
				ArcadeGameHandler.instance.OnGameResume();
			}
			else if(item.name == "Restart"){Application.LoadLevel(Application.loadedLevel);}
			else if(item.name == "Menu"){Application.LoadLevel(1);}
		}
	}

}
