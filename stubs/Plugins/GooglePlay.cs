// Stand-in for the Google Play games plugin: no games server is called. connect() signs in at once;
// unlocked achievements are recorded and printed.
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : new()
	{
		static T single;
		public static T instance { get { return single == null ? single = new T() : single; } }
	}
}

public abstract class SA_Singleton<T> : SA.Common.Pattern.Singleton<T> where T : new() { }

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;
	public static bool CheckState() { return state == GPConnectionState.STATE_CONNECTED; }

	public void connect()
	{
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log("Google Play: connected");
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public readonly List<string> unlocked = new List<string>();

	public void LoadAchievements() { Debug.Log("Google Play: achievements loaded"); }
	public void ShowAchievementsUI() { Debug.Log("Google Play: achievements [" + string.Join(", ", unlocked) + "]"); }

	public void UnlockAchievementById(string id)
	{
		unlocked.Add(id);
		Debug.Log("Google Play: achievement unlocked " + id);
	}
}
