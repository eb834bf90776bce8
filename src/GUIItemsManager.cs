using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE { Settling, Settled }

public class GUIItemsManager : MonoBehaviour {
	public eGUI_ITEMS_MANAGER_STATE meState;
	// Real time, so that a screen settles while the game is paused too.
	public float _settleTime = 0.5f;
	float _startTime;
	protected ScreenManager _screenManager;

	protected void Init () {
		_screenManager = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
		meState = eGUI_ITEMS_MANAGER_STATE.Settling;
		_startTime = Time.realtimeSinceStartup;
	}

	void Update () {
		if(Time.realtimeSinceStartup - _startTime >= _settleTime)
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}

	public virtual void OnSelectedEvent(GUIItems item) {}
}
