// A stand-in for the bridge to the phone's store: there is no store here. It logs each request and
// answers it at once with a status saying that no store answered.
using System;
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE { RateApplication }

public class ExternalInterfaceHandler {
	public static readonly ExternalInterfaceHandler Instance = new ExternalInterfaceHandler();

	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string requestedId, Action<eEXTERNAL_REQ_TYPE, string, string> callback) {
		Debug.Log("ExternalInterfaceHandler: " + reqType + " requested; no store here");
		callback(reqType, requestedId, "NoStoreAnswered");
	}
}
