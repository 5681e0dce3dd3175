/*
 * Reacts when a collider named exactly Player enters this trigger: it can store nextLevel under
 * the nextLoad key and load scene index 2, and it can swap and play the Main Camera's audio clip.
 */
using UnityEngine;

public class ColliderTrigger : MonoBehaviour
{
    public bool playMusic;
    public AudioClip audioClip;
    public bool playAnimation;
    public bool goToNextLevel;
    public int nextLevel;

	// Use this for initialization
	void Start ()
    {
	
	}
	
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "Player")
        {
            if(goToNextLevel)
            {
                PlayerPrefs.SetInt("nextLoad", nextLevel);
                Application.LoadLevel(2);
            }
            if(playMusic)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = audioClip;
                GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
            }
        }
    }
}
