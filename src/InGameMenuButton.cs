/*
 * Adds a click listener to this object's Button that loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class InGameMenuButton : MonoBehaviour {

	void Start () {
		Debug.Log("InGameMenuButton.Start calisti");
		GetComponent<Button>().onClick.AddListener(() => 
		{ 
			
			Application.LoadLevel(0);
			
		});
	}
}
