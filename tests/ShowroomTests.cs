/*
 * Checks the car showroom through Game's script runner: SelectCar cycles cars into a preview under
 * PicBG, buys them against userMoney, and for an owned car or the back button shows the loading
 * image before loading a scene; the car label and the paint tools are checked too. State lives in
 * PlayerPrefs (SelectedCar, userMoney, IsBoughtCar plus the car number, colour keys), which tests
 * read back through Pref or PlayerPrefs and set directly between Run calls to pick a car or a
 * balance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShowroomTests : Game
{
	// The showroom with three cars, told apart by their tags.
	const string Showroom = "new Enough EnoughMoney; new NotEnough NotEnoughMoney; new Loading; set Loading.active false; new Pic; new PicBG;"
		+ "new Prefabs; new Red car0 Prefabs; new Blue car1 Prefabs; new Green car2 Prefabs;"
		+ "new Showroom; add Showroom SelectCar; set Showroom.SelectCar.CarPic Pic; set Showroom.SelectCar.CarPicBG PicBG;"
		+ "set Showroom.SelectCar.Cars Red Blue Green; set Showroom.SelectCar.loadingImage Loading; frames 1";

	/// <summary>
	/// Exactly one preview must sit under PicBG, so each change has to replace the old one; its tag
	/// tells which car it is.
	/// </summary>
	static string Preview()
	{
		Transform picBG = Find("PicBG").transform;
		Assert.Equal(1, picBG.childCount);
		return picBG.GetChild(0).tag;
	}

	[Fact]
	public void ChangeCarMovesOneCarAndWrapsAtBothEnds()
	{
		// Trace: starts at 0; next gives 1; back twice goes to 0, then wraps to 2; next from 2
		// wraps to 0. SelectedCar follows each step.
		Run(Showroom);
		Assert.Equal(("car0", 0), (Preview(), Pref("SelectedCar")));
		Run("call Showroom.SelectCar.ChangeCar next");
		Assert.Equal(("car1", 1), (Preview(), Pref("SelectedCar")));
		Run("call Showroom.SelectCar.ChangeCar back; call Showroom.SelectCar.ChangeCar back");
		Assert.Equal(("car2", 2), (Preview(), Pref("SelectedCar")));
		Run("call Showroom.SelectCar.ChangeCar next");
		Assert.Equal(("car0", 0), (Preview(), Pref("SelectedCar")));
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndAnOwnedCarLoadsTheLevelScreen()
	{
		// Money starts at 0, so car 1, priced 60, shows NotEnough; buying anyway then ok must take
		// nothing and close the panel.
		Run(Showroom + "; new Money; add Money Text; add Money Money; frames 1");
		PlayerPrefs.SetInt("SelectedCar", 1);
		Run("call Showroom.SelectCar.SelectButton");
		Assert.True(Find("NotEnough").activeSelf);
		Run("call Showroom.SelectCar.BuyCar; call Showroom.SelectCar.ok");
		Assert.Equal((0, 0), (Pref("userMoney"), Pref("IsBoughtCar1")));
		Assert.False(Find("NotEnough").activeSelf);

		// IncreaseMoney adds 100 here: 100 minus 60 leaves 40 after buying, shown as $40K.
		Run("call Showroom.SelectCar.IncreaseMoney; call Showroom.SelectCar.SelectButton");
		Assert.True(Find("Enough").activeSelf);
		Run("call Showroom.SelectCar.BuyCar; call Money.Money.updateMoney");
		Assert.Equal((40, 1), (Pref("userMoney"), Pref("IsBoughtCar1")));
		Assert.False(Find("Enough").activeSelf);
		Assert.Equal("$40K", Get<Text>("Money").text);

		// Selecting an owned car shows loading and waits: after 25 frames scene 0 is still loaded,
		// and by 35 frames scene 22 has loaded.
		Run("call Showroom.SelectCar.SelectButton; frames 25");
		Assert.True(Find("Loading").activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		Run("frames 10");
		Assert.Equal(22, Application.loadedLevel);
	}

	/// <summary>
	/// Each car is tried one short of its price for NotEnough and 7 over for Enough; RejectCar only
	/// closes the panel, and BuyCar afterwards still buys, leaving exactly 7.
	/// </summary>
	[Theory]
	[InlineData(1, 60), InlineData(2, 100), InlineData(3, 100), InlineData(4, 150), InlineData(5, 160), InlineData(6, 200)]
	[InlineData(7, 200), InlineData(8, 500), InlineData(9, 550), InlineData(10, 2500), InlineData(11, 3000)]
	public void PricesDecideThePanelAndWhatBuyingTakes(int car, int price)
	{
		Run(Showroom);
		PlayerPrefs.SetInt("SelectedCar", car);
		PlayerPrefs.SetInt("userMoney", price - 1);
		Run("call Showroom.SelectCar.SelectButton");
		Assert.Equal((false, true), (Find("Enough").activeSelf, Find("NotEnough").activeSelf));
		PlayerPrefs.SetInt("userMoney", price + 7);
		Run("call Showroom.SelectCar.SelectButton");
		Assert.True(Find("Enough").activeSelf);
		Run("call Showroom.SelectCar.RejectCar");
		Assert.False(Find("Enough").activeSelf);
		Run("call Showroom.SelectCar.BuyCar");
		Assert.Equal((7, 1), (Pref("userMoney"), Pref("IsBoughtCar" + car)));
	}

	[Fact]
	public void BackButtonShowsLoadingAndLoadsTheMenu()
	{
		// Scene 21 is loaded first so the switch to 0 shows the back button did load the menu.
		Run("call Application.LoadLevel 21;" + Showroom);
		GameObject loading = Find("Loading");
		Run("call Showroom.SelectCar.BackButton");
		Assert.True(loading.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Car 0 shows its name unbought; other cars show Buy and the price in thousands, so 60 reads
	/// $60K and 2500 reads $2.5M, and once bought the name returns.
	/// </summary>
	[Theory, InlineData(0, 0, "Mustang"), InlineData(1, 0, "Buy $60K"), InlineData(1, 1, "Mustang"), InlineData(10, 0, "Buy $2.5M")]
	public void CarLabelShowsTheNameWhenOwnedElseThePrice(int car, int bought, string label)
	{
		Run("new Label; add Label Text; add Label LanguageChangerSelectCar; set Label.LanguageChangerSelectCar.langChoser 1; set Label.LanguageChangerSelectCar.English_Text Mustang; frames 1");
		PlayerPrefs.SetInt("SelectedCar", car);
		PlayerPrefs.SetInt("IsBoughtCar" + car, bought);
		Run("call Label.LanguageChangerSelectCar.updateCarText");
		Assert.Equal(label, Get<Text>("Label").text);
	}

	[Fact]
	public void AnImageCarLabelShowsNoPriceForACarNotOwned()
	{
		PlayerPrefs.SetInt("SelectedCar", 1);
		// With an Image instead of a Text, updateCarText must run without throwing for an unowned
		// car.
		Assert.DoesNotContain("Exception", Run("new Label; add Label Image; add Label LanguageChangerSelectCar; frames 1; call Label.LanguageChangerSelectCar.updateCarText"));
	}

	[Fact]
	public void PaintingColoursTheCarAndStoresTheColour()
	{
		// Clicking the red swatch paints the car's first shared material, and carColizer keeps
		// that same material as nowMaterial.
		Run("new Car CarMain; add Car Renderer; set Car.Renderer.sharedMaterials body glass; new Transfer carColorTransfer; add Transfer carColizer;"
			+ "new Painter; add Painter changeColor; new Swatch; add Swatch Image; set Swatch.Image.color #ff0000; frames 1; click Swatch Painter.changeColor.onClick");
		Renderer car = Get<Renderer>("Car");
		Assert.Equal(new Color(1, 0, 0), car.sharedMaterial.color);
		Assert.Same(car.sharedMaterial, Get<carColizer>("Transfer").nowMaterial);

		// Pointing at x 150 of a 300-wide strip, halfway, picks the middle of the three colours,
		// green, for the target.
		Run("new Strip; add Strip ColorPick; set Strip.ColorPick.colorPicker #ff0000 #00ff00 #0000ff; set Strip.ColorPick.colorPanelRect 0 0 300 30;"
			+ "set Strip.ColorPick.target paint; pointer 150 10; frames 1; pointer up");
		Assert.Equal(new Color(0, 1, 0), Get<ColorPick>("Strip").target.color);

		PlayerPrefs.SetInt("SelectedCar", 4);
		// materialColor and myToyou are set before the component is added; colorChanger paints
		// every shared material blue and stores myToyou under the key built from SelectedCar 4, as
		// Color's RGBA text with three decimals.
		Run("set materialChanger.materialColor 0 0 1; set materialChanger.myToyou #00ff00; add Car materialChanger; frames 1; call materialChanger.colorChanger");
		foreach (Material m in car.sharedMaterials) Assert.Equal(new Color(0, 0, 1), m.color);
		Assert.Equal("RGBA(0.000, 1.000, 0.000, 1.000)", PlayerPrefs.GetString("4_CarColour"));
	}
}
