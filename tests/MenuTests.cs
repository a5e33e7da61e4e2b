/*
 * Exercises the main-menu scripts through the same scripted-scene runner. The scripts store
 * progress, language and settings in PlayerPrefs and change Application, QualitySettings and
 * AudioListener state. Several tests depend on an earlier Run in the same test: Engine.Reset is
 * expected to keep PlayerPrefs, and the game-services and banner checks build on the state left
 * before. Assertions read back these static values and Run's text output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
	/// <summary>
	/// Creates the menu object with its three start-up scripts and runs one frame, so their start
	/// code seeds PlayerPrefs before any assertion.
	/// </summary>
	const string Start = "new Menu; add Menu LevelCreator; add Menu LevelInfo; add Menu langPicker; frames 1";

	[Fact]
	public void FirstRunSeedsProgressAndASecondStartKeepsIt()
	{
		Run("set Application.systemLanguage Turkish;" + Start);
		// A first run sets Level_1 and key 1 to 1 and the later entries to 0. HasKey confirms that
		// the last entries were actually written rather than read back as a default.
		Assert.Equal(new[] { 1, 0, 0 }, new[] { Pref("Level_1"), Pref("Level_2"), Pref("Level_60") });
		Assert.Equal(new[] { 1, 0, 0 }, new[] { Pref("1"), Pref("2"), Pref("8") });
		Assert.True(PlayerPrefs.HasKey("Level_60") && PlayerPrefs.HasKey("8"));
		// A Turkish system language stores language code 1 and sets picked.
		Assert.Equal(new[] { 1, 1 }, new[] { Pref("Language"), Pref("picked") });

		PlayerPrefs.SetInt("Level_5", 1);
		// The second start sees German, which maps to 4 on a first run. Language stays 1 and
		// Level_5 stays 1, so the existing keys are not seeded again.
		Engine.Reset();
		Run("set Application.systemLanguage German;" + Start);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("Level_5"), Pref("Level_1"), Pref("Language") });
	}

	/// <summary>
	/// German stores 4, and a language with no mapping falls back to 0.
	/// </summary>
	[Theory, InlineData("German", 4), InlineData("Unknown", 0)]
	public void FirstRunTakesTheSystemLanguage(string system, int code)
	{
		Run("set Application.systemLanguage " + system + ";" + Start);
		Assert.Equal(code, Pref("Language"));
	}

	[Fact]
	public void OnlyTheFirstInstanceSurvivesALoad()
	{
		string layout = "new Info; add Info LevelInfo; new Handler; add Handler DestroyHandler; new Keep; add Keep dontDestroy;"
			+ "new Banner banner; add Banner BannerScript; new Colour; add Colour carColizer; frames 1";
		Run(layout);
		var first = new[] { "Info", "Handler", "Banner", "Colour" }.Select(Find).ToArray();
		dontDestroy kept = Get<dontDestroy>("Keep");
		// Loading scene 0 and running the same layout again creates duplicates of every object.
		// Each of the first four names must then match exactly one object, the original one.
		Run("call Application.LoadLevel 0;" + layout);
		foreach (GameObject go in first) Assert.Same(go, Engine.objects.Single(o => o.name == go.name));
		// The first dontDestroy still exists, while the Keep found by name after the reload has no
		// dontDestroy.
		Assert.True(kept);
		Assert.Null(Get<dontDestroy>("Keep"));
	}

	/// <summary>
	/// PlayButton loads 21 and LanguageButton loads 22. Each first activates the Loading object.
	/// </summary>
	[Theory, InlineData("PlayButton", 21), InlineData("LanguageButton", 22)]
	public void MenuButtonsShowLoadingAndLoad(string button, int scene)
	{
		Run("new Loading; set Loading.active false; new Menu; add Menu MainMenuScript; set Menu.MainMenuScript.loadingImage Loading");
		GameObject loading = Find("Loading");
		Run("call Menu.MainMenuScript." + button);
		Assert.True(loading.activeSelf);
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void ExitButtonQuits()
	{
		Run("new Menu; add Menu MainMenuScript; call Menu.MainMenuScript.ExitButton");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void EscapeTwiceWithinTwoSecondsQuits()
	{
		// The first Escape shows Prompt, and after 120 frames it is hidden again. The next Escape
		// reopens it without quitting, and another Escape while it is open quits.
		Run("new Prompt; new Menu; add Menu mainMenuExit; set Menu.mainMenuExit.canvasExit Prompt; frames 1; key Escape; frames 1");
		Assert.True(Find("Prompt").activeSelf);
		Run("frames 120");
		Assert.False(Find("Prompt").activeSelf);
		Run("key Escape; frames 1");
		Assert.True(Find("Prompt").activeSelf);
		Assert.False(Application.hasQuit);
		Run("key Escape; frames 1");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void GameServicesConnectLoadAchievementsOnceAndUnlockWhileConnected()
	{
		// Unlocking before any connection records nothing. The achievements button then connects
		// but does not list achievements.
		Run("new Menu; add Menu MainMenuScript; call StaticAchievements.UnlockAch_3");
		Assert.Empty(GooglePlayManager.instance.unlocked);
		string shown = Run("call Menu.MainMenuScript.AchievementsButton");
		Assert.True(GooglePlayConnection.CheckState());
		Assert.DoesNotContain("achievements [", shown);

		// Forcing the state back to disconnected lets GameServicesInitialize connect within five
		// frames. Its output must report loading achievements exactly once, after which the unlock
		// is recorded and the achievements list shows it.
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		string started = Run("add Menu GameServicesInitialize; frames 5; call StaticAchievements.UnlockAch_3");
		Assert.Equal(1, Count(started, "achievements loaded"));
		Assert.Equal(new[] { StaticAchievements.And_Ach_3 }, GooglePlayManager.instance.unlocked);
		Assert.Contains("achievements [" + StaticAchievements.And_Ach_3 + "]", Run("call Menu.MainMenuScript.AchievementsButton"));
	}

	[Fact]
	public void PushRegistersAtStartAndHandlesANotification()
	{
		Run("new Push; add Push GameControllerExample; frames 1");
		Assert.Equal(("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER"), (OneSignal.appId, OneSignal.googleProjectNumber));
		Assert.True(OneSignal.inAppAlerts && OneSignal.subscribed);
		// Delivering a notification must run the handler, which logs its own line.
		Assert.Contains("GameControllerExample.HandleNotification calisti", Run("push Hello"));
	}

	[Fact]
	public void BannerIsMadeOnceShownWhenLoadedAndHidden()
	{
		// ToEnable before any banner exists creates none. createBanner makes one that stays hidden
		// until ToEnable, and a second createBanner adds no other.
		Run("new Banner banner; add Banner BannerScript; call Banner.BannerScript.ToEnable");
		Assert.Empty(GoogleMobileAd.getBanners());
		Run("call Banner.BannerScript.createBanner");
		GoogleMobileAdBanner banner = Assert.Single(GoogleMobileAd.getBanners());
		Assert.False(banner.IsOnScreen);
		Run("call Banner.BannerScript.ToEnable");
		Assert.True(banner.IsOnScreen);
		Run("call Banner.BannerScript.createBanner");
		Assert.Single(GoogleMobileAd.getBanners());
		Run("call Banner.BannerScript.ToEnable; call Banner.BannerScript.ToDisable");
		Assert.False(banner.IsOnScreen);

		// With bannerCloser added, the banner is still shown after three frames but hidden by
		// frame five.
		Run("call Banner.BannerScript.ToEnable; add Banner bannerCloser; frames 3");
		Assert.True(banner.IsOnScreen);
		Run("frames 2");
		Assert.False(banner.IsOnScreen);
	}

	/// <summary>
	/// Title swaps its Image sprite by language and Label, with langChoser 1, swaps its Text. Only
	/// the Turkish and Italian values are set.
	/// </summary>
	const string Labels = "new Title; add Title Image; add Title LanguageChanger; set Title.LanguageChanger.Turkish title_tr; set Title.LanguageChanger.Italian title_it;"
		+ "new Label; add Label Text; add Label LanguageChanger; set Label.LanguageChanger.langChoser 1; set Label.LanguageChanger.Turkish_Text Merhaba; set Label.LanguageChanger.Italian_Text Ciao;"
		+ "frames 1";

	[Fact]
	public void ChoosingALanguageStoresItAndTheNextSceneShowsIt()
	{
		// The Turkish choice stores code 1 and loads scene 23 without writing controllerSet.
		Run("new Lang; add Lang LanguageChange; call Lang.LanguageChange.LanguageClickTurkish");
		Assert.Equal(23, Application.loadedLevel);
		Assert.Equal(1, Pref("Language"));
		Assert.False(PlayerPrefs.HasKey("controllerSet"));
		Run(Labels);
		Assert.Equal("title_tr", Get<Image>("Title").sprite.name);
		Assert.Equal("Merhaba", Get<Text>("Label").text);
	}

	[Fact]
	public void LabelsFollowTheStoredLanguage()
	{
		// Code 7 selects the Italian entries.
		PlayerPrefs.SetInt("Language", 7);
		Run(Labels);
		Assert.Equal("title_it", Get<Image>("Title").sprite.name);
		Assert.Equal("Ciao", Get<Text>("Label").text);
	}

	/// <summary>
	/// Only English (0) and Turkish (1) have their own quality sprites here.
	/// </summary>
	[Theory, InlineData(0, "high_en"), InlineData(1, "high_tr")]
	public void QualitySpritesFollowEnglishOrTurkish(int language, string sprite)
	{
		PlayerPrefs.SetInt("Language", language);
		PlayerPrefs.SetInt("quality", 1);
		Run("new Quality; add Quality Image; add Quality qualityChanger; set Quality.qualityChanger.playerPrefs quality; set Quality.qualityChanger.onSprite_en high_en; set Quality.qualityChanger.onSprite_tr high_tr; frames 1");
		Assert.Equal(sprite, Get<Image>("Quality").sprite.name);
	}

	[Fact]
	public void SettingsTogglesFlipTheirKeySpriteAndEffect()
	{
		Run("new Sound; add Sound Image; add Sound onAndOff; set Sound.onAndOff.playerPrefs sound; set Sound.onAndOff.onSprite on; set Sound.onAndOff.offSprite off;"
			+ "new Quality; add Quality Image; add Quality qualityChanger; set Quality.qualityChanger.playerPrefs quality; set Quality.qualityChanger.onSprite_en high; set Quality.qualityChanger.offSprite_en low; frames 1");
		// With no sound key the toggle starts on off. Each changeMe flips the key between 0 and 1
		// and switches the sprite and the listener volume with it.
		Assert.Equal("off", Get<Image>("Sound").sprite.name);
		Run("call Sound.onAndOff.changeMe");
		Assert.Equal((1, "on", 1f), (Pref("sound"), Get<Image>("Sound").sprite.name, AudioListener.volume));
		Run("call Sound.onAndOff.changeMe");
		Assert.Equal((0, "off", 0f), (Pref("sound"), Get<Image>("Sound").sprite.name, AudioListener.volume));

		// After the first frame, quality 0 leaves texture limit 1 and anisotropic filtering
		// disabled. Turning it on sets antialiasing 2, limit 0 and filtering enabled, and turning
		// it off sets antialiasing 0 and limit 1.
		Assert.Equal((1, AnisotropicFiltering.Disable), (QualitySettings.masterTextureLimit, QualitySettings.anisotropicFiltering));
		Run("call Quality.qualityChanger.changeMe");
		Assert.Equal((1, "high", 2, 0, AnisotropicFiltering.Enable), (Pref("quality"), Get<Image>("Quality").sprite.name, QualitySettings.antiAliasing, QualitySettings.masterTextureLimit, QualitySettings.anisotropicFiltering));
		Run("call Quality.qualityChanger.changeMe");
		Assert.Equal((0, "low", 0, 1), (Pref("quality"), Get<Image>("Quality").sprite.name, QualitySettings.antiAliasing, QualitySettings.masterTextureLimit));
	}
}
