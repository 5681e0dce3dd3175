/*
 * Fires a one-shot set of actions when the Player comes near: each frame it measures the distance
 * to Player, and on the first frame that distance is under actionDistance it runs every enabled
 * action and then destroys its own GameObject, so nothing fires twice.
 */
using UnityEngine;

public class ActionTrigger : MonoBehaviour
{
    private Transform player;
    private QuestManager qm;
    public int actionDistance;

    public bool showReplic;
    public int replicNumber;

    public bool makeUnhide;
    public GameObject hidenObject;

    public bool startQuest;
    public byte questNumber;

    public bool makeSpawn;


	// Use this for initialization
	void Start ()
    {
        player = GameObject.Find("Player").transform;
        qm = GameObject.Find("Quest Manager").GetComponent<QuestManager>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        float distance = Vector3.Distance(this.transform.position, player.position);
        // The comparison is strictly less than an int threshold, so an actionDistance of 0 can
        // never fire, since a distance is never negative.
        if (distance < actionDistance)
        {
            if(showReplic)
            {
                GameObject.Find("Main Camera").GetComponent<Dialog>().ShowReplic(replicNumber);
            }
            if(makeUnhide)
            {
                hidenObject.SetActive(true);
            }
            if(startQuest)
            {
                qm.newQuest(questNumber);
            }
            if(makeSpawn)
            {
                GameObject.Find("angelaSpawnerObject").GetComponent<angelaSpawner>().canSpawn = true;
            }

            Destroy(this.gameObject);
            
            
        }

	}
}
