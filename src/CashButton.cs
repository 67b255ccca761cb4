/*
 * On click, spawns a copy of the purchase prefab at the prefab's own stored position and rotation;
 * the new object is not kept.
 */
using UnityEngine;

public class CashButton : MonoBehaviour {

    public GameObject Purchase_Prefab;


    // Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    private void ClickButton()
    {
        GameObject newStructure = Instantiate(Purchase_Prefab, new Vector3(Purchase_Prefab.transform.position.x, Purchase_Prefab.transform.position.y, Purchase_Prefab.transform.position.z), Purchase_Prefab.transform.rotation) as GameObject;
    }
}
