/*
 * A singleton that stays alive across scene loads and seeds the unlock flags "1" to "8", which
 * LevelButtons reads. Level 1 starts at 1 and the rest start at 0, and only missing keys are
 * written.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour {

	public static LevelInfo Instance
	{
		get;
		private set;
	}

	void Awake () 
	{
		Debug.Log ("LevelInfo.Awake calisti");
		if (Instance == null) 
		{
			Instance = this;
			// keep a single session object across scene changes
			DontDestroyOnLoad(gameObject);
		}
		else 
		{
			// destroy the duplicate so only one session object exists
			Destroy(gameObject);
			// Both the GameObject and this component are destroyed, so the duplicate's extra
			// objects are not kept either.
			Destroy(this);
		}

		
		// Seeding also runs in a duplicate, because Destroy takes effect at the end of the frame;
		// HasKey keeps this from overwriting saved values.
		if(!PlayerPrefs.HasKey("1"))
		{
			PlayerPrefs.SetInt("1", 1);
		}

		if(!PlayerPrefs.HasKey("2"))
		{
			PlayerPrefs.SetInt("2", 0);
		}

		if(!PlayerPrefs.HasKey("3"))
		{
			PlayerPrefs.SetInt("3", 0);
		}

		if(!PlayerPrefs.HasKey("4"))
		{
			PlayerPrefs.SetInt("4", 0);
		}

		if(!PlayerPrefs.HasKey("5"))
		{
			PlayerPrefs.SetInt("5", 0);
		}

		if(!PlayerPrefs.HasKey("6"))
		{
			PlayerPrefs.SetInt("6", 0);
		}

		if(!PlayerPrefs.HasKey("7"))
		{
			PlayerPrefs.SetInt("7", 0);
		}

		if(!PlayerPrefs.HasKey("8"))
		{
			PlayerPrefs.SetInt("8", 0);
		}

	}
}
