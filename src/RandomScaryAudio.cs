using UnityEngine;

public class RandomScaryAudio : MonoBehaviour {

    public GameObject audioSource;
    float time;

	// Use this for initialization
	void Start ()
    {
        // Integer Range excludes the max: first sound after 20–29 s, later ones every 30–39 s.
        time = Random.Range(20, 30);
	}
	
	// Update is called once per frame
	void Update ()
    {
        time -= Time.deltaTime;
		if(time < 0f)
        {
            transform.eulerAngles = new Vector3(0, Random.Range(0, 359), 0);
            audioSource.GetComponent<AudioSource>().Play();
            time = Random.Range(30, 40);
        }
	}
}
