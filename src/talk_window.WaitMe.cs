/*
 * Keeps this window lowered far below its normal height while any of several named or tagged
 * popups exist, polling every 0.3 seconds, then restores it.
 */
using UnityEngine;

public partial class talk_window : MonoBehaviour {
	
	void waitme(){
		if (GameObject.Find ("main_proceed(Clone)") != null || GameObject.Find ("main_reward(Clone)") != null || GameObject.Find ("friend_reward(Clone)") != null || GameObject.Find ("friend_reward(Clone)") != null || GameObject.Find ("PanelLevel(Clone)") != null || GameObject.FindGameObjectWithTag("LevelUp") != null || GameObject.FindGameObjectWithTag ("Event") != null) {
			gameObject.transform.position=new Vector3(-589.3617f,-1500.4688f,-134.0244f); 
			// Invoke reschedules this method by name, so polling continues only while a blocker is
			// still found.
			Invoke("waitme",0.3f);
		}
		else{
		// Same x and z as the lowered position; only the height changes.
		gameObject.transform.position=new Vector3(-589.3617f,-82.64362f,-134.0244f); 
		}
	}
}
