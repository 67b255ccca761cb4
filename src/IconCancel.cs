/*
 * Sets the IconCancel flag on the scene's PlayerManager once, when this object starts.
 */
using UnityEngine;

public class IconCancel : MonoBehaviour {
	
	public PlayerManager playerManager;
	
	void Start () {
		playerManager = GameObject.Find("PlayerManager").GetComponent("PlayerManager") as PlayerManager;
		playerManager.IconCancel = true;;
	}
}
