/*
 * On first run, maps the device system language to a numeric Language preference and sets picked
 * to 1, so later launches keep the stored choice. The mapping is English 0, Turkish 1, Russian 2,
 * Portuguese 3, German 4, French 5, Spanish 6 and Italian 7. Any other language falls back to 0;
 * for example, a German device stores 4. A missing picked key reads as 0 and triggers the
 * detection. Once picked is 1 the whole block is skipped, so a later change of device language
 * leaves Language as it is.
 */
using UnityEngine;

public class langPicker : MonoBehaviour
{
	void Awake ()
	{
		Debug.Log("langPicker.Awake calisti");
		if (PlayerPrefs.GetInt ("picked") == 0)
		{
			if (Application.systemLanguage == SystemLanguage.English)
			{
				PlayerPrefs.SetInt ("Language", 0);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.Turkish)
			{
				PlayerPrefs.SetInt ("Language", 1);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.Russian)
			{
				PlayerPrefs.SetInt ("Language", 2);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.Portuguese)
			{
				PlayerPrefs.SetInt ("Language", 3);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.German)
			{
				PlayerPrefs.SetInt ("Language", 4);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.French)
			{
				PlayerPrefs.SetInt ("Language", 5);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if (Application.systemLanguage == SystemLanguage.Spanish)
			{
				PlayerPrefs.SetInt ("Language", 6);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				PlayerPrefs.SetInt ("Language", 7);
				PlayerPrefs.SetInt ("picked", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("Language", 0);
				PlayerPrefs.SetInt ("picked", 1);
			}
		}
	}
}
