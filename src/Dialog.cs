/*
 * Shows one dialogue line at a time along the bottom of the screen for eight seconds. Awake
 * overwrites the replics entries in place from replicsRus, replicsUkr or replicsChn when the
 * language preference is 1, 2 or 3, and any other value keeps replics as set. ShowReplic picks a
 * line by index and starts the timer, Update clears the line when the timer runs out, and OnGUI
 * draws it while it differs from the No data marker.
 */
using UnityEngine;
using System.Collections.Generic;

public class Dialog : MonoBehaviour
{
    private string currReplic = "No data"; 
    private float vtime;
    
    public GUISkin guiskin;
    public List<string> replics = new List<string>();
    public List<string> replicsEng = new List<string>();
    public List<string> replicsRus = new List<string>();
    public List<string> replicsUkr = new List<string>();
    public List<string> replicsChn = new List<string>();

	void Awake ()
    {
        if(PlayerPrefs.GetInt("language") == 1)
        {
            // The chosen list needs at least as many entries as replics, or the indexing throws.
            for (int i = 0; i < replics.Count; i++)
            {
                replics[i] = replicsRus[i];
            }
        }
        else if (PlayerPrefs.GetInt("language") == 2)
        {
            for (int i = 0; i < replics.Count; i++)
            {
                replics[i] = replicsUkr[i];
            }
        }
        else if (PlayerPrefs.GetInt("language") == 3)
        {
            for (int i = 0; i < replics.Count; i++)
            {
                replics[i] = replicsChn[i];
            }
        }
    }

    void Start()
    {
        ShowReplic(0);
    }

	// Update is called once per frame
	void Update ()
    {
        if(vtime != -100)
        {
            vtime -= Time.deltaTime;
            if(vtime < 0)
            {
                currReplic = "No data";
                vtime = -100;
            }
        }
	}

    public void ShowReplic(int number)
    {
        vtime = 8;
        currReplic = replics[number]; 

    }

    void OnGUI()
    {
        GUI.skin = guiskin;
        if (currReplic != "No data")
        {
            GUI.Label(new Rect(Screen.width / 5, Screen.height - Screen.height / 5, Screen.width * 0.6f, 300), currReplic);
        }
    }
}
