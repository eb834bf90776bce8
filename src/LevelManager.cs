using UnityEngine;

public class LevelManager : MonoBehaviour {
	// The stars that the finished level earned.
	public int _getStars;
}
