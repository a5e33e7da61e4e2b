/*
 * Detects when the player's car reaches both parking zones and, on success, unlocks the next
 * level, pays the level reward and shows the win screen. An instance with onCollider false sets
 * levelPass.arkaYes when a collider tagged "arka" enters it, and one with onCollider true sets
 * levelPass.onYes for a collider tagged "on". Every instance's Update waits for both flags, but
 * only the onCollider instance saves progress, sets the car's crash flag and schedules Tebrikler.
 * Tebrikler pays out, resets the flags, shows the win and banner objects and then schedules
 * passLevelFunc to show an interstitial ad. The loaded level name drives both the unlock key and
 * the reward through two string lookup tables.
 */
using UnityEngine;

public class ColliderScripts : MonoBehaviour {

	/// <summary>
	/// Set per instance; only an instance with this true runs the success sequence in Update.
	/// </summary>
	public bool			onCollider		= false;

	public GameObject	pauseButton;
	/// <summary>
	/// Latches on the first frame both flags are seen, so the success sequence runs at most once
	/// even though the flags stay true until Tebrikler clears them 0.05 s later.
	/// </summary>
	private	bool 		passed;
	private int 		levelID;
	private string 		levelNameToOpen;
	private int 		levelMoney;
	public	GameObject	win;
	public 	GameObject	banner;
	public 	bool 		canInput;
	private CarAccident carAcc;


	void Awake () {
		Debug.Log("ColliderScripts.Awake calisti");
		canInput = true;
		// Example: a loaded scene named "7" gives "Level_8"; any name outside "1" to "59" gives
		// "Level_1".
		levelNameToOpen = "Level_" + findNextLevel(Application.loadedLevelName);

		// Both lookups run in Awake because FindGameObjectWithTag only returns active objects;
		// Start hides win afterwards, so a later search would miss it.
		win 	= GameObject.FindGameObjectWithTag("win");
		banner = GameObject.FindGameObjectWithTag("banner");
		// Reward is looked up once here and added to userMoney in Tebrikler.
		levelMoney = findLevelMoney(Application.loadedLevelName);
	}

	void Start(){
		Debug.Log("ColliderScripts.Start calisti");
		// selectedCar is assigned in InGameCarChooser.Awake, and the Awake calls of the scene's
		// objects run before their Start calls.
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>();
		win.gameObject.SetActive(false);
	}

	void OnTriggerEnter( Collider other ) {
		Debug.Log("ColliderScripts.OnTriggerEnter calisti");
		if(onCollider == false){

			if(other.gameObject.tag == "arka"){

				levelPass.arkaYes = true;
				Debug.Log("arka park calisti");
			}
		}else {

			if(onCollider == true && other.gameObject.tag == "on"){
				levelPass.onYes = true;
				Debug.Log("on park calisti");
			}
		}
	}

	void Update () {
		Debug.Log("ColliderScripts.Update calisti");
		// The two flags can be set by triggers on different instances, so they are tested together
		// here each frame rather than in OnTriggerEnter.
		if ( (levelPass.onYes && levelPass.arkaYes && passed == false)) {

			passed = true;

			if ( onCollider ) {

				// Unlock flag for the next level, keyed by levelNameToOpen, e.g. "Level_8" set to
				// 1.
				PlayerPrefs.SetInt(levelNameToOpen, 1);
				pauseButton.SetActive(false);

				carAcc.setSuccessBeforeFail(true);

				// The payout and win screen follow 0.05 s later; the passed latch keeps this from
				// being scheduled again meanwhile.
				Invoke("Tebrikler", 0.05f);

				// Setting crash makes GUI_GasBrake.FixedUpdate call CarMain.StopCar on every
				// physics step from now on.
				carAcc.crash = true;
			}
		}
	}
	public void Tebrikler ( ) {
		Debug.Log("ColliderScripts.Tebrikler calisti");
		Debug.Log("bolum gecmeden onceki para "+PlayerPrefs.GetInt("userMoney").ToString());
		Debug.Log("bolum parasi"+levelMoney.ToString());
		// Example: 40 stored before a win on level "23" (reward 15) becomes 55.
		PlayerPrefs.SetInt("userMoney",PlayerPrefs.GetInt("userMoney") + levelMoney);
		Debug.Log("bolum gectikten sonraki para "+PlayerPrefs.GetInt("userMoney").ToString());
		// The levelPass flags are static and keep their values across scene loads, so clearing
		// them here means the next level must see both zones again.
		levelPass.onYes = false;
		levelPass.arkaYes = false;
		carAcc.setInput();
		
		// Once active, InGameMenu's Escape handler finds this object by tag and advances to the
		// next scene.
		win.SetActive (true);
		// The banner kept across loads is BannerScript.Instance: the tagged object found in Awake may
		// be a copy that destroyed itself, or lack the script.
		if (BannerScript.Instance) {
			BannerScript.Instance.ToEnable();
		}

		// The ad attempt comes a further 0.05 s after the win screen, about 0.1 s after success.
		Invoke("passLevelFunc",0.05f);
	}

	private void passLevelFunc(){
		Debug.Log("ColliderScripts.passLevelFunc calisti");
		// Shows the interstitial only when CarAccident.loadedAds is set; otherwise nothing
		// happens.
		if(CarAccident.loadedAds){
			GoogleMobileAd.ShowInterstitialAd();
		}

	}
	/// <summary>
	/// Maps a level name "1" to "59" to the following number as a string; every other input,
	/// including "60", gives "1".
	/// </summary>
	private string findNextLevel(string currentLevel) {
		string nextLevel = "1";
		if(currentLevel.Equals("1")) {
			nextLevel = "2";
		}
		if(currentLevel.Equals("2")) {
			nextLevel = "3";
		}
		if(currentLevel.Equals("3")) {
			nextLevel = "4";
		}
		if(currentLevel.Equals("4")) {
			nextLevel = "5";
		}
		if(currentLevel.Equals("5")) {
			nextLevel = "6";
		}
		if(currentLevel.Equals("6")) {
			nextLevel = "7";
		}
		if(currentLevel.Equals("7")) {
			nextLevel = "8";
		}
		if(currentLevel.Equals("8")) {
			nextLevel = "9";
		}
		if(currentLevel.Equals("9")) {
			nextLevel = "10";
		}
		if(currentLevel.Equals("10")) {
			nextLevel = "11";
		}
		if(currentLevel.Equals("11")) {
			nextLevel = "12";
		}
		if(currentLevel.Equals("12")) {
			nextLevel = "13";
		}
		if(currentLevel.Equals("13")) {
			nextLevel = "14";
		}
		if(currentLevel.Equals("14")) {
			nextLevel = "15";
		}
		if(currentLevel.Equals("15")) {
			nextLevel = "16";
		}
		if(currentLevel.Equals("16")) {
			nextLevel = "17";
		}
		if(currentLevel.Equals("17")) {
			nextLevel = "18";
		}
		if(currentLevel.Equals("18")) {
			nextLevel = "19";
		}
		if(currentLevel.Equals("19")) {
			nextLevel = "20";
		}
		if(currentLevel.Equals("20")) {
			nextLevel = "21";
		}
		if(currentLevel.Equals("21")) {
			nextLevel = "22";
		}
		if(currentLevel.Equals("22")) {
			nextLevel = "23";
		}
		if(currentLevel.Equals("23")) {
			nextLevel = "24";
		}
		if(currentLevel.Equals("24")) {
			nextLevel = "25";
		}
		if(currentLevel.Equals("25")) {
			nextLevel = "26";
		}
		if(currentLevel.Equals("26")) {
			nextLevel = "27";
		}
		if(currentLevel.Equals("27")) {
			nextLevel = "28";
		}
		if(currentLevel.Equals("28")) {
			nextLevel = "29";
		}
		if(currentLevel.Equals("29")) {
			nextLevel = "30";
		}
		if(currentLevel.Equals("30")) {
			nextLevel = "31";
		}
		if(currentLevel.Equals("31")) {
			nextLevel = "32";
		}
		if(currentLevel.Equals("32")) {
			nextLevel = "33";
		}
		if(currentLevel.Equals("33")) {
			nextLevel = "34";
		}
		if(currentLevel.Equals("34")) {
			nextLevel = "35";
		}
		if(currentLevel.Equals("35")) {
			nextLevel = "36";
		}
		if(currentLevel.Equals("36")) {
			nextLevel = "37";
		}
		if(currentLevel.Equals("37")) {
			nextLevel = "38";
		}
		if(currentLevel.Equals("38")) {
			nextLevel = "39";
		}
		if(currentLevel.Equals("39")) {
			nextLevel = "40";
		}
		if(currentLevel.Equals("40")) {
			nextLevel = "41";
		}
		if(currentLevel.Equals("41")) {
			nextLevel = "42";
		}
		if(currentLevel.Equals("42")) {
			nextLevel = "43";
		}
		if(currentLevel.Equals("43")) {
			nextLevel = "44";
		}
		if(currentLevel.Equals("44")) {
			nextLevel = "45";
		}
		if(currentLevel.Equals("45")) {
			nextLevel = "46";
		}
		if(currentLevel.Equals("46")) {
			nextLevel = "47";
		}
		if(currentLevel.Equals("47")) {
			nextLevel = "48";
		}
		if(currentLevel.Equals("48")) {
			nextLevel = "49";
		}
		if(currentLevel.Equals("49")) {
			nextLevel = "50";
		}
		if(currentLevel.Equals("50")) {
			nextLevel = "51";
		}
		if(currentLevel.Equals("51")) {
			nextLevel = "52";
		}
		if(currentLevel.Equals("52")) {
			nextLevel = "53";
		}
		if(currentLevel.Equals("53")) {
			nextLevel = "54";
		}
		if(currentLevel.Equals("54")) {
			nextLevel = "55";
		}
		if(currentLevel.Equals("55")) {
			nextLevel = "56";
		}
		if(currentLevel.Equals("56")) {
			nextLevel = "57";
		}
		if(currentLevel.Equals("57")) {
			nextLevel = "58";
		}
		if(currentLevel.Equals("58")) {
			nextLevel = "59";
		}
		if(currentLevel.Equals("59")) {
			nextLevel = "60";
		}
		return nextLevel;
	}

		/// <summary>
		/// Reward in blocks of ten levels: 5 for "1" to "10", then 10, 15, 20, 25, and 30 for "51"
		/// to "60"; any other name pays 0. Example: "23" falls in the third block and returns 15.
		/// </summary>
		private int findLevelMoney(string currentLevel){
			int moneys = 0;


			if(currentLevel.Equals("1")){
				moneys = 5;
			}
			if(currentLevel.Equals("2")){
				moneys = 5;
			}
			if(currentLevel.Equals("3")){
				moneys = 5;
			}
			if(currentLevel.Equals("4")){
				moneys = 5;
			}
			if(currentLevel.Equals("5")){
				moneys = 5;
			}
			if(currentLevel.Equals("6")){
				moneys = 5;
			}
			if(currentLevel.Equals("7")){
				moneys = 5;
			}
			if(currentLevel.Equals("8")){
				moneys = 5;
			}
			if(currentLevel.Equals("9")){
				moneys = 5;
			}
			if(currentLevel.Equals("10")){
				moneys = 5;
			}
			if(currentLevel.Equals("11")){
				moneys = 10;
			}
			if(currentLevel.Equals("12")){
				moneys = 10;
			}
			if(currentLevel.Equals("13")){
				moneys = 10;
			}
			if(currentLevel.Equals("14")){
				moneys = 10;
			}
			if(currentLevel.Equals("15")){
				moneys = 10;
			}
			if(currentLevel.Equals("16")){
				moneys = 10;
			}
			if(currentLevel.Equals("17")){
				moneys = 10;
			}
			if(currentLevel.Equals("18")){
				moneys = 10;
			}
			if(currentLevel.Equals("19")){
				moneys = 10;
			}
			if(currentLevel.Equals("20")){
				moneys = 10;
			}
			if(currentLevel.Equals("21")){
				moneys = 15;
			}
			if(currentLevel.Equals("22")){
				moneys = 15;
			}
			if(currentLevel.Equals("23")){
				moneys = 15;
			}
			if(currentLevel.Equals("24")){
				moneys = 15;
			}
			if(currentLevel.Equals("25")){
				moneys = 15;
			}
			if(currentLevel.Equals("26")){
				moneys = 15;
			}
			if(currentLevel.Equals("27")){
				moneys = 15;
			}
			if(currentLevel.Equals("28")){
				moneys = 15;
			}
			if(currentLevel.Equals("29")){
				moneys = 15;
			}
			if(currentLevel.Equals("30")){
				moneys = 15;
			}
			if(currentLevel.Equals("31")){
				moneys = 20;
			}
			if(currentLevel.Equals("32")){
				moneys = 20;
			}
			if(currentLevel.Equals("33")){
				moneys = 20;
			}
			if(currentLevel.Equals("34")){
				moneys = 20;
			}
			if(currentLevel.Equals("35")){
				moneys = 20;
			}
			if(currentLevel.Equals("36")){
				moneys = 20;
			}
			if(currentLevel.Equals("37")){
				moneys = 20;
			}
			if(currentLevel.Equals("38")){
				moneys = 20;
			}
			if(currentLevel.Equals("39")){
				moneys = 20;
			}
			if(currentLevel.Equals("40")){
				moneys = 20;
			}
			if(currentLevel.Equals("41")){
				moneys = 25;
			}
			if(currentLevel.Equals("42")){
				moneys = 25;
			}
			if(currentLevel.Equals("43")){
				moneys = 25;
			}
			if(currentLevel.Equals("44")){
				moneys = 25;
			}
			if(currentLevel.Equals("45")){
				moneys = 25;
			}
			if(currentLevel.Equals("46")){
				moneys = 25;
			}
			if(currentLevel.Equals("47")){
				moneys = 25;
			}
			if(currentLevel.Equals("48")){
				moneys = 25;
			}
			if(currentLevel.Equals("49")){
				moneys = 25;
			}
			if(currentLevel.Equals("50")){
				moneys = 25;
			}
			if(currentLevel.Equals("51")){
				moneys = 30;
			}
			if(currentLevel.Equals("52")){
				moneys = 30;
			}
			if(currentLevel.Equals("53")){
				moneys = 30;
			}
			if(currentLevel.Equals("54")){
				moneys = 30;
			}
			if(currentLevel.Equals("55")){
				moneys = 30;
			}
			if(currentLevel.Equals("56")){
				moneys = 30;
			}
			if(currentLevel.Equals("57")){
				moneys = 30;
			}
			if(currentLevel.Equals("58")){
				moneys = 30;
			}
			if(currentLevel.Equals("59")){
				moneys = 30;
			}
			if(currentLevel.Equals("60")){
				moneys = 30;
			}

			// Each name matches at most one test, so the result is that single entry or the
			// starting 0.
			return moneys;
	}
}
