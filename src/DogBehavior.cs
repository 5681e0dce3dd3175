/*
 * Drives a pursuer that walks a NavMeshAgent toward the Player until it gets within 3 units. On
 * that first close frame it stops the camera music and plays the Spawner's losed clip once. It
 * also sets Spawner.playing to false, turns on the child light and camera, hides the joystick and
 * SpotLight, switches to the second animation and stops chasing. A 3-second countdown then runs,
 * ticking only while the player stays within 3 units, and when it ends a Next button appears that
 * loads scene 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class DogBehavior : MonoBehaviour 
{

	public List<AnimationClip> anims = new List<AnimationClip>();
	public Transform target;
	public GUISkin guiskin;

	private NavMeshAgent agent;
	private bool chasing;
	private float time;

	// Use this for initialization
	void Start () 
	{
		// A compl value of 1, 2 or 3 sets the agent speed to 2, 3 or 4; any other value keeps the
		// agent's own speed.
		switch(PlayerPrefs.GetInt("compl"))
		{
			case 1:
			GetComponent<NavMeshAgent>().speed = 2;
			break;
			case 2:
			GetComponent<NavMeshAgent>().speed = 3;
			break;
			case 3:
			GetComponent<NavMeshAgent>().speed = 4;
			break;
		}

		agent   = GetComponent<NavMeshAgent>();
		GetComponent<Animation>().clip = anims[0];
		chasing = true;

		time = 3f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(chasing) 
		{
			target = GameObject.Find("Player").transform;
			agent.SetDestination(target.position);
		}

		GetComponent<Animation>().Play();

		if(transform.position.y < -5) 
		{
			Destroy(this.gameObject);
			Camera.main.GetComponent<Spawner>().DogDestroy();
		}

		if(Vector3.Distance(transform.position, target.position) < 3) 
		{
			if(chasing) {

				Camera.main.GetComponent<AudioSource>().Stop();
				Camera.main.GetComponent<AudioSource>().clip = Camera.main.GetComponent<Spawner>().losed;
				Camera.main.GetComponent<AudioSource>().loop = false;
				Camera.main.GetComponent<AudioSource>().Play();
				Camera.main.GetComponent<Spawner>().playing = false;

				GetComponentInChildren<Light>().enabled = true;
				GetComponentInChildren<Camera>().enabled = true;

				GetComponent<Animation>().clip = anims[1];
	
				GameObject.Find("Single Joystick").GetComponent<GUITexture>().enabled = false;

				GameObject.Find("SpotLight").GetComponent<Light>().enabled = false;
				chasing = false;
			}
			if(!chasing) 
			{
				time -= Time.deltaTime;
			}
		}
	}

	void OnGUI () 
	{

		GUI.skin = guiskin;

		if(time <= 0)
		{
			if(GUI.Button(new Rect(50, 50, 200, 60), "Next"))
			{ 
				Application.LoadLevel(0);
			}
		}
	}
}
