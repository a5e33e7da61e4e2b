/*
 * Keeps the first instance alive across scene loads. Any later duplicate destroys only its own
 * component and then returns before taking over Instance.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour {

	
	public static dontDestroy Instance{ get; private set;}
	
	void Awake ()
	{
		Debug.Log("dontDestroy.Awake calisti");
		if(Instance != null && Instance != this)
		{
			Destroy(this);
			return;
		}
		
		Instance = this;		
		DontDestroyOnLoad(this);
	}
	
	
}
