/*
 * Holds two static bool flags, both false until set, shared by scripts.
 */
using UnityEngine;

public class levelPass : MonoBehaviour {

	public static bool onYes = false;
	public static bool arkaYes;

}
