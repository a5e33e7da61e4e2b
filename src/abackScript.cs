/*
 * Logs the call and loads the scene at build index 0.
 */
using UnityEngine;

public class abackScript : MonoBehaviour 
{
	public void abackFunc()
	{
		Debug.Log("abackScript.abackFunc calisti");
		Application.LoadLevel(0);
	}
}
