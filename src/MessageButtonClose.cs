/*
 * Closes the guestbook panel it is parented under: it reopens any ship info panel, removes the
 * listed entries, then deactivates the parent and all its children.
 */
using UnityEngine;

public class MessageButtonClose : MonoBehaviour {

	private MessageInquire msg;

	// Use this for initialization
	void Start () {
		msg = gameObject.transform.parent.GetComponent<MessageInquire>();
	}
	
	void ClickButton() {
		if(GameObject.FindGameObjectWithTag("ShipInfo")) {
			GameObject shipInfoObj = (GameObject.FindGameObjectWithTag("ShipInfo")).gameObject;
			ShipInfoSetter _ShipInfoSetter = shipInfoObj.GetComponent<ShipInfoSetter>();
			_ShipInfoSetter.ShowMe();
		}
		msg.DeleteMessage();
		gameObject.transform.parent.gameObject.SetActiveRecursively(false);
	}
}
