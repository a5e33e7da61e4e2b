/*
 * Keeps one banner controller alive across scene loads. The first instance becomes Instance and
 * survives loading, and later copies destroy themselves. The banner is created once, kept hidden
 * when it loads, and then shown or hidden on request only once it has loaded.
 */
using UnityEngine;
using UnionAssets.FLE;

public class BannerScript : MonoBehaviour {
	public static BannerScript Instance{ get; private set; }
	public GoogleMobileAdBanner banner;
	
	public bool createdBanner;
	
	void Awake() {
		Debug.Log ("BannerScript.Awake calisti");
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} 
		else
		{
			Destroy(this.gameObject);
			Destroy(this);
		}
		createdBanner = false;
		
	}
	public void createBanner(){
		Debug.Log ("BannerScript.createBanner calisti");
		// createdBanner stops repeated calls from creating a second banner.
		if (!createdBanner) {
			banner = GoogleMobileAd.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
			banner.ShowOnLoad = false;
			createdBanner = true;
		}
		if (banner.IsLoaded && banner.IsOnScreen) {
			banner.Refresh ();
			banner.Hide ();
		}
	}
	public void ToDisable(){
		Debug.Log ("BannerScript.ToDisable calisti");
		if (createdBanner && banner.IsLoaded && banner.IsOnScreen) {
			banner.Refresh ();
			banner.Hide ();
		}
	}
	public void ToEnable () {
		Debug.Log ("BannerScript.ToEnable calisti");
		if (createdBanner && banner.IsLoaded && !banner.IsOnScreen) {
			banner.Show ();
		}
	}
}
