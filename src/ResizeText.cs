using UnityEngine;

public class ResizeText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The font size is scaled against a 480-pixel-wide reference, so 20 at 960 wide becomes
		// 40. Integer division truncates the result.
		guiText.fontSize = guiText.fontSize * Screen.width/480;
	}
}
