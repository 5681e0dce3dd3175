using UnityEngine;

public class testAnim : MonoBehaviour {

	public AnimationClip myanim;

	// Use this for initialization
	void Start () {
		// Resets speed and time so the clip always plays forward from its start.
		animation ["doorHiddenOpen"].speed = 1;
		animation ["doorHiddenOpen"].time = 0;
		animation.Play("doorHiddenOpen");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
