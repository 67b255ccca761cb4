/*
 * Toggles a build-menu button on click and lays out a row of tile icons in its slots. A click
 * sends SelectChange to every other object tagged BuildButtons, which untoggles them and destroys
 * their icons. It then toggles this button on and rebuilds its own icons from tilePrefabs at the
 * pixel insets of the matching emptyBox entries.
 */
using UnityEngine;

public class BuildTileButton : MonoBehaviour {
	public GUITexture[] emptyBox;
	public GameObject[] tilePrefabs;
	
	//animator for checked button
	GUIHitSizeAnimator hitAnimator;
	
	/// <summary>
	/// Holds one entry per prefab. Slots whose index is past emptyBox.Length stay null.
	/// </summary>
	GameObject[] tileList;
	GameObject[] otherButtons;
	
	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
		tileList = new GameObject[tilePrefabs.Length];
		
		otherButtons = GameObject.FindGameObjectsWithTag("BuildButtons");
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			foreach(GameObject button in otherButtons) {
				if (button == gameObject)
					continue;
				
				button.SendMessage("SelectChange", SendMessageOptions.DontRequireReceiver);
			}
			
			if (!hitAnimator.IsToggle())
				hitAnimator.ToggleButton();
			
			ShowTileList();
		}
	
	}
	
	//update tile selector list
	void ShowTileList() {
		// The previous icons are destroyed first, so repeated clicks on this button do not stack
		// duplicate icons.
		foreach(GameObject tile in tileList) {
			Destroy(tile);
		}
		
		for(int i = 0 ; i < tilePrefabs.Length; i++) {
			if ( i >= emptyBox.Length)
				continue;
			
			tileList[i] = Instantiate(tilePrefabs[i]) as GameObject;
			tileList[i].guiTexture.pixelInset = emptyBox[i].pixelInset;
			tileList[i].transform.parent = gameObject.transform.parent;
			
			Vector3 localTile = tileList[i].transform.localPosition;
			localTile.z = 1.5f;
			tileList[i].transform.localPosition = localTile;
			
		}
	}
	
	public void SelectChange() {
		if (hitAnimator.IsToggle())
			hitAnimator.ToggleButton();
		
		foreach(GameObject tile in tileList) {
			Destroy(tile);
		}
	}
}
