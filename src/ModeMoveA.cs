/*
 * While its object is active, switches PlayerManager to modeMoveA and turns modeMove off every
 * frame.
 */
using UnityEngine;

public class ModeMoveA : MonoBehaviour {
	
	public PlayerManager playerManager;
	
	void Start () {
		if(!playerManager) {
			playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
		}
		
	}
	
	void Update() {
		if(gameObject.active) {
			playerManager.modeMoveA = true;
			playerManager.modeMove = false;
		}
	}
}
