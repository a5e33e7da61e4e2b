/*
 * Pressing Escape or calling backCar loads the scene whose build index is set in toOpen.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

	public int toOpen;

	void Update(){
		Debug.Log ("BackButton.Update calisti");
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (toOpen);
		}
	}
	public void backCar(){
		Debug.Log ("BackButton.backCar calisti");
		Application.LoadLevel (toOpen);
	}
}
