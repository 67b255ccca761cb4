/*
 * Plays the ToolBoxShow clip once and freezes it on its last frame. StartHideAnimation sets the
 * clip running again from its end and destroys the object after one clip length.
 */
using UnityEngine;

public class ToolBoxBehaviour : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke("StopShowAnimation", animation["ToolBoxShow"].length);
	}

	void StopShowAnimation() {
		animation["ToolBoxShow"].normalizedTime = 1;
		animation["ToolBoxShow"].speed = 0;

	}

	void StartHideAnimation() {
		if(animation["ToolBoxShow"].speed >= 1) {
			return;
		}

		animation["ToolBoxShow"].normalizedTime = 1;
		animation["ToolBoxShow"].speed = 1;
		Invoke("StopHideAnimation", animation["ToolBoxShow"].length);
	}

	void StopHideAnimation() {
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
