using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour {

	Text moneyText;

	// Use this for initialization
	void Start () 
	{
		moneyText = GetComponent<Text>();
		// A missing userMoney key reads as 0, so a new player sees "$0K".
		moneyText.text = "$" + PlayerPrefs.GetInt("userMoney").ToString() + "K";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Call this after userMoney changes; the label is not refreshed on its own.
	/// </summary>
	public void updateMoney()
	{
		moneyText.text = "$" + PlayerPrefs.GetInt("userMoney").ToString() + "K";	
	}
}
