/*
 * Sets PlayerManager's modeRemove flag once, when this object starts.
 */
using UnityEngine;

public class ModeRemove : MonoBehaviour {
	
	private PlayerManager playerManager;
	
	void Start () {
		playerManager = GameObject.Find("PlayerManager").GetComponent("PlayerManager") as PlayerManager;
		playerManager.modeRemove = true;
	}
}
