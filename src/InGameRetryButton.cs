/*
 * Adds a click listener to this object's Button that reloads the current scene by its build index.
 */
using UnityEngine;
using UnityEngine.UI;


public class InGameRetryButton : MonoBehaviour {
	
	void Start () {
		Debug.Log("InGameRetryButton.Start calisti");
		GetComponent<Button>().onClick.AddListener(() => 
		{ 
			
			Application.LoadLevel(Application.loadedLevel);
			
		});
	}
}
