/*
 * One of the tabs tagged BuildButtons. A click sends SelectChange to the others, keeps this tab
 * toggled on, and rebuilds the harbor entries, one per prefab that has a matching harborBox slot.
 * When another tab sends SelectChange, this one toggles off and its entries are destroyed.
 */
using UnityEngine;

public class BuildHarborButton : MonoBehaviour {

    public GUITexture[] harborBox;
    public GameObject[] harborPrefabs;

    private GUIHitSizeAnimator hitAnimator;
    private GameObject[] harborList;

    private GameObject[] otherButtons;

    // Use this for initialization
    void Start() {
        hitAnimator = GetComponent<GUIHitSizeAnimator>();
        harborList = new GameObject[harborPrefabs.Length];

        // The tag lookup runs once at Start, and the result includes this object, which the click
        // loop skips.
        otherButtons = GameObject.FindGameObjectsWithTag("BuildButtons");
    }

    // Update is called once per frame
    void Update() {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
		
			foreach(GameObject otherButton in otherButtons) {
				if(otherButton == this.gameObject) continue;
				otherButton.SendMessage("SelectChange", SendMessageOptions.DontRequireReceiver);
			}
			
			if(!hitAnimator.IsToggle()) {
				hitAnimator.ToggleButton();
			}
			
			ShowHarborList();
		}
	}
	
	private void ShowHarborList()
	{
		foreach(GameObject Harbor in harborList) {
			Destroy(Harbor);
		}
		
		for(int i = 0; i < harborPrefabs.Length; i++) {
			// Slot and prefab arrays can differ in length; only indices below both counts produce
			// an entry, and the rest of harborList stays null.
			if(i >= harborBox.Length) continue;
			
			harborList[i] = Instantiate(harborPrefabs[i]) as GameObject;
			harborList[i].guiTexture.pixelInset = harborBox[i].pixelInset;
			harborList[i].transform.parent = this.gameObject.transform.parent;
			
			Vector3 tempPos = harborList[i].transform.localPosition;
			// Only local z is changed to 1.5; the on-screen spot comes from the pixelInset copied
			// from the slot.
			tempPos.z = 1.5f;
			harborList[i].transform.localPosition = tempPos;
		}
	}
	
	public void SelectChange()
	{
		if(hitAnimator.IsToggle()) {
			hitAnimator.ToggleButton();
		}
		
		foreach(GameObject Harbor in harborList) {
			Destroy(Harbor);
		}
	}
}
