// A stand-in for the ad service: there is no ad here, so it only logs what it was asked.
using UnityEngine;

public class AdMediator {
	public static void showInterstitial() {
		Debug.Log("AdMediator: an interstitial ad was asked for; no ad service here");
	}
}
