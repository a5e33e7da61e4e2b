/*
 * Toggles the integer preference named by playerPrefs between 1 and 0, and Start shows the sprite
 * that matches the stored value. Any value other than 1, including a missing key, counts as off,
 * so the first toggle sets it to 1. After each change, soundChecker.changeSoundStatus receives the
 * key name.
 */
using UnityEngine;
using UnityEngine.UI;

public class onAndOff : MonoBehaviour
{
	public Sprite onSprite;
	public Sprite offSprite;
	public string playerPrefs;
	
	public static string playerPrefsS;

	void Start ()
	{
		Debug.Log("onAndOff.Start calisti");
		if (PlayerPrefs.GetInt (playerPrefs) == 1)
		{
			GetComponent<Image>().sprite = onSprite;
		}
		else
		{
			GetComponent<Image>().sprite = offSprite;
		}
	}
	
	public void changeMe ()
	{
		Debug.Log("onAndOff.changeMe calisti");
		if (PlayerPrefs.GetInt (playerPrefs) == 1)
		{
			PlayerPrefs.SetInt(playerPrefs, 0);
			GetComponent<Image>().sprite = offSprite;
		}
		
		else
		{
			PlayerPrefs.SetInt(playerPrefs, 1);
			GetComponent<Image>().sprite = onSprite;
		}
		
		soundChecker.changeSoundStatus(playerPrefs);
	}
}
