/*
 * Each method loads one fixed level-selection scene by name. None of them uses the string
 * argument, so any caller's string gives the same scene.
 */
using UnityEngine;

public class ChangeLevelPage : MonoBehaviour {
	public void SwapToTwenty (string tmpStr) {
		Debug.Log ("ChangeLevelPage.SwapToTwenty calisti");
		Application.LoadLevel ("SelectLevelTwenty");
	}
	public void SwapToFourty (string tmpStr) {
		Debug.Log ("ChangeLevelPage.SwapToFourty calisti");
		Application.LoadLevel ("SelectLevelFourty");
	}
	public void SwapToSixty (string tmpStr) {
		Debug.Log ("ChangeLevelPage.SwapToSixty calisti");
		Application.LoadLevel ("SelectLevelSixty");
	}
}
