/*
 * Button handlers for the language menu. Each one writes its code before it calls LoadLevel,
 * because LanguageChanger and LanguageChangerSelectCar read "Language" only once, in Start, in the
 * scenes that load afterwards.
 */
using UnityEngine;

/// <summary>
/// Each handler stores a language number under "Language" and loads scene index 23; the codes
/// run 0 English to 7 Italian, matching the order used by the language readers.
/// </summary>
public class LanguageChange : MonoBehaviour {

    public void LanguageClickEnglish () 
    {
		Debug.Log ("LanguageChange.LanguageClickEnglish calisti");
        // The value is saved before the scene change, so scripts in scene 23 read the new code in
        // their Start methods.
        PlayerPrefs.SetInt("Language", 0);
        // Application.LoadLevel is given a build index here, so which scene opens depends on the
        // scene order in the build settings.
        Application.LoadLevel(23);
    }

    public void LanguageClickTurkish () 
    {
		Debug.Log ("LanguageChange.LanguageClickTurkish calisti");
        PlayerPrefs.SetInt("Language", 1);
        Application.LoadLevel(23);
    }

    public void LanguageClickRussian () 
    {
		Debug.Log ("LanguageChange.LanguageClickRussian calisti");
        PlayerPrefs.SetInt("Language", 2);
        Application.LoadLevel(23);
    }

    public void LanguageClickPortuguese () 
    {
		Debug.Log ("LanguageChange.LanguageClickPortuguese calisti");
        PlayerPrefs.SetInt("Language", 3);
        Application.LoadLevel(23);
    }

    public void LanguageClickGerman () 
    {
		Debug.Log ("LanguageChange.LanguageClickGerman calisti");
        PlayerPrefs.SetInt("Language", 4);
        Application.LoadLevel(23);
    }

    public void LanguageClickFrench () 
    {
		Debug.Log ("LanguageChange.LanguageClickFrench calisti");
        PlayerPrefs.SetInt("Language", 5);
        Application.LoadLevel(23);
    }

    public void LanguageClickSpanish () 
    {
		Debug.Log ("LanguageChange.LanguageClickSpanish calisti");
        PlayerPrefs.SetInt("Language", 6);
        Application.LoadLevel(23);
    }

    public void LanguageClickItalian () 
    {
		Debug.Log ("LanguageChange.LanguageClickItalian calisti");
        // Seven is the highest code that the readers match; a larger code would leave the sprite
        // or text they already show.
        PlayerPrefs.SetInt("Language", 7);
        Application.LoadLevel(23);
    }

}
