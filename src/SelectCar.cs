/*
 * Runs the car picker: carSelect steps a wrapped index through Cars, replaces the preview clone
 * under CarPicBG and saves the index as "SelectedCar" in PlayerPrefs. SelectButton, BuyCar and
 * RejectCar each reread that index, the "IsBoughtCar<n>" flag and "userMoney", and look up the
 * same price table. An owned car, or car 0, loads scene 22 after half a second. Otherwise the
 * enough-money or not-enough-money panel opens, and BuyCar deducts the price and marks the car
 * owned.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour 
{
	public Transform CarPic;
	public Transform CarPicBG;
	public Transform[] Cars;
	private Transform nowCar;
	public GameObject loadingImage;
	public GameObject mustangWar;
	public GameObject enoughMoneyToBuy;
	public GameObject notEnoughMoneyToBuy;
	
	void Awake()
	{
		Debug.Log("SelectCar.Awake calisti");
		CarPicBG.gameObject.SetActive(true);
		// The tag lookups replace whatever was assigned in the inspector, and both panels start
		// hidden.
		enoughMoneyToBuy = GameObject.FindGameObjectWithTag("EnoughMoney");
		enoughMoneyToBuy.SetActive(false);
		notEnoughMoneyToBuy = GameObject.FindGameObjectWithTag("NotEnoughMoney");
		notEnoughMoneyToBuy.SetActive(false);
		
	}
	public void carSelect(int myCar,string direction)
	{
		Debug.Log("SelectCar.carSelect calisti");
		int carCount = Cars.Length;
		if (direction == "back") { 
			
			// Going back from 0 wraps to the last car; with 12 cars that is 11.
			if (myCar == 0) { myCar = carCount-1; }
			else
			{ 	if (carCount > myCar - 1) myCar -= 1;
				else myCar = 0;
			}
			
		}
		else
		{
			
			// Going forward wraps to 0 past the end: with 12 cars, 11 becomes 0.
			if (carCount > myCar + 1) myCar += 1;
			else myCar = 0;
		}
		// Start passes -1 with "back": -1 is not 0, so it drops to -2, and this clamp turns it
		// into 0.
		if (myCar < 0) myCar = 0;
		if (nowCar != null)
		{
			// Only one preview clone exists at a time.
			Destroy(nowCar.gameObject);
		}
		Transform myCarCopy = Instantiate(Cars[myCar], CarPic.transform.position, CarPic.transform.rotation) as Transform;
		myCarCopy.transform.name = "NowCar";
		myCarCopy.transform.parent = CarPicBG;
		nowCar = myCarCopy;
		// The clone survives later scene loads.
		DontDestroyOnLoad(myCarCopy);
		PlayerPrefs.SetInt("SelectedCar",myCar);
	}
	
	void Start()
	{
		Debug.Log("SelectCar.Start calisti");
		carSelect(-1, "back");
	}
	
	public void ChangeCar(string direction)
	{
		Debug.Log("SelectCar.ChangeCar calisti");
	carSelect(PlayerPrefs.GetInt("SelectedCar"), direction);
	}
	
	public void SelectButton()
	{
		Debug.Log("SelectCar.SelectButton calisti");
	string boughtKey;
	int carIsBought;

	int selectedCarn = PlayerPrefs.GetInt("SelectedCar") ;
	boughtKey = "IsBoughtCar" + selectedCarn.ToString(); //Hangi araba oldu?
	carIsBought = PlayerPrefs.GetInt (boughtKey);
		
	int money = PlayerPrefs.GetInt("userMoney");
	int price = 0;
	
		// Car 0 is treated as owned and needs no purchase.
		if (carIsBought == 1 || selectedCarn == 0)
		{
			CarPicBG.gameObject.SetActive(false);
			loadingImage.SetActive(true);
			Invoke ("bekle", 0.5f);
			
		}
		else
		{
	if (selectedCarn == 1)
		{
		price = 60;
		}
	if (selectedCarn == 2)
		{
		price = 100;
		}
	if (selectedCarn == 3)
		{
		price = 100;
		}
	if (selectedCarn == 4)
		{
		price = 150;
		}	
	if (selectedCarn == 5)
		{
		price = 160;
		}	
	if (selectedCarn == 6)
		{	
		price = 200;
		}	
	if (selectedCarn == 7)
		{
		price = 200;
		}	
	if (selectedCarn == 8)
		{
		price = 500;
		}	
	if (selectedCarn == 9)
		{
		price = 550;
		}	
	if (selectedCarn == 10)
		{
		price = 2500;
		}	
	if (selectedCarn == 11)
		{
		price = 3000;
		}	
		
		// Indexes outside 1 to 11 keep price 0, so with non-negative money the enough-money panel
		// opens for them.
		if (money >= price)
		{
			enoughMoneyToBuy.SetActive(true);
		}
		else
		{
			notEnoughMoneyToBuy.SetActive(true);
		}
			
		}
	}

	void bekle()
	{
		Debug.Log("SelectCar.bekle calisti");
		Application.LoadLevel(22);
	}
		
	public void BackButton()
	{
		Debug.Log("SelectCar.BackButton calisti");
	CarPicBG.gameObject.SetActive(false);
	loadingImage.SetActive(true);
	Application.LoadLevel(0);
	}
	
	public void BuyCar()
	{
string boughtKey;
	int carIsBought;

	int selectedCarn = PlayerPrefs.GetInt("SelectedCar") ;
	boughtKey = "IsBoughtCar" + selectedCarn.ToString(); //Hangi arab oldu?
	carIsBought = PlayerPrefs.GetInt (boughtKey);
		
	int money = PlayerPrefs.GetInt("userMoney");
	int price = 0;
	
	// BuyCar does nothing for an owned car, and nothing when money is short.
	if (carIsBought == 1)
		{
		//fiyat menusu acilmayacak
		}
	else
	{
	if (selectedCarn == 1)
		{
		price = 60;
		}
	if (selectedCarn == 2)
		{
		price = 100;
		}
	if (selectedCarn == 3)
		{
		price = 100;
		}
	if (selectedCarn == 4)
		{
		price = 150;
		}	
	if (selectedCarn == 5)
		{
		price = 160;
		}	
	if (selectedCarn == 6)
		{	
		price = 200;
		}	
	if (selectedCarn == 7)
		{
		price = 200;
		}	
	if (selectedCarn == 8)
		{
		price = 500;
		}	
	if (selectedCarn == 9)
		{
		price = 550;
		}	
	if (selectedCarn == 10)
		{
		price = 2500;
		}	
	if (selectedCarn == 11)
		{
		price = 3000;
		}	
		
		if (money >= price)
		{
		// Example: 200 money buying car 4 at 150 leaves 50 and sets IsBoughtCar4 to 1.
		money -= price;
		PlayerPrefs.SetInt("userMoney",money);
		PlayerPrefs.SetInt (boughtKey, 1);
		enoughMoneyToBuy.SetActive(false);
		}
	}
	}
	
	public void RejectCar()
	{
		string boughtKey;
	int carIsBought;

	int selectedCarn = PlayerPrefs.GetInt("SelectedCar") ;
	boughtKey = "IsBoughtCar" + selectedCarn.ToString(); //Hangi arab oldu?
	carIsBought = PlayerPrefs.GetInt (boughtKey);
		
	int money = PlayerPrefs.GetInt("userMoney");
	int price = 0;
	
	if (carIsBought == 1)
		{
		//fiyat menusu acilmayacak
		}
	else
	{
	if (selectedCarn == 1)
		{
		price = 60;
		}
	if (selectedCarn == 2)
		{
		price = 100;
		}
	if (selectedCarn == 3)
		{
		price = 100;
		}
	if (selectedCarn == 4)
		{
		price = 150;
		}	
	if (selectedCarn == 5)
		{
		price = 160;
		}	
	if (selectedCarn == 6)
		{	
		price = 200;
		}	
	if (selectedCarn == 7)
		{
		price = 200;
		}	
	if (selectedCarn == 8)
		{
		price = 500;
		}	
	if (selectedCarn == 9)
		{
		price = 550;
		}	
	if (selectedCarn == 10)
		{
		price = 2500;
		}	
	if (selectedCarn == 11)
		{
		price = 3000;
		}	
		
		// The panel is hidden only when the car is unowned and affordable, the same case in which
		// SelectButton opened it.
		if (money >= price)
		{
			enoughMoneyToBuy.SetActive(false);
		}
		else
		{
		}
		}
	}
	
	public void ok()
	{
		// Closes the not-enough-money panel that SelectButton opened.
		notEnoughMoneyToBuy.SetActive(false);
	}
	
	public void IncreaseMoney()
	{
	// Adds 100 to the saved money; a shown Money text changes only when its updateMoney runs.
	PlayerPrefs.SetInt("userMoney",PlayerPrefs.GetInt("userMoney") + 100);
	}
}
