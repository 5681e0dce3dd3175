/*
 * Draws a top-right compass, hidden while the Take component's isInMiniGame is set, whose arrow
 * turns by 360 minus this object's yaw.
 */
using UnityEngine;

public class Compass : MonoBehaviour {
	
	private float angle;
	
	public Texture tex;
	public Texture arrowTex;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		angle = 360 - transform.rotation.eulerAngles.y;
	
	}

	void OnGUI () {

		if(!GetComponent<Take>().isInMiniGame)
		{
			GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 10), 10, Screen.width / 10, Screen.width / 10), tex);
			Matrix4x4 mat = GUI.matrix;
			// The pivot is the square's centre: at width 1000 the square spans x 900 to 1000 and y
			// 10 to 110, so the pivot is (950, 60).
			GUIUtility.RotateAroundPivot(angle, new Vector2(Screen.width - (Screen.width / 20), Screen.width / 20 + 10));
			GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 10), 10, Screen.width / 10, Screen.width / 10), arrowTex);
			GUI.matrix = mat;
		}
	
	}

}
