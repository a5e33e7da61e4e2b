using UnityEngine;

/// <summary>
/// Awake only writes a log line; this component does nothing else.
/// </summary>
public class AnalyticsGO : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Debug.Log ("AnalyticsGO.Awake calisti");
	}
}
