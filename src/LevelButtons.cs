/*
 * Level-select button. The flag saved under levelID as text picks sprites[0] for 0 or sprites[1]
 * for 1. Only a 1 makes GoToLevel load the scene named by the id.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButtons : MonoBehaviour {


	public Sprite[] sprites;
	public int levelID;

	bool click;

	Image image;

	void Awake()
	{
		Debug.Log ("LevelButtons.Awake calisti");
		image = GetComponent<Image>();
	}

	void Start ()
	{
		Debug.Log ("LevelButtons.Start calisti");
		// Any stored value other than 0 or 1 leaves the default sprite and keeps the button
		// locked.
		if(PlayerPrefs.GetInt(levelID.ToString()) == 0)
		{
			image.sprite = sprites[0];
		}
		else if (PlayerPrefs.GetInt(levelID.ToString()) == 1)
		{
			image.sprite = sprites[1];
			click = true;
		}
	}
	
	public void GoToLevel(int id)
	{
		Debug.Log ("LevelButtons.GoToLevel calisti");
		if(click)
		{
			Application.LoadLevel(id.ToString());
		}
	}

}
