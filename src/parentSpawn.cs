using UnityEngine;

/// <summary>
/// Follows only the main camera's yaw, keeping this object level whatever the camera's pitch or
/// roll.
/// </summary>
public class parentSpawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Euler(0.0f, Camera.main.transform.rotation.eulerAngles.y, 0.0f);
	}
}
