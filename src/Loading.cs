using UnityEngine;

/// <summary>
/// Intermediate scene: loads whichever scene index the previous screen saved in "nextLoad", 0 if
/// none.
/// </summary>
public class Loading : MonoBehaviour {
	// Use this for initialization
	void Start () {
		int load=PlayerPrefs.GetInt("nextLoad");
		Application.LoadLevel(load);
		
	}
}
