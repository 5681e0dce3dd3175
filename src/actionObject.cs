/*
 * StartAction acts according to the inventory. If the inventory holds needItem, canWork is cleared
 * and, with makeHidden, this object deactivates itself. Otherwise, with showReplic, the Main
 * Camera's Dialog shows replic replicCount.
 */
using UnityEngine;

public class actionObject : MonoBehaviour {

    public bool showReplic; 
    public int replicCount;
    public bool isNeedItem;
    public string needItem;
    public bool makeHidden;
    private InventoryManager invManager;
    private bool canWork = true;

	// Use this for initialization
	void Start () {

        invManager = GameObject.Find("Inventory Manager").GetComponent<InventoryManager>();
	}
	
	// Update is called once per frame
	void Update () {


    }

    public void StartAction()
    {
        // checkItem only looks the item up, so the item stays in the inventory after use.
        if(invManager.checkItem(needItem))
        {   
            canWork = false;
            if(makeHidden)
            {
                Debug.Log("Open");
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            if(showReplic)
            {
                GameObject.Find("Main Camera").GetComponent<Dialog>().ShowReplic(replicCount);
            }
            
        }

    }
}
