/*
 * Forwards delete and visit clicks to the Message component on the parent object.
 */
using UnityEngine;

public class MessageButtons : MonoBehaviour {
	
	private Message message;
	
	void Start () {
		message = gameObject.transform.parent.GetComponent("Message") as Message;
	}

	void ButtonDel() {
		message.ButtonDel();
	}
	
	void ButtonVisit() {
		message.ButtonVisit();
	}
}
