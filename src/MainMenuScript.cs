/*
 * Main-menu button handlers. Play and Language show the loading image and then load scenes 21 and
 * 22. Achievements opens the Google Play achievements screen when connected and otherwise starts a
 * connection. Exit quits the application.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
    public GameObject loadingImage;

    public void PlayButton()
    {
		Debug.Log ("MainMenuScript.PlayButton calisti");
        loadingImage.SetActive(true);
        Application.LoadLevel(21);
    }

    public void LanguageButton()
    {
		Debug.Log ("MainMenuScript.LanguageButton calisti");
        loadingImage.SetActive(true);
        Application.LoadLevel(22);
    }
	
	public void AchievementsButton()
	{
		Debug.Log ("MainMenuScript.AchievementsButton calisti");
		// When disconnected, a tap only starts the connection; the player has to tap again to open
		// achievements.
		if(GooglePlayConnection.CheckState()) 
		{
			GooglePlayManager.instance.ShowAchievementsUI();				
		} 
		else 
		{
			GooglePlayConnection.instance.connect();
		}
	}

    public void ExitButton()
    {
		Debug.Log ("MainMenuScript.ExitButton calisti");
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
