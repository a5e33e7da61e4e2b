using UnityEngine;

public class nextScript : MonoBehaviour 
{
	public void nextFunc()
	{
		Debug.Log("nextScript.nextFunc calisti");
		Application.LoadLevel(10);
	}
}
