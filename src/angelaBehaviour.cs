using UnityEngine;

public class angelaBehaviour : MonoBehaviour
{
    Transform player;
    public byte speed;

    // Use this for initialization
    void Start()
    {

        player = GameObject.Find("Player").transform;
    }
	
	// Update is called once per frame
	void Update()
    {

        transform.LookAt(player);
        // Moves along its own forward axis, which LookAt has just turned toward the player.
        transform.Translate(Vector3.forward * speed * Time.deltaTime, transform);
    }
}
