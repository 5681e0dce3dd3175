/*
 * Runs a pursuer as a phase machine while canSpawn is on and neither a mini-game nor a pause is
 * flagged. Phase 0 counts down a random wait, then casts a ray from spawnPointParent, and spawns
 * at pointSpawn only if the ray hits something whose name contains spawnPoint. Phase 1 ends either
 * in a catch within 2 units, which leads to phase 3, or in the pursuer leaving view, which leads
 * to phase 2. Phase 2 destroys the pursuer and returns to phase 0. Phase 3 counts down and loads
 * scene index 2, and the single time field serves as the countdown in every phase.
 */
using UnityEngine;

public class angelaSpawner : MonoBehaviour
{

    public bool canSpawn;
    public GameObject angelaPrefab;
    public AudioClip musicAttack;
    public AudioClip scarySeeAudio;
    public AudioClip musicCatch;
    public Transform pointSpawn;

    public int timeMin;
    public int timeMax;
    public int timeMinDestroy;
    public int timeMaxDestroy;

    private GameObject angelaSpawned;
    private byte phase = 0;
    private float time = 60;
    private bool firstSeen = false;
    private bool canSpawnPrevious;
    	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // On the rising edge of canSpawn a fresh random wait is drawn, so the first spawn does not
        // use the initial 60 seconds.
        if (canSpawn && !canSpawnPrevious)
        {
            TimeReset(0);
            canSpawnPrevious = true;
           
        }
        else if (!canSpawn && canSpawnPrevious)
        {
            // The falling edge sets the wait to 60 seconds and clears the edge, so spawning on
            // again draws a fresh wait.
            time = 60;
            canSpawnPrevious = false;
        }


        if (canSpawn && !Global.isInMiniGame && !Global.isInPause)
        {
            if (phase == 0)
            {
                time -= Time.deltaTime;
                if (time < 0)
                {
                    Ray ray = new Ray(GameObject.Find("spawnPointParent").transform.position, GameObject.Find("spawnPointParent").transform.forward);
                    Debug.DrawRay(GameObject.Find("spawnPointParent").transform.position, GameObject.Find("spawnPointParent").transform.forward);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit, 1000))
                    {
                        if (hit.collider.gameObject.name.Contains("spawnPoint"))
                        {
                            Debug.Log("visible detected");
                            angelaSpawned = Instantiate(angelaPrefab, pointSpawn.position, Quaternion.identity) as GameObject;
                            phase = 1;
                            // firstSeen is never cleared, so the scare clip plays on the first
                            // spawn only.
                            if (!firstSeen)
                            {
                                GameObject.Find("AudioEffects").GetComponent<AudioSource>().clip = scarySeeAudio;
                                GameObject.Find("AudioEffects").GetComponent<AudioSource>().Play();
                                firstSeen = true;
                            }
                        }
                        else
                        {
                            // A ray blocked by anything else retries after one second rather than
                            // after a full random wait.
                            time = 1;
                            Debug.Log("Other object");
                        }

                    }
                    else
                    {
                        Debug.Log("collision not detected");
                        TimeReset(0);
                    }


                }
            }
            else if (phase == 1 && Camera.main != null)
            {
                if (Vector3.Distance(angelaSpawned.transform.position, GameObject.Find("Player").transform.position) < 2)
                {
                    GameObject.Find("RightTouchPad").SetActive(false);
                    GameObject.Find("Single Joystick").SetActive(false);
                    Camera.main.enabled = false;
                    GameObject.Find("angelasCamera").GetComponent<Camera>().enabled = true;
                    GameObject.Find("AudioEffects").GetComponent<AudioSource>().clip = musicCatch;
                    GameObject.Find("AudioEffects").GetComponent<AudioSource>().Play();
                    // angelaBehaviour moves by speed each frame, so a speed of 0 holds the pursuer
                    // in place.
                    angelaSpawned.GetComponent<angelaBehaviour>().speed = 0;
                    time = 5;
                    phase = 3;
                }
                // Once the pursuer leaves the main camera frustum, phase 2 removes it on the next
                // frame. Not in the frame of a catch, which has just turned the main camera off.
                else if (!GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(Camera.main), angelaSpawned.collider.bounds))
                {
                    phase = 2;
                }
                
            }
            else if (phase == 2 && Camera.main != null)
            {

                Destroy(angelaSpawned);
                TimeReset(0);
                phase = 0;
                angelaSpawned = null;
                TimeReset(0);


            }
            else if(phase == 3)
            {
                time -= Time.deltaTime;
                if (time < 0)
                {

                    // This uses the same key and scene index as ColliderTrigger, but stores
                    // nextLoad 0 and also sets ShowAds to 1.
                    PlayerPrefs.SetInt("ShowAds", 1);
                    PlayerPrefs.SetInt("nextLoad", 0);
                    Application.LoadLevel(2);
                }
            }
        }
        // A caught player keeps the catch through a pause; it counts down again on resume.
        else if (angelaSpawned != null && phase != 3)
        {
            Destroy(angelaSpawned);
            TimeReset(0);
            phase = 0;
        }
	}

    /// <summary>
    /// Type 0 draws a spawn wait from timeMin up to timeMax, and type 1 draws a wait from
    /// timeMinDestroy up to timeMaxDestroy. The integer Random.Range excludes its maximum, so
    /// timeMin 20 and timeMax 40 give 20 to 39 seconds. Any other type leaves time unchanged.
    /// </summary>
    void TimeReset(byte type)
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
}
