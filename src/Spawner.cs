using UnityEngine;

/// <summary>
/// Spawns the enemy on a difficulty timer and removes it once it has stayed unseen long enough.
/// </summary>
public class Spawner : MonoBehaviour {

    
    public GameObject dog;
    public Transform spawnPoint;
    /// <summary>
    /// Static, so it is shared by every Spawner and survives scene reloads within the session.
    /// </summary>
    public static bool canDo;
    float time;
    int phase;
	[HideInInspector]
	public bool playing;
	int compl;
    GameObject cre;
    bool wasInView = true;
    public AudioClip losed;
	// Use this for initialization
	void Start () 
	{
		// A difficulty of 0 means none was chosen; the scene returns to level 0.
		int compl=PlayerPrefs.GetInt("compl");
		if (compl==0)
		{
			Application.LoadLevel(0);
			Debug.LogError("Complexity isn't true");
		}
		else if (compl==1)
		{
			this.compl=1;
		}
		else if (compl==2)
		{
			this.compl=2;
		}
		else if (compl==3)
		{
			this.compl=3;
		}
        canDo = true;
        phase = 1;
		playing = true;
		resetTime();
	}

	
	// Update is called once per frame
	void Update () {
		if (playing)
		{
			time -= Time.deltaTime;

			#region first phase
			if (time<=0 && canDo && phase==1)
			{
				cre=Instantiate(dog, spawnPoint.position, Quaternion.identity) as GameObject;

				if (compl==1)
				{
					cre.GetComponent<NavMeshAgent>().speed=3;
				}
				else if (compl==2)
				{
					cre.GetComponent<NavMeshAgent>().speed=4;
				}
				else if (compl==3)
				{
					cre.GetComponent<NavMeshAgent>().speed=5;
				}
					
                phase = 2;
                // Placeholder countdown; the visibility check below replaces it with a short
                // resetTime2 delay once the enemy leaves view.
                time = 10;
                canDo = false;
                // A new enemy has not left view yet, so its first time out of view starts the timer.
                wasInView = true;
			}
			#endregion

			#region second phase
			if (time<=0 && canDo && phase==2)
            {
				phase = 1;
                canDo = true;
                // Finds the clone by Unity's default "(Clone)" name, so it only works if the
                // prefab is named "Dog".
                Destroy(GameObject.Find("Dog(Clone)").gameObject);
				resetTime();
            }
			#endregion

			#region third phase
			if (cre!=null && phase==2)
			{
				// Uses this object's own camera component, so the Spawner must sit on the viewing
				// camera.
				Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);

				if (!GeometryUtility.TestPlanesAABB(planes, cre.collider.bounds))
				{
					canDo = true;
					// wasInView restarts the leave timer only once per time out of view; coming
					// back into view cancels the despawn until it leaves again.
					if (wasInView)
					{
						resetTime2();
						wasInView = false;
					}
				}
				else if (GeometryUtility.TestPlanesAABB(planes, cre.collider.bounds))
				{
					wasInView = true;
					canDo = false;
				}
			}
			#endregion
		}
	}

	void resetTime()
	{
		if (compl==1)
		{
			// The integer overload of Random.Range excludes the upper bound, so this gives 60 to
			// 79 seconds.
			time = Random.Range(60,80);
		}
		else if (compl==2)
		{
			time = Random.Range(40,60);
		}
		else if (compl==3)
		{
			time = Random.Range(20,40);
		}
	}

	void resetTime2()
	{
		if (compl==1)
		{
			time = Random.Range(2,4);
		}
		else if (compl==2)
		{
			time = Random.Range(5,7);
		}
		else if (compl==3)
		{
			time = Random.Range(8,10);
		}
    }

	/// <summary>
	/// Resets to the waiting phase, for use when the enemy is removed by other means.
	/// </summary>
	public void DogDestroy()
	{
			phase = 1;
        	canDo = true;
			resetTime();
	}
}
