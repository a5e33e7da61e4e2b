// Stand-in for the OneSignal push plugin: no push server is called. It keeps what Init and the
// switches were given; the host hands a notification to the handler with Receive.
using System.Collections.Generic;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static string appId, googleProjectNumber;
	public static bool inAppAlerts, subscribed;
	static NotificationReceived handler;

	public static void Init(string appId, string googleProjectNumber, NotificationReceived notificationDelegate)
	{
		OneSignal.appId = appId;
		OneSignal.googleProjectNumber = googleProjectNumber;
		handler = notificationDelegate;
		UnityEngine.Debug.Log("OneSignal: registered app " + appId + ", project " + googleProjectNumber);
	}

	public static void EnableInAppAlertNotification(bool enable) { inAppAlerts = enable; }
	public static void SetSubscription(bool enable) { subscribed = enable; }
	public static void Receive(string message) { handler?.Invoke(message, new Dictionary<string, object>(), true); }
}
