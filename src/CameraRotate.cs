/*
 * Drags with the left mouse button on screen points right of x = 300 turn this object, with
 * horizontal motion driving yaw and vertical motion driving pitch, each measured from the angles
 * saved when the press began. Start sets the initial yaw and sizes the GUITexture found by name to
 * the left half of the screen.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour {

    float startScrX;
    float startScrY;

    float startRotX;
    float startRotY;

    bool clicked;

    // Use this for initialization
    void Start() {

        transform.eulerAngles = new Vector3(0f, 90f, 0f);

        GUITexture controlTouchPad = GameObject.Find("LeftTouchPad").GetComponent<GUITexture>();

        controlTouchPad.pixelInset = new Rect(0f, 0f, Screen.width / 2, Screen.height);
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            if (Input.mousePosition.x > 300f) {
                startScrX = Input.mousePosition.x;
                startScrY = Input.mousePosition.y;
                startRotX = transform.eulerAngles.y;
                startRotY = transform.localEulerAngles.x;
                clicked = true;
                Debug.Log("Started");
            }
        }
        if (Input.GetMouseButton(0)) {
            // The clicked flag makes a drag count only if its press began right of x = 300, so the
            // saved start values belong to this drag.
            if (Input.mousePosition.x > 300f && clicked) {
                Debug.Log("Pressed");
                // Both deltas divide by screen width, so a drag of one full width turns yaw 360
                // degrees, and a vertical drag of half the width adds 90 degrees of pitch.
                float rotX = -((Input.mousePosition.x - startScrX) / Screen.width) * 360f;
                float rotY = ((Input.mousePosition.y - startScrY) / Screen.width) * 180f;

                transform.eulerAngles = new Vector3(transform.eulerAngles.x, startRotX + rotX, transform.eulerAngles.z);
                transform.localEulerAngles = new Vector3(startRotY + rotY, transform.localEulerAngles.y, transform.localEulerAngles.z);

                // Local x angles read from 0 to 360, so this holds downward pitch at 50 and upward
                // pitch at 315, which is 45 degrees up.
                if (transform.localEulerAngles.x > 50f && transform.localEulerAngles.x < 90f) {
                    transform.localEulerAngles = new Vector3(50f, transform.localEulerAngles.y, transform.localEulerAngles.z);
                } else if (transform.localEulerAngles.x < 315f && transform.localEulerAngles.x > 180) {
                    transform.localEulerAngles = new Vector3(315f, transform.localEulerAngles.y, transform.localEulerAngles.z);
                }
            }

        }
        if (Input.GetMouseButtonUp(0)) {
            clicked = false;
        }
    }
}
