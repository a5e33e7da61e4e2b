/*
 * Keeps one holder of the chosen car material across scene loads. The first instance persists and
 * later instances destroy themselves. changeMaterial overwrites the stored material.
 */
using UnityEngine;

public class carColizer : MonoBehaviour 
{
	public Material nowMaterial;
	public static carColizer Instance { get; private set;}
	
	void Awake()
	{
		Debug.Log("carColizer.Awake calisti");
		if(Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			Destroy (this);
		} 
	}
	
	public void changeMaterial (Material change)
	{
		Debug.Log("carColizer.changeMaterial calisti");
		nowMaterial = change;
	}
}
