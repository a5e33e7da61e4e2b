/*
 * Handles in-game menu buttons and the Escape key, restoring Time.timeScale to 1 where needed and
 * loading scenes by build index.
 */
using UnityEngine;

public class InGameMenu : MonoBehaviour {

	public void TekrarDene(){
		Debug.Log("InGameMenu.TekrarDene calisti");
		// Loading a scene does not reset timeScale, so it is restored first.
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);

	}
	public void Cikis(){
		Debug.Log("InGameMenu.Cikis calisti");
		Application.LoadLevel(0);
		Application.Quit();

	}
	public void AnaMenu(){
		Debug.Log("InGameMenu.AnaMenu calisti");
		Time.timeScale=1;
		Application.LoadLevel(0);
	}

	public void Devam(){
		Debug.Log("InGameMenu.Devam calisti");
		Time.timeScale=1;
		PauseButton.notPaused();
	}

	void Update () {

		Debug.Log("InGameMenu.Update calisti");

		// Reloads when the lose screen shows, advances to the next build index when the win screen
		// shows, otherwise calls PauseButton.keyPause; hidden screens are not found by tag.
		if (Input.GetKeyDown(KeyCode.Escape)) {

			if(GameObject.FindGameObjectWithTag("lose") != null && GameObject.FindGameObjectWithTag("lose").activeSelf == true) {
				
				Time.timeScale=1;
				
				Application.LoadLevel (Application.loadedLevel);

			}else if(GameObject.FindGameObjectWithTag("win") != null && GameObject.FindGameObjectWithTag("win").activeSelf == true){
				
				int rastgele = Random.Range(0,1);
				Time.timeScale=1;
				if(rastgele != 0)
					if(CarAccident.loadedAds){
						GoogleMobileAd.ShowInterstitialAd();
					}
				Application.LoadLevel (Application.loadedLevel+1);

			}else {
				PauseButton.keyPause();
			}

		}
	}
}
