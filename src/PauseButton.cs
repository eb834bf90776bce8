/*
 * Handles the pause button: it loads the pause screen, pauses the arcade game and removes any
 * spawned message objects listed in turMsg.
 */
using UnityEngine;

public class PauseButton : GUIItemsManager {
	
	public string[] turMsg;
	GameObject msgObj;

	// Use this for initialization
	void Start () {
		Init();
	}
	
	public override void OnSelectedEvent(GUIItems item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{		
			if(item.name == "PauseButton")	{
				_screenManager.LoadScreen("PauseScreen");	
				ArcadeGameHandler.instance.OnGamePause();	
				for(int i=0;i<turMsg.Length;i++)
				{	
					// Unity adds a (Clone) suffix to the names of instantiated copies, so this
					// finds spawned instances of each listed name.
					msgObj = GameObject.Find(turMsg[i] + "(Clone)");
					if(msgObj != null)
					{		
						Destroy (msgObj);
					}
				}
			}			
		}
	}	
	
}
