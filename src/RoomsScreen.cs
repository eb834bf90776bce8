/*
 * Room selection screen that saves the chosen room number under Room_Selected and restyles the
 * three room buttons to match. Start runs Init and then SetRoom, so the saved choice shows on
 * entry. Each selection writes the key first and then calls SetRoom, which reads it back. Back
 * returns to the Supplies screen.
 */
using UnityEngine;

public class RoomsScreen : GUIItemsManager {
	
	/// <summary>
	/// These are the button components whose state textures SetRoom swaps, and each one pairs with
	/// the GUITexture of the same number below.
	/// </summary>
	public GUIItemButton _room1_ButtonManager;
	public GUIItemButton _room2_ButtonManager;
	public GUIItemButton _room3_ButtonManager;
	
	/// <summary>
	/// These are set together with the button states, so the image now shown and the state textures
	/// agree.
	/// </summary>
	public GUITexture _room1_guiTexture;
	public GUITexture _room2_guiTexture;
	public GUITexture _room3_guiTexture;
	
	public Texture2D _select_Image;
	public Texture2D _select_HoverImage;
	public Texture2D _alreadySelect_Image;
	public Texture2D _oneDollorImage_Unpress;
	public Texture2D _oneDollorImage_Press;
	
	public Texture2D _alphaImage;

	
	// Use this for initialization
	void Start () {
		Init();
		SetRoom();
	}
	
	/// <summary>
	/// Selections count only while the manager is Settled. Enter_Room1 and Theme_1 both choose room
	/// 1, and Enter_Room2 and Theme_2 both choose room 2, while room 3 has only Enter_Room3.
	/// </summary>
	public override void OnSelectedEvent(GUIItems item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "Back"){
				_screenManager.LoadScreen("Supplies");
			}
			else if(item.name == "Enter_Room1" || item.name == "Theme_1"){
				// The value must be written before SetRoom, because SetRoom reads the choice back
				// from PlayerPrefs.
				PlayerPrefs.SetInt("Room_Selected" , 1);
				SetRoom();
			}
			else if(item.name == "Enter_Room2" || item.name == "Theme_2"){
				PlayerPrefs.SetInt("Room_Selected" , 2);
				SetRoom();
			}
			else if(item.name == "Enter_Room3"){
				PlayerPrefs.SetInt("Room_Selected" , 3);
				SetRoom();
			}
		}
	}
	
	
	/// <summary>
	/// Gives the saved room _alreadySelect_Image in every state, so it shows no hover change. The
	/// other two rooms get _select_Image normally and _select_HoverImage for hover, selected and
	/// disabled. A missing key reads as 0, and neither 0 nor any value outside 1 to 3 matches a
	/// branch, so the textures stay as they were.
	/// </summary>
	void SetRoom()
	{
		if(PlayerPrefs.GetInt("Room_Selected") == 1){
			_room1_guiTexture.texture = _alreadySelect_Image;
			_room1_ButtonManager._texNormalState = _alreadySelect_Image;
			_room1_ButtonManager._texHoverState = _alreadySelect_Image;
			_room1_ButtonManager._texSelectedState = _alreadySelect_Image;
			_room1_ButtonManager._texDisabledState = _alreadySelect_Image;
			
			_room2_guiTexture.texture = _select_Image;
			_room2_ButtonManager._texNormalState = _select_Image;
			_room2_ButtonManager._texHoverState = _select_HoverImage;
			_room2_ButtonManager._texSelectedState = _select_HoverImage;
			_room2_ButtonManager._texDisabledState = _select_HoverImage;
			
			_room3_guiTexture.texture = _select_Image;
			_room3_ButtonManager._texNormalState = _select_Image;
			_room3_ButtonManager._texHoverState = _select_HoverImage;
			_room3_ButtonManager._texSelectedState = _select_HoverImage;
			_room3_ButtonManager._texDisabledState = _select_HoverImage;
		}
		
		else if(PlayerPrefs.GetInt("Room_Selected") == 2){
			_room2_guiTexture.texture = _alreadySelect_Image;
			_room2_ButtonManager._texNormalState = _alreadySelect_Image;
			_room2_ButtonManager._texHoverState = _alreadySelect_Image;
			_room2_ButtonManager._texSelectedState = _alreadySelect_Image;
			_room2_ButtonManager._texDisabledState = _alreadySelect_Image;
			
			_room1_guiTexture.texture = _select_Image;
			_room1_ButtonManager._texNormalState = _select_Image;
			_room1_ButtonManager._texHoverState = _select_HoverImage;
			_room1_ButtonManager._texSelectedState = _select_HoverImage;
			_room1_ButtonManager._texDisabledState = _select_HoverImage;
			
			_room3_guiTexture.texture = _select_Image;
			_room3_ButtonManager._texNormalState = _select_Image;
			_room3_ButtonManager._texHoverState = _select_HoverImage;
			_room3_ButtonManager._texSelectedState = _select_HoverImage;
			_room3_ButtonManager._texDisabledState = _select_HoverImage;
		}
		
		else if(PlayerPrefs.GetInt("Room_Selected") == 3){
			_room3_guiTexture.texture = _alreadySelect_Image;
			_room3_ButtonManager._texNormalState = _alreadySelect_Image;
			_room3_ButtonManager._texHoverState = _alreadySelect_Image;
			_room3_ButtonManager._texSelectedState = _alreadySelect_Image;
			_room3_ButtonManager._texDisabledState = _alreadySelect_Image;
			
			_room1_guiTexture.texture = _select_Image;
			_room1_ButtonManager._texNormalState = _select_Image;
			_room1_ButtonManager._texHoverState = _select_HoverImage;
			_room1_ButtonManager._texSelectedState = _select_HoverImage;
			_room1_ButtonManager._texDisabledState = _select_HoverImage;
			
			_room2_guiTexture.texture = _select_Image;
			_room2_ButtonManager._texNormalState = _select_Image;
			_room2_ButtonManager._texHoverState = _select_HoverImage;
			_room2_ButtonManager._texSelectedState = _select_HoverImage;
			_room2_ButtonManager._texDisabledState = _select_HoverImage;
		}
	}
	
	
}
