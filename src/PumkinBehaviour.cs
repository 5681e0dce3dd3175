/*
 * Fades this object's Light in when the "Player" object comes near and fades it out when the
 * player moves away, changing intensity a little each frame.
 */
using UnityEngine;

public class PumkinBehaviour : MonoBehaviour {

	private Transform player;
	private float dist;
	public float maxIntensity;
	private bool on;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player").transform;
		on = false;
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance (transform.position, player.position);
		// Turns on below 30 units and off above 35, so small movements near the edge do not make
		// the light flicker.
		if (on == false && dist < 30) {
			on = true;
		}
		if (on == true && dist > 35) {
			on = false;
		}
		if(on == true){
			if(GetComponent<Light>().intensity < maxIntensity){
				// Adds maxIntensity per second, so a full fade takes about one second.
				GetComponent<Light>().intensity += maxIntensity*Time.deltaTime;
			}
		}else{
			if(GetComponent<Light>().intensity > 0){
				GetComponent<Light>().intensity -= maxIntensity*Time.deltaTime;
			}
		}
	}
}
