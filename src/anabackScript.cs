/*
 * Logs the call and loads the scene at build index 0.
 */
using UnityEngine;

public class anabackScript : MonoBehaviour 
{
	public void anabackFunc()
	{
		Debug.Log("anabackScript.anabackFunc calisti");
		Application.LoadLevel(0);
	}

}
