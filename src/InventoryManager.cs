/*
 * Holds collected items as a list of names, which other scripts query, add to and remove from by
 * exact string.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryManager : MonoBehaviour {

    public List<string> items = new List<string>();
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public bool checkItem(string nameItem)
    {
        if (items.Contains(nameItem))
        {
            return true;
        }
        else 
        {
            return false;
        }
    }

    public void addItem(string nameItem)
    {
        items.Add(nameItem);
    }

    public void removeItem(string nameItem)
    {
        // Only the first matching entry is removed, since the same name can be added more than
        // once.
        items.Remove(nameItem);
    }
}
