using UnityEngine;

public class GUIItems : MonoBehaviour {
	// A tap on the item hands it to the screen that holds it.
	void OnMouseUpAsButton () {
		transform.parent.GetComponent<GUIItemsManager>().OnSelectedEvent(this);
	}
}
