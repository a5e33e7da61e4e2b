/*
 * Finds the object tagged banner at start and, 0.05 seconds later, calls ToDisable on its
 * BannerScript.
 */
using UnityEngine;

public class bannerCloser : MonoBehaviour {

	public GameObject banner;
	
	void Start ()
	{
		Debug.Log("bannerCloser.Start calisti");
		banner = GameObject.FindGameObjectWithTag("banner");
		Invoke("patlamk", .05f);
	}
	
	void patlamk ()
	{
		Debug.Log("bannerCloser.patlamk calisti");
		banner.GetComponent<BannerScript>().ToDisable();
	}
}
