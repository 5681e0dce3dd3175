/*
 * Gates and ends a mini-game tied to one quest. StartGame works only if quest questNumber is
 * completed and this game has not yet been won: it hides the touch controls, sets
 * Global.isInMiniGame and swaps the main camera for gameCamera. Otherwise StartGame shows the
 * dialogue line at questNumber + 1. WinGame latches winGame so that StartGame does nothing
 * afterwards, clears the flag, restores the controls through the references cached in Start, and
 * runs the optional spawn, dialogue and hide actions.
 */
using UnityEngine;

public class MiniGame : MonoBehaviour
{
    private QuestManager qm;
    private bool winGame;
    public byte questNumber;
    public GameObject gameCamera;
    private GameObject mainCamera;
    [HideInInspector]
    public GameObject rightTouchPad;
    [HideInInspector]
    public GameObject singleJoystick;
    public bool showReplicWin;
    public byte replicNumber;
    public bool makeHidden;
    public bool disableSpawn;
    public GameObject unhiddenObject;
    

	// Use this for initialization
	void Start () {
        qm = GameObject.Find("Quest Manager").GetComponent<QuestManager>();
        // Cached in Start because StartGame deactivates these objects, and GameObject.Find does not
        // return inactive objects.
        mainCamera = GameObject.Find("Main Camera");
        rightTouchPad = GameObject.Find("RightTouchPad");
        singleJoystick = GameObject.Find("Single Joystick");
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    public void WinGame()
    {
        winGame = true; 
        Global.isInMiniGame = false;
        rightTouchPad.SetActive(true);
        singleJoystick.SetActive(true);
        if (disableSpawn)
        {
            // With canSpawn off, angelaSpawner removes any pursuer and waits until it is on again.
            GameObject.Find("angelaSpawnerObject").GetComponent<angelaSpawner>().canSpawn = false;
        }
        if (showReplicWin)
        {
            mainCamera.GetComponent<Dialog>().ShowReplic(replicNumber);
        }
        if(makeHidden)
        {
            unhiddenObject.SetActive(false);
        }
    }

    public void StartGame()
    {
        // questNumber must be a valid index into the Quest Manager's completed list.
        if(qm.completed[questNumber])
        {
            if (!winGame)
            {

                GameObject.Find("RightTouchPad").SetActive(false);
                GameObject.Find("Single Joystick").SetActive(false);
                // Global.isInMiniGame pauses angelaSpawner and makes angelaSpawnerOld remove its
                // pursuer.
                Global.isInMiniGame = true;
                mainCamera.SetActive(false);
                gameCamera.SetActive(true);
            }
        }
        else
        {
            mainCamera.GetComponent<Dialog>().ShowReplic(questNumber + 1);
        }

      
        
    }
}
