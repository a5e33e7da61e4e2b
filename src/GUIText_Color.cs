/*
 * Sets the material color of the attached GUIText to labelColor once, in Awake.
 */
using UnityEngine;

[RequireComponent (typeof (GUIText))]
public class GUIText_Color : MonoBehaviour {
	public Color labelColor;
	void Awake(){
		 guiText.material.color = labelColor;
	}
}
