using UnityEngine;

public class Item : MonoBehaviour {

    public string nameItem;

    private InventoryManager invMan;

	// Use this for initialization
	void Start () {
        invMan = GameObject.Find("Inventory Manager").GetComponent<InventoryManager>();
	}
	
	// Update is called once per frame
	void Update () {

	}
    
    /// <summary>
    /// Adds the name before destroying the pickup. Start must have run to set invMan.
    /// </summary>
    public void takeItem()
    {
        invMan.addItem(nameItem);
        Destroy(this.gameObject);
    }
}
