/*
 * Drives the level-select scripts through scripted scenes run by Run from the Game base class,
 * then reads objects back by name through Get and Find. PlayerPrefs keys written before a Run
 * decide which buttons count as open. Each test then checks sprites, whether buttons can be
 * pressed, and which scene was loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Game
{
	/// <summary>
	/// Builds the script for one level button named "L" plus id, with a child label and a
	/// SelectLevel component given the id, the locked and open sprites, and the Loading object. The
	/// Loading object must already exist earlier in the same script.
	/// </summary>
	static string LevelButton(int id)
	{
		string b = "L" + id;
		return $"new {b}; add {b} Image; add {b} Button; new {b}Label - {b}; add {b}Label Text; add {b} SelectLevel; set {b}.SelectLevel.levelID {id};"
			+ $"set {b}.SelectLevel.sprites locked open; set {b}.SelectLevel.loadingImage Loading;";
	}

	[Fact]
	public void OpenLevelsLoadTheirSceneAndLockedOnesCantBePressed()
	{
		// Only level 7 has its key set, so 7 should show its id, the open sprite and be
		// interactable, while 8 shows the locked sprite and is not interactable.
		PlayerPrefs.SetInt("Level_7", 1);
		Run("new Loading; set Loading.active false;" + LevelButton(7) + LevelButton(8) + "frames 1");
		Assert.Equal(("7", "open", true), (Get<Text>("L7Label").text, Get<Image>("L7").sprite.name, Get<Button>("L7").interactable));
		Assert.Equal(("8", "locked", false), (Get<Text>("L8Label").text, Get<Image>("L8").sprite.name, Get<Button>("L8").interactable));
		// The locked button is both clicked and called directly. Neither may show Loading or move
		// the loaded level away from 0.
		Assert.Contains("L8 can't be pressed", Run("click L8 L8.SelectLevel.ButtonClick; call L8.SelectLevel.ButtonClick"));
		Assert.False(Find("Loading").activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		GameObject loading = Find("Loading");
		Run("click L7 L7.SelectLevel.ButtonClick");
		Assert.True(loading.activeSelf);
		Assert.Equal("7", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsReadTheNumberedKeys()
	{
		// LevelButtons reads bare numbered keys such as "3", not the "Level_" keys SelectLevel
		// uses, so only B3 is open.
		PlayerPrefs.SetInt("3", 1);
		Run("new B3; add B3 Image; add B3 LevelButtons; set B3.LevelButtons.levelID 3; set B3.LevelButtons.sprites locked open;"
			+ "new B4; add B4 Image; add B4 LevelButtons; set B4.LevelButtons.levelID 4; set B4.LevelButtons.sprites locked open; frames 1; call B4.LevelButtons.GoToLevel 4");
		Assert.Equal(("open", "locked"), (Get<Image>("B3").sprite.name, Get<Image>("B4").sprite.name));
		// GoToLevel on the locked B4 was already called in the script above and must leave level 0
		// loaded.
		Assert.Equal(0, Application.loadedLevel);
		Run("call B3.LevelButtons.GoToLevel 3");
		Assert.Equal("3", Application.loadedLevelName);
	}

	/// <summary>
	/// Among these screens only 20 and 60 enable the arrow. Each case starts the button in the
	/// opposite state, so the result reflects what the script sets on its first frame.
	/// </summary>
	[Theory, InlineData(0, false), InlineData(20, true), InlineData(60, true), InlineData(80, false)]
	public void PageArrowsFollowTheScreen(int screen, bool enabled)
	{
		Run("new Arrow; add Arrow Button; add Arrow SelectLevelPrevNext; set Arrow.SelectLevelPrevNext.screenID " + screen + "; set Arrow.Button.interactable " + !enabled + "; frames 1");
		Assert.Equal(enabled, Get<Button>("Arrow").interactable);
	}

	[Theory, InlineData("SwapToTwenty", "SelectLevelTwenty"), InlineData("SwapToFourty", "SelectLevelFourty"), InlineData("SwapToSixty", "SelectLevelSixty")]
	public void PagesLoadTheirScene(string method, string scene)
	{
		// The trailing "x" is only the argument passed to the method; the scene depends on which
		// method is called.
		Run("new Pages; add Pages ChangeLevelPage; call Pages.ChangeLevelPage." + method + " x");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>
	/// Each layout runs after scene 7 is loaded, and the expected number is the scene its action
	/// loads.
	/// </summary>
	[Theory]
	[InlineData("add X BackButton; set X.BackButton.toOpen 5; frames 1; key Escape; frames 1", 5)]
	[InlineData("add X BackButton; set X.BackButton.toOpen 4; call X.BackButton.backCar", 4)]
	[InlineData("add X abackScript; call X.abackScript.abackFunc", 0)]
	[InlineData("add X anabackScript; call X.anabackScript.anabackFunc", 0)]
	[InlineData("add X backScript; call X.backScript.backFunc", 9)]
	[InlineData("add X nextScript; call X.nextScript.nextFunc", 10)]
	[InlineData("add X Button; add X InGameMenuButton; frames 1; click X", 0)]
	[InlineData("add X Button; add X InGameNextButton; frames 1; click X", 8)]
	[InlineData("add X Button; add X InGameRetryButton; frames 1; click X", 7)]
	[InlineData("add X InGameCarChooser; call X.InGameCarChooser.MenuButton", 0)]
	[InlineData("add X InGameCarChooser; call X.InGameCarChooser.NextButton", 8)]
	[InlineData("add X InGameCarChooser; call X.InGameCarChooser.AgainButton", 7)]
	public void BackAndNextButtonsLoadTheirScene(string layout, int scene)
	{
		// The check searches Run's output for the load message rather than reading
		// Application.loadedLevel, so the retry cases still pass when they reload the scene 7 that
		// is already current.
		Run("call Application.LoadLevel 7; new X");
		Assert.Contains("Loaded scene " + scene, Run(layout));
	}
}
