/*
 * Sets a car-select label. It shows the localized sprite or text when the selected car is bought
 * or is car 0, and otherwise shows a purchase price. Start caches the Text and Image components
 * and works out the localized sprite and text once. updateCarText then reads the selected car and
 * its bought flag again but reuses those cached values, so Start must run before it. Prices are
 * fixed per car index, in thousands.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChangerSelectCar : MonoBehaviour
{
	public Sprite English;   // one for each language
	public Sprite Turkish;
	public Sprite Russian;
	public Sprite Portuguese;
	public Sprite German;
	public Sprite French;
	public Sprite Spanish;
	public Sprite Italian;
	
	public string Turkish_Text;   // one for each language
	public string English_Text;
	public string Russian_Text;
	public string Portuguese_Text;
	public string German_Text;
	public string French_Text;
	public string Spanish_Text;
	public string Italian_Text;
	
	/// <summary>
	/// 0 targets the Image sprite; any other value targets the Text.
	/// </summary>
	public int langChoser;
	
	private int langu;   // Language 0 for english etc
	private int selectedCarIndex;
	private string strBoughtStatus;
	private int isBoughtActiveCar;
	private int activeCarMoney;
	/// <summary>
	/// The price in millions, set only for cars 10 and 11, and read by the "M" label in
	/// updateCarText.
	/// </summary>
	private float tmpCarMoney;
	
	private Text carText;
	private Image carImage;
	/// <summary>
	/// Worked out once in Start and shown later by updateCarText without being worked out again.
	/// </summary>
	private string localizedText;
	private Sprite localizedImage;
	
    void Start()
	{
		Debug.Log ("LanguageChangerSelectCar.Start calisti");
		// Only the component that matches langChoser is used later, so the other one can be
		// absent.
		carText = GetComponent<Text>();
		carImage = GetComponent<Image>();
		
        langu = PlayerPrefs.GetInt("Language");
        // A missing key reads as 0, so with no saved choice car 0 is selected, and car 0 counts as
        // bought.
        selectedCarIndex = PlayerPrefs.GetInt("SelectedCar");
		// Car 3 gives the key "IsBoughtCar3"; a stored 1 means bought, and an unset key reads as
		// 0.
		strBoughtStatus = "IsBoughtCar" + selectedCarIndex.ToString();
		isBoughtActiveCar = PlayerPrefs.GetInt(strBoughtStatus);
		// For a code outside 0 to 7 both localizedImage and localizedText stay null.
		if(langu == 0)
		{
			localizedImage = English;
			localizedText = English_Text;
		}
		if(langu == 1)
		{
			localizedImage = Turkish;
			localizedText = Turkish_Text;
		}
		if(langu == 2)
		{
			localizedImage = Russian;
			localizedText = Russian_Text;
		}
		if(langu == 3)
		{
			localizedImage = Portuguese;
			localizedText = Portuguese_Text;
		}
		if(langu == 4)
		{
			localizedImage = German;
			localizedText = German_Text;
		}
		if(langu == 5)
		{
			localizedImage = French;
			localizedText = French_Text;
		}
		if(langu == 6)
		{
			localizedImage = Spanish;
			localizedText = Spanish_Text;
		}
		if(langu == 7)
		{
			localizedImage = Italian;
			localizedText = Italian_Text;
		}
		
		// Car 0 is treated as owned whatever its flag holds.
		if((isBoughtActiveCar == 1)||(selectedCarIndex == 0))
		{
			if (langChoser == 0) 
			{
				GetComponent<Image>().sprite = localizedImage;
			} 
			else 
			{
				GetComponent<Text>().text = localizedText;
			}
		}
		else
		{
			// The reset means an index outside 1 to 11 has a price of 0.
			activeCarMoney = 0;
			if(selectedCarIndex == 1)
			{
				activeCarMoney = 60;
			}   
			if(selectedCarIndex == 2)
			{
				activeCarMoney = 100;
			}   
			if(selectedCarIndex == 3)
			{
				activeCarMoney = 100;
			}   
			if(selectedCarIndex == 4)
			{
				activeCarMoney = 150;
			}   
			if(selectedCarIndex == 5)
			{
				activeCarMoney = 160;
			}   
			if(selectedCarIndex == 6)
			{
				activeCarMoney = 200;
			}   
			if(selectedCarIndex == 7)
			{
				activeCarMoney = 200;
			}   
			if(selectedCarIndex == 8)
			{
				activeCarMoney = 500;
			}   
			if(selectedCarIndex == 9)
			{
				activeCarMoney = 550;
			}   
			if(selectedCarIndex == 10)
			{
				activeCarMoney = 2500;
			}    
			if(selectedCarIndex == 11)
			{
				activeCarMoney = 3000;
			}   
			
			// An image label (langChoser 0) has no Text to show a price on.
			if (langChoser == 0)
			{
				return;
			}
			// Car 5, for example, shows "Buy $160K".
			GetComponent<Text>().text = "Buy $" + activeCarMoney.ToString() + "K";
		}
		
	}
	
	public void updateCarText()
	{
        // Only the car and its bought flag change what this method shows; the sprite or text it
        // assigns comes from Start.
        langu = PlayerPrefs.GetInt("Language");
        selectedCarIndex = PlayerPrefs.GetInt("SelectedCar");
		strBoughtStatus = "IsBoughtCar" + selectedCarIndex.ToString();
		isBoughtActiveCar = PlayerPrefs.GetInt(strBoughtStatus);
	
		Debug.Log ("isboughtcar : " + isBoughtActiveCar.ToString());
		Debug.Log ("selectedcarindex" + selectedCarIndex.ToString());
		
		if((isBoughtActiveCar == 1)||(selectedCarIndex == 0))
		{
			if (langChoser == 0) 
			{
				Debug.Log ("langchooser 0");
				// This uses the components cached in Start, so calling it before Start would find
				// null fields.
				carImage.sprite = localizedImage;
			} 
			else 
			{
				Debug.Log ("langchooser 1");
				carText.text = localizedText;
			}
		}
		else
		{
			activeCarMoney = 0;
			if(selectedCarIndex == 1)
			{
				activeCarMoney = 60;
			}   
			if(selectedCarIndex == 2)
			{
				activeCarMoney = 100;
			}   
			if(selectedCarIndex == 3)
			{
				activeCarMoney = 100;
			}   
			if(selectedCarIndex == 4)
			{
				activeCarMoney = 150;
			}   
			if(selectedCarIndex == 5)
			{
				activeCarMoney = 160;
			}   
			if(selectedCarIndex == 6)
			{
				activeCarMoney = 200;
			}   
			if(selectedCarIndex == 7)
			{
				activeCarMoney = 200;
			}   
			if(selectedCarIndex == 8)
			{
				activeCarMoney = 500;
			}   
			if(selectedCarIndex == 9)
			{
				activeCarMoney = 550;
			}   
			if(selectedCarIndex == 10)
			{
				activeCarMoney = 2500;
				// 2500 thousand written in millions is 2.5, which gives "Buy $2.5M".
				tmpCarMoney = 2.5f;
			}    
			if(selectedCarIndex == 11)
			{
				activeCarMoney = 3000;
				tmpCarMoney = 3f;
			}   
			if (langChoser == 0)
			{
				return;
			}
			// Only cars 10 and 11 cost more than 1000, and only those two set tmpCarMoney, so this
			// branch reads a value written in the same call, for example "Buy $3M" for car 11.
			if (activeCarMoney > 1000) 
			{
				carText.text = "Buy $" + tmpCarMoney.ToString() + "M";
			} 
			else 
			{
				carText.text = "Buy $" + activeCarMoney.ToString() + "K";
			}
		}
	}
}
