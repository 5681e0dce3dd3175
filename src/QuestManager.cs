/*
 * Tracks one active quest at a time. newQuest selects an index and zeroes progress, and
 * addProgress marks that quest completed and deselects it once progress equals its counts entry. A
 * currCount of 255 means no quest is active and hides the label.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestManager : MonoBehaviour
{

    public List<byte> counts = new List<byte>();
    public List<bool> completed = new List<bool>();
    public List<string> names = new List<string>();
    private byte progress;
    private byte currCount = 255;
   

    

	// Use this for initialization
	void Start ()
    {
        for(int i = 0; i < completed.Count; i++)
        {
            completed[i] = false;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void newQuest(byte number)
    {
        progress = 0;
        currCount = number;
        
    }

    public void addProgress()
    {
        progress++;
        // For example, with counts[2] = 3, newQuest(2) followed by three addProgress calls sets
        // completed[2].
        if(progress == counts[currCount])
        {
            completed[currCount] = true;
            currCount = 255;
        }
    }

    void OnGUI()
    {
        if (currCount != 255)
        {
            GUI.Label(new Rect(10, 10, 500, 100), names[currCount] + ": " + progress.ToString());
        }
    }
}
