/*
 * Starts OneSignal push notifications with the app id and Google project number from two
 * serialized fields, turns on in-app alerts and subscribes the device; received notifications are
 * only logged.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameControllerExample : MonoBehaviour {

	[SerializeField] private string oneSignalKey = "YOUR_ONESIGNAL_APP_ID";
	[SerializeField] private string googleAppId = "YOUR_GOOGLE_PROJECT_NUMBER";

	// Use this for initialization
	void Start () {
		Debug.Log("GameControllerExample.Start calisti");
		OneSignal.Init (oneSignalKey, googleAppId, HandleNotification);

		OneSignal.EnableInAppAlertNotification (true);
	
		OneSignal.SetSubscription (true);
	}

	static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive){
		Debug.Log("GameControllerExample.HandleNotification calisti");
	}
}
