/*
 * While its object is active, switches PlayerManager to modeMove and turns modeMoveA off every
 * frame.
 */
using UnityEngine;

public class ModeMove : MonoBehaviour {
	
	public PlayerManager playerManager;
	
	void Start () {
		if(!playerManager) {
			playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
		}
		
	}
	
	void Update() {
		if(gameObject.active) {
			playerManager.modeMove = true;
			playerManager.modeMoveA = false;
		}
	}
}
