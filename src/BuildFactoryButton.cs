/*
 * Works as a tab among objects tagged BuildButtons. A click deselects every other tab through
 * SelectChange, toggles this one on, and spawns one factory prefab per factoryBox slot.
 * factoryList holds those instances so that the next show, or a SelectChange from another tab, can
 * destroy them.
 */
using UnityEngine;

public class BuildFactoryButton : MonoBehaviour {
	
	public GUITexture[] factoryBox;
	public GameObject[] factoryPrefabs;
	
	private GUIHitSizeAnimator hitAnimator;
	private GameObject[] factoryList;
	
	private GameObject[] otherButtons;
	
	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
		factoryList = new GameObject[factoryPrefabs.Length];
		
		otherButtons = GameObject.FindGameObjectsWithTag("BuildButtons");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
		
			foreach(GameObject otherButton in otherButtons) {
				if(otherButton == this.gameObject) continue;
				otherButton.SendMessage("SelectChange", SendMessageOptions.DontRequireReceiver);
			}
			
			// Toggling only when not already toggled means a repeated click keeps the button
			// selected rather than flipping it off.
			if(!hitAnimator.IsToggle()) {
				hitAnimator.ToggleButton();
			}
			
			ShowFactoryList();
		}
	}
	
	private void ShowFactoryList()
	{
		// The previous set is destroyed first, so repeated clicks replace the entries instead of
		// stacking copies.
		foreach(GameObject factory in factoryList) {
			Destroy(factory);
		}
		
		for(int i = 0; i < factoryPrefabs.Length; i++) {
			if(i >= factoryBox.Length) continue;
			
			factoryList[i] = Instantiate(factoryPrefabs[i]) as GameObject;
			factoryList[i].guiTexture.pixelInset = factoryBox[i].pixelInset;
			// Each entry becomes a sibling of this button under the same parent and copies its
			// slot's pixelInset, so it shows exactly where the slot box is.
			factoryList[i].transform.parent = this.gameObject.transform.parent;
			
			Vector3 tempPos = factoryList[i].transform.localPosition;
			tempPos.z = 1.5f;
			factoryList[i].transform.localPosition = tempPos;
		}
	}
	
	public void SelectChange()
	{
		if(hitAnimator.IsToggle()) {
			hitAnimator.ToggleButton();
		}
		
		foreach(GameObject factory in factoryList) {
			Destroy(factory);
		}
	}
}
