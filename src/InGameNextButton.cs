/*
 * Adds a click listener to this object's Button that loads the scene whose build index follows the
 * current one.
 */
using UnityEngine;
using UnityEngine.UI;


public class InGameNextButton : MonoBehaviour {

	void Start () {
		Debug.Log("InGameNextButton.Start calisti");
		GetComponent<Button>().onClick.AddListener(() => 
		{ 
			
			Application.LoadLevel(Application.loadedLevel+1);
			
		});
	}
}
