/*
 * Toggles a quality preference named by playerPrefs and applies matching QualitySettings. On means
 * 2x antialiasing, anisotropic filtering enabled and masterTextureLimit 0, which is full-size
 * textures. Off means no antialiasing, filtering disabled and masterTextureLimit 1, which drops
 * one mip level, halving texture size. Sprites come from the English pair when Language is 0 and
 * the Turkish pair when it is 1. Only those two Language values select a pair.
 */
using UnityEngine;
using UnityEngine.UI;

public class qualityChanger : MonoBehaviour 
{
	public Sprite onSprite_en;
	public Sprite offSprite_en;
	
	public Sprite onSprite_tr;
	public Sprite offSprite_tr;
	
	private Sprite onSprite;
	private Sprite offSprite;
	
	public string playerPrefs;


	void Start ()
	{
		Debug.Log("qualityChanger.Start calisti");
		if (PlayerPrefs.GetInt ("Language") == 0)
		{
			onSprite = onSprite_en;
			offSprite = offSprite_en;
		}
		
		else if (PlayerPrefs.GetInt ("Language") == 1)
		{
			onSprite = onSprite_tr;
			offSprite = offSprite_tr;
		}
		
		// Applies the stored setting at load, so it takes effect without a toggle. A missing key
		// reads as 0 and gives the low settings.
		if (PlayerPrefs.GetInt (playerPrefs) == 1)
		{
			GetComponent<Image>().sprite = onSprite;
			QualitySettings.antiAliasing = 2;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.masterTextureLimit = 0;			
		}
		else
		{
			GetComponent<Image>().sprite = offSprite;
			QualitySettings.antiAliasing = 0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
			QualitySettings.masterTextureLimit = 1;
		}
	}
	
	/// <summary>
	/// Flips the stored value and applies the opposite settings at once. It uses the sprites chosen
	/// in Start, so Start must have run first.
	/// </summary>
	public void changeMe ()
	{
		Debug.Log("qualityChanger.changeMe calisti");
		if (PlayerPrefs.GetInt (playerPrefs) == 1)
		{
			PlayerPrefs.SetInt(playerPrefs, 0);
			GetComponent<Image>().sprite = offSprite;
			QualitySettings.antiAliasing = 0;
			QualitySettings.masterTextureLimit = 1;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
		}
		
		else
		{
			PlayerPrefs.SetInt(playerPrefs, 1);
			GetComponent<Image>().sprite = onSprite;
			QualitySettings.antiAliasing = 2;
			QualitySettings.masterTextureLimit = 0;	
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
		}
	}
}
