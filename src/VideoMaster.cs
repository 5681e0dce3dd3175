/*
 * Plays intro camera clip 0 on start: it disables the Main Camera, enables cameras[0], plays
 * animations[0] on it, and switches back after times[0] seconds. The cameras, times and animations
 * arrays are indexed together, so each needs an entry for every clip number played.
 */
using UnityEngine;

public class VideoMaster : MonoBehaviour
{

    private int isPlaying = -1; //-1 None; 
    private float vtime;

    public GameObject[] cameras = new GameObject[1];
    public int[] times = new int[1];
    public AnimationClip[] animations = new AnimationClip[1]; 
    

	// Use this for initialization
	void Start ()
    {

        PlayVideo(0);

	}
	
	void Update ()
    {
        // An isPlaying value of -1 means no clip is running, so the countdown stays idle.
        if(isPlaying != -1)
        {
            vtime -= Time.deltaTime;
            if(vtime < 0)
            {
                GameObject.Find("Main Camera").GetComponent<Camera>().enabled = true;
                cameras[isPlaying].GetComponent<Camera>().enabled = false;
                isPlaying = -1;
                vtime = 5;
            }
        }
	}
    
    void PlayVideo(int number)
    {
        GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
        cameras[number].GetComponent<Camera>().enabled = true;
        // Registered under the name HandlerAnimation plays, and played by that name.
        cameras[number].animation.AddClip(animations[number], "StartCameraAnim");
        cameras[number].animation.Play("StartCameraAnim");
        isPlaying = number;
        vtime = times[number];
    }
}
