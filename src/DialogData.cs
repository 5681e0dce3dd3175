/*
 * Overwrites entries 0 to 10 of phrases with fixed English lines when it starts, replacing
 * whatever the inspector held at those indices.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogData : MonoBehaviour {

	public List<string> phrases = new List<string>();

	// Use this for initialization
	void Start () {

		// Assigning by index does not grow the list, so phrases must already hold at least 11
		// entries or this throws.
		phrases[0] = "I: Okay, i am here. What's next?";
		phrases[1] = "...: So, you must collect 6 ancient tables.";
		phrases[2] = "I: Where are its? It is dark here.";
		phrases[3] = "...: Look for them near the buildings, and also attentively listen the sounds by sides. It can help.";
		phrases[4] = "...: Compass will help orient.";
		phrases[5] = "I: I will take my flashlight. So i went.";
		phrases[6] = "...: And be carefull.";
		phrases[7] = "Hmm... 'Be carefull'. I have a bad feeling about this.";
		phrases[8] = "I: Yes. I did it. Wat's now?";
		phrases[9] = "...: Good job. Mission Complete!";
		phrases[10] = "Ok.";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
