using UnityEngine;

/// <summary>
/// Applies a sound setting that onAndOff has just stored: 1 turns the game's sound on, any other
/// value turns it off.
/// </summary>
public class soundChecker : MonoBehaviour {

	public static void changeSoundStatus(string playerPrefs){
		Debug.Log("soundChecker.changeSoundStatus calisti");
		if (PlayerPrefs.GetInt (playerPrefs) == 1) {
			AudioListener.volume = 1f;
		} else {
			AudioListener.volume = 0f;
		}
	}
}
