/*
 * Drives one level button from the PlayerPrefs flag "Level_<levelID>". A value of 1 shows
 * sprites[1] and lets a click load the scene named by the level number; 0 shows sprites[0] and
 * disables the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour {
	public int levelID;
	
	public Sprite[] sprites;
	
	string levelString;
	
	bool canOpen;
	
	public GameObject loadingImage;
	public Text myText;
	
	// Use this for initialization
	void Awake () 
	{
		Debug.Log("SelectLevel.Awake calisti");
		myText = GetComponentInChildren<Text>();
		myText.text = levelID.ToString();
	}
	
	void Start () 
	{
		Debug.Log("SelectLevel.Start calisti");
		levelString = "Level_" + levelID.ToString();
		
		// Any other value matches neither branch, so canOpen stays false and clicks do nothing.
		if(PlayerPrefs.GetInt(levelString) == 1)
		{
			GetComponent<Image>().sprite = sprites[1];
			canOpen = true;		
		}
		else if(PlayerPrefs.GetInt(levelString) == 0)
		{
			GetComponent<Image>().sprite = sprites[0];
			GetComponent<Button>().interactable = false;
			canOpen = false;
		}
	}
	public void ButtonClick()
	{
	Debug.Log("SelectLevel.ButtonClick calisti");
	if(canOpen)
		{
			loadingImage.SetActive(true);
			Application.LoadLevel(levelID.ToString());	
		}
	}
}
