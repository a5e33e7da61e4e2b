/*
 * Sets a paging button's interactable state from screenID in Start.
 */
using UnityEngine;

public class SelectLevelPrevNext : MonoBehaviour {
	
	public int screenID;
	
	void Awake () 
	{
		Debug.Log("SelectLevelPrevNext.Awake calisti");
	}
	
	void Start () 
	{
		Debug.Log("SelectLevelPrevNext.Start calisti");
		// 0 and 80 disable it, and 20, 40 and 60 enable it; any other value leaves the state set
		// in the scene.
		if(screenID == 0)		
		GetComponent<UnityEngine.UI.Button>().interactable = false;
		if(screenID == 20)		
		GetComponent<UnityEngine.UI.Button>().interactable = true;
		if(screenID == 40)		
		GetComponent<UnityEngine.UI.Button>().interactable = true;
		if(screenID == 60)		
		GetComponent<UnityEngine.UI.Button>().interactable = true;
		if(screenID == 80)		
		GetComponent<UnityEngine.UI.Button>().interactable = false;
	}
}
