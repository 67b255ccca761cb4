/*
 * Holds the next harbor prefab; Upgrade spawns one copy of it at the prefab's own position and
 * rotation.
 */
using UnityEngine;

public class UpgradeHarborButton : MonoBehaviour {
	
	public GameObject nextHarbor;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void Upgrade() {
		
		GameObject nextObject = Instantiate( nextHarbor ) as GameObject;
		
	}
}
