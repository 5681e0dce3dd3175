using UnityEngine;

public class RotateHelper : MonoBehaviour {

	// Update is called once per frame
	void Update ()
    {
		if(Camera.main != null)
        {
            // Only the camera's heading is copied, so this stays level.
            transform.eulerAngles = new Vector3(0, Camera.main.transform.eulerAngles.y, 0);
        }
	}
}
