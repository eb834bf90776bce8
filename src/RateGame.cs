/*
 * Counts finished games in PlayerPrefs and asks for an app rating on every even count; the rating
 * callback sets the UnlockRooms flag.
 */
using UnityEngine;

public class RateGame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Pool3D_GameFinishTime" , PlayerPrefs.GetInt("Pool3D_GameFinishTime") + 1);
		// A missing key reads as 0, so the first finish stores 1 and sends nothing, and the second
		// stores 2 and sends the request.
		if(PlayerPrefs.GetInt("Pool3D_GameFinishTime") % 2 == 0)
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, Receiver);
	}
	
	
	private void Receiver(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		PlayerPrefs.SetInt("UnlockRooms" , 1);
		Debug.Log("<-----Call Back On Rooms---->");
		
	}
}
