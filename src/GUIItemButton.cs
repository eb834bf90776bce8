using UnityEngine;

/// <summary>
/// Pressing leaves the selected image until the pointer exits; nothing resets it on release.
/// </summary>
public class GUIItemButton : GUIItems {
	public Texture2D _texNormalState;
	public Texture2D _texHoverState;
	public Texture2D _texSelectedState;
	public Texture2D _texDisabledState;

	void OnMouseEnter () {
		guiTexture.texture = _texHoverState;
	}
	void OnMouseDown () {
		guiTexture.texture = _texSelectedState;
	}
	void OnMouseExit () {
		guiTexture.texture = _texNormalState;
	}
}
