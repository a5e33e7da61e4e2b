/*
 * Tracks the player car's crash and drives the ads around it. Awake resets state, finds the tagged
 * UI objects and registers interstitial listeners that set the static loadedAds flag. Start hides
 * the lose screen, may request an interstitial and hides the banner. A collision with an object
 * tagged accident, or one whose parent is, disables the pause button and input and shows the lose
 * screen. Shortly after, it shows a loaded interstitial and the banner.
 */
using UnityEngine;
using UnionAssets.FLE;

public class CarAccident : MonoBehaviour {
	public GameObject pauseButton;
	public GameObject lose;
	public GameObject banner;
	public bool canInput;
	public bool crash;
	public static bool loadedAds;
	public static int adsShow;
	public bool successBeforeFail;

	void Awake () 
	{
		Debug.Log ("CarAccident.Awake calisti");
		canInput = true;
		crash = false;
		successBeforeFail = false;
		pauseButton = GameObject.FindGameObjectWithTag ("pauseButton");
		lose = GameObject.FindGameObjectWithTag ("lose");
		banner = GameObject.FindGameObjectWithTag ("banner");

		// loadedAds is static, so each car resets it here; otherwise a flag set in an earlier
		// scene would carry over.
		loadedAds = false;
		if(!GoogleMobileAd.IsInited){
			GoogleMobileAd.Init ();
		}

		GoogleMobileAd.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.addEventListener ("on_interstitial_ad_opened", OnInterstisialsOpen);
		GoogleMobileAd.OnInterstitialLoaded += OnInterstisialsLoaded2;
	}

	public void setInput(){
		Debug.Log ("CarAccident.setInput calisti");
		crash = true;
		canInput = false;
	}

	void Start () {
		Debug.Log ("CarAccident.Start calisti");
		// Integer Random.Range excludes the upper bound, so adsShow is 0 to 3, and an interstitial
		// is requested in three cases out of four.
		adsShow = Random.Range(0,4);

		lose.gameObject.SetActive (false);
		if (adsShow != 0) {
			GoogleMobileAd.LoadInterstitialAd ();
		}
		// The banner kept across loads is BannerScript.Instance, not a tagged copy that destroyed
		// itself; with no BannerScript, banner handling is skipped.
		if (BannerScript.Instance) {
			BannerScript.Instance.createBanner ();
			BannerScript.Instance.ToDisable ();
		}
	}

	void OnCollisionEnter(Collision other)
	{
		Debug.Log ("CarAccident.OnCollisionEnter calisti");
		if(other.gameObject.tag == "accident")
		{
			pauseButton.SetActive (false);
			crash = true;
			canInput = false;
			Yazi();
		}
		else if(other.gameObject.transform.parent != null) {
			if(other.gameObject.transform.parent.tag == "accident")
			{
				pauseButton.SetActive (false);
				crash = true;
				canInput = false;
				Yazi();
			}
		}
	}
	
	void Yazi()
	{
		Debug.Log ("CarAccident.Yazi calisti");
		// bannerOn runs 0.05 seconds later, after the lose screen has been activated in this
		// frame.
		Invoke ("bannerOn", 0.05f);
		lose.gameObject.SetActive (true);
	}
	private void OnInterstisialsLoaded2 () {
		Debug.Log ("CarAccident.OnInterstisialsLoaded2 calisti");
		Debug.Log("OnInterstitialLoaded catched with C# Actions usage");
		loadedAds = true;
	}
	private void OnInterstisialsOpen () {
		Debug.Log ("CarAccident.OnInterstisialsOpen calisti");
		// Clearing the flag when the ad opens keeps bannerOn from showing the same interstitial
		// again.
		loadedAds = false;
	}

	private void OnInterstisialsLoaded () {
		Debug.Log ("CarAccident.OnInterstisialsLoaded calisti");
		loadedAds = true;
	}
	private void bannerOn(){
		Debug.Log ("CarAccident.bannerOn calisti");
		if (loadedAds) {
			GoogleMobileAd.ShowInterstitialAd ();
		}
		if (BannerScript.Instance) {
			BannerScript.Instance.ToEnable ();
		}
	}
	void OnDestroy () {
		Debug.Log ("CarAccident.OnDestroy calisti");
		// The ad events are static, so each car removes the listeners its Awake added.
		GoogleMobileAd.removeEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.removeEventListener ("on_interstitial_ad_opened", OnInterstisialsOpen);
		GoogleMobileAd.OnInterstitialLoaded -= OnInterstisialsLoaded2;
	}
	public void setSuccessBeforeFail(bool successBeforeFailResult){
		Debug.Log ("CarAccident.setSuccessBeforeFail calisti");
		successBeforeFail = successBeforeFailResult;
	}
}
