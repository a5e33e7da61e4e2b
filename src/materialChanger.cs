/*
 * colorChanger paints every material of the registered instance's renderer with materialColor. It
 * then saves the pixel sampled at half the myToyou sprite's rect size, not materialColor, under a
 * key built from SelectedCar; for example, car 3 gives "3_CarColour". self is set in Awake, so an
 * instance and myToyou must exist before colorChanger is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class materialChanger : MonoBehaviour {
	
	public static Color materialColor;
	public static Sprite myToyou;
	public static materialChanger self;
	
	// Use this for initialization
	void Awake ()
	{
		Debug.Log("materialChanger.Awake calisti");
		self = this;
	}
	
	public static void colorChanger ()
	{
		Debug.Log("materialChanger.colorChanger calisti");
		int x = (int)myToyou.rect.width/2;
		int y = (int)myToyou.rect.height/2;
		
		Color _color = myToyou.texture.GetPixel(x, y);
		
		self.transform.renderer.material.color = materialColor;
		
		Material[] _mats = self.transform.renderer.materials;
		for (int i = 0; i < _mats.Length; i++)
		{
			_mats[i].color = materialColor;
		}
		
		Debug.Log(self.renderer.sharedMaterial.name);
		
		PlayerPrefs.SetString (PlayerPrefs.GetInt ("SelectedCar") + "_CarColour", _color.ToString ());
	}
}
