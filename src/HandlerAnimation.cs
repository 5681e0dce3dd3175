/*
 * Plays the StartCameraAnim clip on this object's Animation component when it starts.
 */
using UnityEngine;

public class HandlerAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartPlay("StartCameraAnim");

	}
	
	void StartPlay (string nameAnim) 
	{

		animation.Play(nameAnim);
	}
}
