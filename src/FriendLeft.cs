/*
 * Forwards a click to the FriendManager object, which is found by name in Start, by calling its
 * FriendLeft method.
 */
using UnityEngine;

public class FriendLeft : MonoBehaviour {

	private FriendManager friendManager;
	
	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find("FriendManager");
		friendManager = obj.GetComponent<FriendManager>();
	}
	
	
	private void ClickButton() {
		friendManager.FriendLeft();
	}
}
