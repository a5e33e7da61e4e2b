/*
 * Toggles a pause panel and freezes game time, with static fields so keyPause can be called
 * without a reference to the component. Awake stores the instance in _self, and Start caches
 * buttons[0] as _pausePanel and hides it, so keyPause needs Start to have run.
 */
using UnityEngine;
using UnityEngine.UI;


public class PauseButton : MonoBehaviour 
{
	public GameObject[] buttons; //[0] pause panel
	public static PauseButton _self;
	public static GameObject _pausePanel; //[0] sadece
	public static bool _pauseStatus;


	// Use this for initialization

	void Awake () 
	{
		Debug.Log("PauseButton.Awake calisti");
		_self = this;
		_pauseStatus = false;
	}
	
	void Start () 
	{
		Debug.Log("PauseButton.Start calisti");
		_pauseStatus = false;
		_pausePanel = buttons[0];
		buttons[0].SetActive(false);
	}

	public void Paused()
	{
		Debug.Log("PauseButton.Paused calisti");
		keyPause();
	}

	public static void keyPause()
	{
		Debug.Log("PauseButton.keyPause calisti");
		// The panel's visibility is the toggle state: if it is open, the game resumes; if it is
		// closed, it pauses.
		if(_pausePanel.activeSelf)
		{
			Time.timeScale = 1f;
			notPaused();
		}
		else
		{
			_pausePanel.SetActive(true);
			_self.GetComponent<Image>().enabled = false;
			Time.timeScale = 0f;
			_pauseStatus = true;
		}
	}

	public static void notPaused()
	{
		Debug.Log("PauseButton.notPaused calisti");
		_self.notPausednonStatic();
	}

	public void notPausednonStatic()
	{
		Debug.Log("PauseButton.notPausednonStatic calisti");
		buttons[0].SetActive(false);
		GetComponent<Image>().enabled = true;
		_pauseStatus = false;
	}
}
