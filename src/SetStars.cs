/*
 * Shows a level button's earned stars and its lock state from PlayerPrefs. The keys are built from
 * the 0-based stage plus one and this GameObject's name. SetStarsOnLevel fills in the star images
 * and then calls SetLock.
 */
using UnityEngine;

public class SetStars : MonoBehaviour {
	public Texture _enableStar;
	public Texture _disableStar;
	
	public Texture2D _hoverOnLockImage;
	public Texture2D _hoverUnlockImage;
	public Texture2D _lockImage;
	public Texture2D _alphaImage;
	
	public GUITexture[] _stars;
	public GUITexture _lockGUITexture;
	public GUIItemButton _myLevelButton;

	// Use this for initialization
	void Start () {
		Debug.Log (PlayerPrefs.GetInt("2_Level_1_Lock"));
	}
	
	public void SetStarsOnLevel(int stage)
	{
		// For stage 0 on an object named Level_3, the key is Stage_1Level_3_stars, and a missing
		// key gives 0 stars.
		int activeStarAmount = PlayerPrefs.GetInt("Stage_" + (stage+1).ToString() + this.gameObject.name + "_stars");
		
		for(int i=0 ; i < activeStarAmount; i++)
		{
			_stars[i].texture = _enableStar;
		}
		
		// Stars past the earned count are reset to the disabled texture, so a count of 3 changes
		// nothing here.
		if(activeStarAmount == 0){_stars[0].texture = _disableStar;_stars[1].texture = _disableStar;_stars[2].texture = _disableStar;}
		else if(activeStarAmount == 1){_stars[1].texture = _disableStar;_stars[2].texture = _disableStar;}
		else if(activeStarAmount == 2){_stars[2].texture = _disableStar;}
		SetLock(stage);
	}
	
	
	public void SetLock(int stage)
	{
		// A stored 0 or a missing key means locked, which shows the lock image and the locked
		// hover image; any other value shows the transparent image instead.
		if(PlayerPrefs.GetInt((stage+1).ToString() +"_" + this.gameObject.name + "_Lock") == 0)
		{
			_lockGUITexture.texture = _lockImage;
			_myLevelButton._texHoverState = _hoverOnLockImage;
			_myLevelButton._texSelectedState = _hoverOnLockImage;
			_myLevelButton._texDisabledState = _hoverOnLockImage;
		}
		else{
			_lockGUITexture.texture = _alphaImage;
			_myLevelButton._texHoverState = _hoverUnlockImage;
			_myLevelButton._texSelectedState = _hoverUnlockImage;
			_myLevelButton._texDisabledState = _hoverUnlockImage;
		}
		
	}
}
