/*
 * Triggers a one-time effect when the object named Player comes within range. lightOff turns off
 * this object's Light once the player is closer than dists[0]. playSound plays its AudioSource
 * once closer than dists[1]. After the effect, canDo stays false, which stops the per-frame
 * distance checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class Work : MonoBehaviour {

    public enum enType
    {
        lightOff,playSound
    }
    public enType type;
    float dist;
    public List<float> dists = new List<float>();
    bool canDo;

	// Use this for initialization
	void Start () 
    {
        // Start overwrites the first two entries, so inspector values there are replaced. The list
        // needs at least two entries.
        dists[0] = 60;
        dists[1] = 13;
        canDo = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (canDo)
        {
            // Player is looked up by name each frame until the effect fires.
            dist = Vector3.Distance(transform.position, GameObject.Find("Player").transform.position);
            switch (type)
            {
                case enType.lightOff:
                    if (dist < dists[0])
                    {
                        GetComponent<Light>().enabled = false;
                        canDo = false;
                    }
                    break;
                case enType.playSound:
                    if (dist < dists[1])
                    {
                        GetComponent<AudioSource>().Play();
                        canDo = false;
                    }
                    break;
            }
        }
    }
}
