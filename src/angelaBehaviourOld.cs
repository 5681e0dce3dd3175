/*
 * Steers a NavMeshAgent toward the Player every frame, turning only about the vertical axis. The
 * first time it gets within 10 units it sets the agent speed to agentSpeed, and caught latches so
 * that this happens only once.
 */
using UnityEngine;

public class angelaBehaviourOld : MonoBehaviour
{

    Transform player;
    NavMeshAgent agent;
    public float agentSpeed;
    public bool caught;
	
	// Use this for initialization
	void Start () {
        player = GameObject.Find("Player").transform;
        agent = GetComponent<NavMeshAgent>();

	}
	
	// Update is called once per frame
	void Update () {
        
        transform.LookAt(player.position);
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        agent.SetDestination(player.position);

        if (!caught && Vector3.Distance(this.transform.position, GameObject.Find("Player").transform.position) < 10)
        {
            caught = true;
            GetComponent<NavMeshAgent>().speed = agentSpeed;
        }
	}
}
