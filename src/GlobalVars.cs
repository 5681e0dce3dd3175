using UnityEngine;

/// <summary>
/// Has no fields or behaviour. The shared flags used elsewhere live on Global.
/// </summary>
public class GlobalVars : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
