/*
 * Drives a parking level through Game's script runner. Each test builds the scene from Level plus
 * snippets that add a control scheme, parking sensors or the pause menu. It then feeds touches,
 * collisions, triggers, keys and frames through Run, and reads component fields, PlayerPrefs
 * through Pref, and the log that Run returns. Run keeps the scene between calls, so later calls in
 * a test act on what earlier ones built. Counting logged lines such as "Interstitial ad shown"
 * tells how often an ad was opened.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
	const string Wheel = "; new Controls; add Controls GUI_ControlScript; set Controls.GUI_ControlScript.wheelTexture wheel; frames 1";
	const string Arrows = "; new Arrows; add Arrows arrowTester; frames 3";
	const string Pedals = "; new Controls; add Controls GUI_GasBrake; set Controls.GUI_GasBrake.gasTexture gas; set Controls.GUI_GasBrake.brakeTexture brake;"
		+ "set Controls.GUI_GasBrake.gearTextures forward reverse; frames 8";
	/// <summary>
	/// In these snippets new takes a name, then a tag or '-' for none, then a parent, so Rear and
	/// Front are untagged children of Car3 and both ColliderScripts share the pause button.
	/// </summary>
	const string Sensors = "; new Rear - Car3; add Rear ColliderScripts; set Rear.ColliderScripts.pauseButton PauseBtn; new Front - Car3; add Front ColliderScripts;"
		+ "set Front.ColliderScripts.onCollider true; set Front.ColliderScripts.pauseButton PauseBtn; new SpotRear arka; new SpotFront on; frames 1";
	/// <summary>
	/// Pause loads scene 7 first, so the in-game retry reloads 7 and a win goes on to 8.
	/// </summary>
	const string Pause = "call Application.LoadLevel 7; new PauseBtn; add PauseBtn Image; add PauseBtn PauseButton; new PausePanel; set PauseBtn.PauseButton.buttons PausePanel;"
		+ "new Menu; add Menu InGameMenu; frames 1";

	CarControl Car { get { return Get<CarControl>("Car3"); } }

	/// <summary>
	/// SelectedCar is set before every test so Level turns on Car3, the car the Car property reads;
	/// tests that need another car set it again before Run.
	/// </summary>
	public LevelTests() { PlayerPrefs.SetInt("SelectedCar", 3); }

	/// <summary>
	/// Selecting 9 shows the fallback: Car0 is turned on and Car3 left off.
	/// </summary>
	[Theory, InlineData(3, "Car3", "Car0"), InlineData(9, "Car0", "Car3")]
	public void TheSelectedCarOrElseCar0IsTurnedOnAndFollowed(int selected, string on, string off)
	{
		PlayerPrefs.SetInt("SelectedCar", selected);
		Run(Level + "; frames 1");
		Assert.Equal((true, false), (Find(on).activeSelf, Find(off).activeSelf));
		Assert.Same(Find(on), InGameCarChooser.selectedCar);
		// The camera must follow the chosen car's CoM child, not the car's root.
		Assert.Same(Find(on).transform.FindChild("CoM"), Get<CamSmoothFollow>("Camera").target);
	}

	[Fact]
	public void TheWheelTurnsWithATouchSteersAndTurnsBack()
	{
		// The drag from (243,300) to (343,210) turns the wheel 90 degrees, which the car reads as
		// a steer of about 0.18; the wheel keeps the same rectangle and only its rotation changes.
		Run(Level + Wheel + "; touch 243 300 Began 1; frames 1; touch 343 210 Moved 1; frames 2");
		Assert.Equal(0.18f, Car.steer, 2);
		Assert.Contains("wheel (x:75.0, y:341.2, width:336.8, height:336.8) rotated 90", Run("draws"));
		// After release the wheel springs back, and 40 frames are enough for both the drawn
		// rotation and the steer to reach exactly 0.
		Run("touch 343 210 Ended 1; frames 40");
		Assert.Equal(0f, Car.steer);
		Assert.Contains("wheel (x:75.0, y:341.2, width:336.8, height:336.8) rotated 0", Run("draws"));
	}

	[Fact]
	public void TheWheelIsClampedAndHiddenOnACrashOrPause()
	{
		// The same 90-degree drag against a maximumAngle of 45 is clamped: the wheel draws at 45
		// and steer saturates at 1.
		Run(Level + Wheel + "; set Controls.GUI_ControlScript.maximumAngle 45; touch 243 300 Began 1; frames 1; touch 343 210 Moved 1; frames 2");
		Assert.Equal(1f, Car.steer);
		Assert.Contains("rotated 45", Run("draws"));
		// Setting PauseButton._pauseStatus directly pauses without the button; the wheel must stop
		// drawing while it is true and also while CarAccident.canInput is false, and losing input
		// returns steer to 0.
		Assert.DoesNotContain("wheel", Run("set PauseButton._pauseStatus true; frames 1; draws"));
		Assert.DoesNotContain("wheel", Run("set PauseButton._pauseStatus false; set Car3.CarAccident.canInput false; frames 1; draws"));
		Assert.Equal(0f, Car.steer);
	}

	[Theory, InlineData(0, true, false), InlineData(1, false, true)]
	public void ControllerSetChoosesTheWheelOrTheArrows(int controllerSet, bool wheel, bool arrows)
	{
		// controllerSet 0 keeps Controls, the wheel, and turns off Arrows; 1 does the reverse.
		PlayerPrefs.SetInt("controllerSet", controllerSet);
		Run(Level + Wheel + Arrows);
		Assert.Equal((wheel, arrows), (Find("Controls").activeSelf, Find("Arrows").activeSelf));
	}

	[Fact]
	public void ArrowsSteerByTurnSpeedUpToTheMaximumAndReturnToZero()
	{
		PlayerPrefs.SetInt("controllerSet", 1);
		// A touch at x 100 steers left: two frames reach -0.03, and two more stop at the 0.05 cap
		// instead of going past it.
		Run(Level + Arrows + "; set Arrows.arrowTester.maximumTurn 0.05; touch 100 120 Began 1; frames 2");
		Assert.Equal(-0.03f, Car.steer, 4);
		Run("touch 100 120 Moved 1; frames 2");
		Assert.Equal(-0.05f, Car.steer, 4);
		// Releasing returns steer to 0 within four frames.
		Run("touch 100 120 Ended 1; frames 4");
		Assert.Equal(0f, Car.steer);
		// A touch at x 250 steers right at the same rate.
		Run("touch 250 120 Began 2; frames 2");
		Assert.Equal(0.03f, Car.steer, 4);
	}

	[Fact]
	public void PedalsAndGearDriveTheCarAndACrashStopsIt()
	{
		// Checking the log guards that the pedal setup runs without an exception; touching
		// (1150,150) presses gas, giving full motor and no brake.
		Assert.DoesNotContain("Exception", Run(Level + Pedals + "; touch 1150 150 Began 1; frames 2"));
		Assert.Equal((1f, 0f), (Car.motor, Car.brake));
		Run("touch 1150 150 Ended 1; frames 2");
		// With gas released the car coasts: motor 0 and a small holding brake of 0.005.
		Assert.Equal((0f, 0.005f), (Car.motor, Car.brake));
		Run("touch 950 120 Began 2; frames 2");
		Assert.Equal((0f, 1f), (Car.motor, Car.brake));
		// (1100,450) is the gear button: each new press flips gear between 1 and -1 and swaps the
		// drawn texture to reverse and back.
		Run("touch 1100 450 Began 3; frames 1");
		Assert.Equal(-1, Car.gear);
		Assert.Contains("reverse", Run("draws"));
		Run("touch 1100 450 Began 3; frames 1");
		Assert.Equal(1, Car.gear);
		// A crash overrides a held gas pedal: motor drops to 0 and brake goes full.
		Run("touch 1150 150 Began 4; set Car3.CarAccident.crash true; frames 2");
		Assert.Equal((0f, 1f), (Car.motor, Car.brake));
	}

	/// <summary>
	/// The velocity is set before the first frame so the press at (1100,450) sees it. The cases
	/// show only horizontal speed counts: 1 forward or 0.3 sideways keeps gear 1, while 5 straight
	/// up still lets it flip to -1.
	/// </summary>
	[Theory, InlineData("0 0 1", 1), InlineData("0.3 0 0", 1), InlineData("0 5 0", -1)]
	public void TheGearChangesOnlyBelowTwoTenthsOfAMetreASecond(string velocity, int gear)
	{
		Run(Level + Pedals + "; set Car3.Rigidbody.velocity " + velocity + "; frames 1; touch 1100 450 Began 1; frames 1");
		Assert.Equal(gear, Car.gear);
	}

	[Fact]
	public void HittingAnAccidentEndsInputAndShowsLoseThenTheAds()
	{
		// Brick is a child of Wall, which carries the accident tag; the interstitial is loaded by
		// hand so the crash has one to show.
		Run(Level + "; new Wall accident; new Brick - Wall; frames 1");
		GoogleMobileAd.LoadInterstitialAd();
		// The ad must not open on the collision itself; it comes within the next 10 frames,
		// exactly once, with the lose panel up and the pause button gone.
		Assert.DoesNotContain("Interstitial ad shown", Run("collide Car3 Brick"));
		Assert.Equal((false, true), (Get<CarAccident>("Car3").canInput, Get<CarAccident>("Car3").crash));
		Assert.Equal((false, true), (Find("PauseBtn").activeSelf, Find("Lose").activeSelf));
		Assert.Equal(1, Count(Run("frames 10"), "Interstitial ad shown"));
		Assert.True(GoogleMobileAd.getBanners()[0].IsOnScreen);
	}

	[Fact]
	public void OnlyAnAccidentOrItsChildCrashesAndNoAdShowsUnlessLoaded()
	{
		// Stone sits under Kerb, which has no accident tag, so hitting it leaves input on; only
		// Wall, tagged accident, crashes.
		Run(Level + "; new Wall accident; new Kerb; new Stone - Kerb; frames 1; collide Car3 Stone");
		Assert.True(Get<CarAccident>("Car3").canInput);
		// Both flags are static and carry over, so they are cleared here to prove that with no
		// loaded interstitial the crash shows only the banner.
		CarAccident.loadedAds = GoogleMobileAd.interstitialLoaded = false;
		string crash = Run("collide Car3 Wall; frames 10");
		Assert.False(Get<CarAccident>("Car3").canInput);
		Assert.DoesNotContain("Interstitial ad shown", crash);
		Assert.Contains("Banner shown", crash);
	}

	[Fact]
	public void ParkingWithBothSensorsPassesTheLevelOnce()
	{
		// Starting from 20, passing scene 7 pays 5 and opens Level_8.
		PlayerPrefs.SetInt("userMoney", 20);
		Run(Level + Sensors);
		GoogleMobileAd.LoadInterstitialAd();
		// Each sensor must sit in its own spot: Rear in SpotRear and Front in SpotFront.
		string passed = Run("trigger Rear SpotRear; trigger Front SpotFront; frames 10");
		Assert.Equal((1, 25), (Pref("Level_8"), Pref("userMoney")));
		Assert.Equal((true, false), (Find("Win").activeSelf, Find("PauseBtn").activeSelf));
		Assert.True(GoogleMobileAd.getBanners()[0].IsOnScreen);
		Assert.Equal(1, Count(passed, "Interstitial ad shown"));
		// The levelPass flags are cleared after a pass, and the repeat below leaves money at 25,
		// so the level pays only once.
		Assert.False(levelPass.onYes || levelPass.arkaYes);
		Run("trigger Rear SpotRear; trigger Front SpotFront; frames 10");
		Assert.Equal(25, Pref("userMoney"));
	}

	[Fact]
	public void ABannerWithoutItsScriptStillLetsTheWinShowTheInterstitial()
	{
		// Removing BannerScript from Level leaves the banner object without its script; the win
		// must still show the interstitial once.
		Run(Level.Replace("add Banner BannerScript;", "") + Sensors);
		GoogleMobileAd.LoadInterstitialAd();
		Assert.Equal(1, Count(Run("trigger Rear SpotRear; trigger Front SpotFront; frames 10"), "Interstitial ad shown"));
	}

	[Fact]
	public void OneSensorOrTheWrongSpotDoesNotPass()
	{
		// Sensors in the swapped spots, then only the rear one in place, must not pass: no reward,
		// no Level_8 and no Win panel.
		Run(Level + Sensors + "; trigger Rear SpotFront; trigger Front SpotRear; frames 10; trigger Rear SpotRear; frames 10");
		Assert.Equal((0, 0), (Pref("Level_8"), Pref("userMoney")));
		Assert.False(Find("Win").activeSelf);
	}

	/// <summary>
	/// Cases sit on reward edges: scene 10 still pays 5 but 11 pays 10, 30 pays 15 but 31 pays 20,
	/// 50 pays 25, 59 and 60 pay 30, and the last scene, 60, opens Level_1 rather than Level_61.
	/// </summary>
	[Theory]
	[InlineData("1", 5, "Level_2"), InlineData("10", 5, "Level_11"), InlineData("11", 10, "Level_12"), InlineData("30", 15, "Level_31")]
	[InlineData("31", 20, "Level_32"), InlineData("50", 25, "Level_51"), InlineData("59", 30, "Level_60"), InlineData("60", 30, "Level_1")]
	public void EachLevelPaysItsRewardAndOpensTheNext(string scene, int reward, string next)
	{
		// Replacing LoadLevel 7 runs the same setup under another level number, with no money set
		// beforehand, so the balance equals the reward.
		Run(Level.Replace("LoadLevel 7", "LoadLevel " + scene) + Sensors + "; trigger Rear SpotRear; trigger Front SpotFront; frames 10");
		Assert.Equal((reward, 1), (Pref("userMoney"), Pref(next)));
	}

	[Fact]
	public void PauseStopsTimeAndResumes()
	{
		// Pausing shows the panel, stops time with timeScale 0, disables the pause button's Image
		// and sets the static _pauseStatus; Devam undoes all four.
		Run(Pause + "; click PauseBtn PauseBtn.PauseButton.Paused");
		Assert.Equal((true, 0f, false, true), (Find("PausePanel").activeSelf, Time.timeScale, Get<Image>("PauseBtn").enabled, PauseButton._pauseStatus));
		Run("call Menu.InGameMenu.Devam");
		Assert.Equal((false, 1f, true, false), (Find("PausePanel").activeSelf, Time.timeScale, Get<Image>("PauseBtn").enabled, PauseButton._pauseStatus));
		// Escape toggles the same pause both ways, one frame per press.
		Run("key Escape; frames 1");
		Assert.Equal((true, 0f), (Find("PausePanel").activeSelf, Time.timeScale));
		Run("key Escape; frames 1");
		Assert.Equal((false, 1f), (Find("PausePanel").activeSelf, Time.timeScale));
	}

	/// <summary>
	/// TekrarDene reloads the current scene 7, AnaMenu loads scene 0, and Cikis loads 0 and also
	/// quits.
	/// </summary>
	[Theory, InlineData("TekrarDene", 7, false), InlineData("AnaMenu", 0, false), InlineData("Cikis", 0, true)]
	public void InGameMenuRetriesOrLeaves(string method, int scene, bool quits)
	{
		Run(Pause + "; click PauseBtn PauseBtn.PauseButton.Paused");
		Assert.Contains("Loaded scene " + scene, Run("call Menu.InGameMenu." + method));
		Assert.Equal(quits, Application.hasQuit);
	}

	[Theory, InlineData("new Lose lose", 7), InlineData("new Win win", 8)]
	public void EscapeRetriesOnLoseAndGoesOnAfterAWin(string panel, int scene)
	{
		// With a lose panel Escape retries scene 7, after a win it goes on to 8, and either way
		// time runs again at scale 1.
		Run(Pause + ";" + panel);
		Assert.Contains("Loaded scene " + scene, Run("key Escape; frames 1"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SlidingMenuStartsUpAndTogglesFromItsButton()
	{
		// Only a click from btn_slide toggles the menu; the click from other must leave it shown.
		Run("new Panel; add Panel RectTransform; add Panel Animator; set Panel.RectTransform.rect 0 0 400 200; set Panel.RectTransform.anchoredPosition 0 10;"
			+ "new Gear; add Gear Animator; new Slide; add Slide UIManagerScript; set Slide.UIManagerScript.contentPanel Panel; set Slide.UIManagerScript.gearImage Gear;"
			+ "new btn_slide; new other; frames 1; click other Slide.UIManagerScript.ToggleMenu");
		// At start the panel is moved up by its rect height: 10 + 200 = 210.
		Assert.Equal(210f, ((RectTransform)Find("Panel").transform).anchoredPosition.y);
		Assert.False(Get<Animator>("Panel").GetBool("isHidden"));
		Run("click btn_slide Slide.UIManagerScript.ToggleMenu");
		// Each click on btn_slide flips isHidden on the panel's and the gear's Animators together.
		Assert.Equal((true, true), (Get<Animator>("Panel").GetBool("isHidden"), Get<Animator>("Gear").GetBool("isHidden")));
		Run("click btn_slide Slide.UIManagerScript.ToggleMenu");
		Assert.False(Get<Animator>("Panel").GetBool("isHidden"));
	}

	[Fact]
	public void LabelTakesItsColourAtStart()
	{
		// The colour must reach the GUIText's material after one frame.
		Run("new Label; add Label GUIText_Color; set Label.GUIText_Color.labelColor 0 1 0; frames 1");
		Assert.Equal(new Color(0, 1, 0), Get<GUIText>("Label").material.color);
	}
}
