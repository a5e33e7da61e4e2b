// Stand-in for the Google Mobile Ads plugin: no ad network is called. An interstitial loads at once
// when asked and shows once; a banner is loaded at once and is on screen between Show and Hide.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

namespace UnionAssets.FLE
{
	public delegate void EventHandlerFunction();
}

public enum GADBannerSize { BANNER }

public static class GoogleMobileAd
{
	public static bool IsInited;
	public static bool interstitialLoaded;
	static readonly List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	static readonly List<(string name, EventHandlerFunction handler)> listeners = new List<(string, EventHandlerFunction)>();
	public static event Action OnInterstitialLoaded = delegate { };

	public static void Init() { IsInited = true; }
	public static void addEventListener(string eventName, EventHandlerFunction handler) { listeners.Add((eventName, handler)); }
	public static void removeEventListener(string eventName, EventHandlerFunction handler) { listeners.Remove((eventName, handler)); }

	static void dispatch(string eventName)
	{
		foreach (var listener in listeners.ToArray())
			if (listener.name == eventName) listener.handler();
	}

	public static void LoadInterstitialAd()
	{
		interstitialLoaded = true;
		dispatch("on_interstitial_ad_loaded");
		OnInterstitialLoaded();
	}

	public static void ShowInterstitialAd()
	{
		if (!interstitialLoaded) return;
		interstitialLoaded = false;
		Debug.Log("Interstitial ad shown");
		dispatch("on_interstitial_ad_opened");
	}

	/// <summary>
	/// The anchor and size are ignored in this stub, unlike the plugin, which places and sizes the
	/// banner by them.
	/// </summary>
	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner();
		banners.Add(banner);
		return banner;
	}

	public static List<GoogleMobileAdBanner> getBanners() { return banners; }
}

public class GoogleMobileAdBanner
{
	public bool ShowOnLoad = true;
	public bool IsLoaded = true;
	public bool IsOnScreen;

	public void Show()
	{
		IsOnScreen = true;
		Debug.Log("Banner shown");
	}

	public void Hide()
	{
		IsOnScreen = false;
		Debug.Log("Banner hidden");
	}

	public void Refresh() { }
}
