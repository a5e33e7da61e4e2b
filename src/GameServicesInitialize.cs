/*
 * Connects to Google Play services if not connected, then polls each frame and loads achievements
 * once connected; loadMe is static, so this happens once per session.
 */
using UnityEngine;

public class GameServicesInitialize : MonoBehaviour {

	public static bool loadMe = true;

	void Start () {
		Debug.Log("GameServicesInitialize.Start calisti");
		if(!GooglePlayConnection.CheckState()){

			SA_Singleton<GooglePlayConnection>.instance.connect();

		}
	}

	void Update () {
		Debug.Log("GameServicesInitialize.Update calisti");
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && loadMe){
			SA_Singleton<GooglePlayManager>.instance.LoadAchievements();
			loadMe = false;
		}
	}
}
