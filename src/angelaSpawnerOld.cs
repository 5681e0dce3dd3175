/*
 * Spawns, tracks and removes a pursuer using boolean flags and one shared time countdown, checked
 * in a fixed order each frame. While canSpawn is on and nothing is spawned, caught or in a
 * mini-game, a random wait runs down and then the pursuer spawns. A spawned pursuer is removed
 * when a mini-game starts. It counts as seen once it is in the main camera's view within 15 units,
 * and after being seen and then leaving view it is destroyed when a despawn wait runs out. Coming
 * within 3 units catches the player and starts an 8-second countdown to scene index 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class angelaSpawnerOld : MonoBehaviour
{

    public List<Transform> points = new List<Transform>();
    public bool canSpawn;

    public int timeMin;
    public int timeMax;
    public int timeMinDestroy;
    public int timeMaxDestroy;

    public GameObject angelaPrefab;

    public AudioClip scarySee;
    public AudioClip catchAudio;
    public GUISkin guiskin;

    private GameObject angelaSpawned;

    private bool startActivity;
    private bool startActivityPrevious;
    public bool spawned;
    private bool seen;
    private bool nowSee;
    private bool nowSeePrevious;
    private bool catchPlayer;

    private float time = 60;
    private bool firstSee = true;
   
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update ()
    {
        if(!Global.isInMiniGame && canSpawn && !spawned && !catchPlayer)
        {
            startActivity = true;
        }
        else
        {
            startActivity = false;
        }
        // The rising edge of startActivity draws the first spawn wait.
        if (startActivity && !startActivityPrevious)
        {
            TimeReset(0);
            startActivityPrevious = true;
        }
        if (catchPlayer)
        {
            time -= Time.deltaTime;
            if(time < 0)
            {
                PlayerPrefs.SetInt("nextLoad", 0);
                Application.LoadLevel(2);
            }
        }
        if(startActivity)
        {
            time -= Time.deltaTime;
            if(time < 0)
            {
                SpawnAngela();
                spawned = true;
                // time is refilled with a spawn wait here, and the seen, despawn and catch logic
                // below reuses the same field.
                TimeReset(0);
            }
        }
        if(spawned)
        {
            if(Global.isInMiniGame)
            {
                Destroy(angelaSpawned);
                spawned = false;
                seen = false;
                nowSee = false;
                // Returning here skips the rest of the frame, including the countdown at the end
                // of Update.
                return;
            }
            // firstSee starts true and is never set back, so the scare clip plays only once per
            // spawner.
            if (firstSee && Camera.main != null && Vector3.Distance(GameObject.Find("Player").transform.position, angelaSpawned.transform.position) < 15 && GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(Camera.main), angelaSpawned.collider.bounds))
            {
                GameObject.Find("AudioEffects").GetComponent<AudioSource>().clip = scarySee;
                GameObject.Find("AudioEffects").GetComponent<AudioSource>().Play();
                firstSee = false;
            }

            if (!seen && Camera.main != null && GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(Camera.main), angelaSpawned.collider.bounds) && Vector3.Distance(GameObject.Find("Player").transform.position, angelaSpawned.transform.position) < 15)
            {
                seen = true;
                nowSee = true; 
            }
            if(seen)
            {
                if (!nowSee)
                {
                    // The first out-of-view frame after being in view draws a despawn wait between
                    // timeMinDestroy and timeMaxDestroy.
                    if(nowSeePrevious)
                    {
                        TimeReset(1);
                        nowSeePrevious = false;
                    }
                    time -= Time.deltaTime;
                    if (time < 0)
                    {
                        Destroy(angelaSpawned);
                        seen = false;
                        nowSee = false;
                        spawned = false;
                        TimeReset(0);
                    }
                }
                else
                {
                    if(!nowSeePrevious)
                    {
                        // Entering view sets time to 60, and while the pursuer stays in view only
                        // the decrement at the end of Update drains it.
                        time = 60;
                       
                        nowSeePrevious = true;
                    }
                    if (Camera.main != null && !GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(Camera.main), angelaSpawned.collider.bounds))
                    {
                        nowSee = false;
                    }
                }
            }
            if(Vector3.Distance(GameObject.Find("Player").transform.position, angelaSpawned.transform.position) < 3 && !catchPlayer)
            {
                GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = catchAudio;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();

                GameObject.Find("RightTouchPad").SetActive(false);
                GameObject.Find("Single Joystick").SetActive(false);
                angelaSpawned.GetComponent<NavMeshAgent>().speed = 0;
                catchPlayer = true;
                // This countdown of eight seconds is run by the catchPlayer branch at the top of
                // Update.
                time = 8;

                PlayerPrefs.SetInt("ShowAds", 1);
                GameObject.Find("angelasCamera").GetComponent<Camera>().enabled = true;
            }
       }
        if(seen)
        {
            // While seen, this decrement runs on top of the countdowns above, so an out-of-view
            // despawn wait or a catch countdown drains twice per frame.
            time -= Time.deltaTime;
        }
	}

    /// <summary>
    /// Picks the point closest to the player among those more than 30 and under 1000 units away:
    /// with points at 10, 45 and 80 units it spawns at the one 45 units away. At least one point
    /// must lie in that range, or nearestPoint stays null and reading its position throws.
    /// </summary>
    void SpawnAngela() //Spawn angela
    {
        seen = false;
        TimeReset(1);
        Transform nearestPoint = null;
        Transform player = GameObject.Find("Player").transform;
        float minDistance = 1000;

        foreach(Transform point in points)
        {
            float tempDistance = Vector3.Distance(player.position, point.position);
            if(tempDistance < minDistance && tempDistance > 30)
            {
                minDistance = tempDistance;
                nearestPoint = point;
            }
        }
        angelaSpawned = Instantiate(angelaPrefab, nearestPoint.position, Quaternion.identity) as GameObject;

    }

    /// <summary>
    /// Type 0 draws a spawn wait and type 1 a despawn wait, each with an exclusive integer maximum.
    /// </summary>
    void TimeReset(byte type) //Time control
    {
        if (type == 0)
        {
            time = Random.Range(timeMin, timeMax);
        }
        if (type == 1)
        {
            time = Random.Range(timeMinDestroy, timeMaxDestroy);
        }
    }

    void OnGUI()
    {
        GUI.skin = guiskin;
        if (spawned && Vector3.Distance(GameObject.Find("Player").transform.position, angelaSpawned.transform.position) < 8) //RUN label
        {
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 100 ,100), "RUN!");
        }
        
    }
}
