/*
 * Quits on a double Escape press. The first press shows canvasExit and opens a two-second window,
 * and a second press inside that window quits. When the window lapses, CancelQuitGame hides the
 * canvas and resets the count.
 */
using UnityEngine;

public class mainMenuExit : MonoBehaviour {
	
	private int clickCount;
	public GameObject canvasExit;
	
	// Use this for initialization
	void Start ()
	{
		Debug.Log("mainMenuExit.Start calisti");
		clickCount = 0;
		canvasExit.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log("mainMenuExit.Update calisti");
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(clickCount == 0)
			{
				canvasExit.SetActive(true);				
				clickCount = 1;
				Invoke("CancelQuitGame", 2f);
			}
			else if (clickCount == 1)
			{
				Application.Quit();
			}
		}
	}
	
	void CancelQuitGame ()
	{
		Debug.Log("mainMenuExit.CancelQuitGame calisti");
		clickCount = 0;
		canvasExit.SetActive(false);
	}
}
