/*
 * Logs the call and loads the scene at build index 9.
 */
using UnityEngine;

public class backScript : MonoBehaviour 
{
	public void backFunc()
	{
		Debug.Log("backScript.backFunc calisti");
		Application.LoadLevel(9);
	}
}
