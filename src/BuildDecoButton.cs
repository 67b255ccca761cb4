/*
 * Acts as one tab in a group of objects tagged BuildButtons. A click tells every other tagged
 * object to SelectChange, toggles this button on, and lays out one deco prefab instance over each
 * empty box slot. SelectChange, when it comes from another tab, toggles this button off and
 * destroys those instances.
 */
using UnityEngine;

public class BuildDecoButton : MonoBehaviour {
	
	public GUITexture[] emptyBox;
	public GameObject[] decoPrefabs;
	
	private GUIHitSizeAnimator hitAnimator;
	private GameObject[] decoList;
	
	private GameObject[] otherButtons;
	
	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
		decoList = new GameObject[decoPrefabs.Length];
		
		// The tagged objects are gathered once, at Start, so objects tagged later are not told to
		// SelectChange.
		otherButtons = GameObject.FindGameObjectsWithTag("BuildButtons");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			
			foreach(GameObject otherButton in otherButtons) {
				if(otherButton == this.gameObject) continue;
				otherButton.SendMessage("SelectChange", SendMessageOptions.DontRequireReceiver);
			}
			
			if(!hitAnimator.IsToggle()) {
				hitAnimator.ToggleButton();
			}
			
			ShowDecoList();
		}
	}
	
	private void ShowDecoList()
	{
		foreach(GameObject deco in decoList) {
			Destroy(deco);
		}
		
		for(int i = 0; i < decoPrefabs.Length; i++) {
			// Prefabs past the slot count are skipped and their decoList entries stay null; for
			// example, 5 prefabs and 3 boxes spawn only three entries.
			if(i >= emptyBox.Length) continue;
			
			decoList[i] = Instantiate(decoPrefabs[i]) as GameObject;
			decoList[i].guiTexture.pixelInset = emptyBox[i].pixelInset;
			decoList[i].transform.parent = this.gameObject.transform.parent;
			
			Vector3 tempPos = decoList[i].transform.localPosition;
			tempPos.z = 1.5f;
			decoList[i].transform.localPosition = tempPos;
		}
	}
	
	public void SelectChange()
	{
		if(hitAnimator.IsToggle()) {
			hitAnimator.ToggleButton();
		}
		
		foreach(GameObject deco in decoList) {
			Destroy(deco);
		}
	}
}
