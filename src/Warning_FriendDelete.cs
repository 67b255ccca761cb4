/*
 * Confirmation popup for removing a friend. Cancel destroys it at once. OK sends a delete request
 * and destroys the popup only if the request succeeds. SetFriendInfo must be called before OK is
 * pressed, because it supplies the friend ID used in the request.
 */
using UnityEngine;
using System.Collections;

public class Warning_FriendDelete : MonoBehaviour {
	
	public UIButton ButtonOK;
	public UIButton ButtonCancel;
	
	public SpriteText LabelFriendName;
	
	private UID_Info m_uid;
	private string m_friendID;
	private bool m_enableDelete;

	void Start() {
		
		m_uid = GameObject.Find("UID").GetComponent<UID_Info>();
		
		ButtonOK.AddInputDelegate(delegateButtons);
		ButtonCancel.AddInputDelegate(delegateButtons);
		
		m_enableDelete = false;
	}
	
	void Update() {
	}
	
	private bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt) {
		return (evt == POINTER_INFO.INPUT_EVENT.TAP || evt == POINTER_INFO.INPUT_EVENT.RELEASE || evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF);
	}
	
	private void delegateButtons(ref POINTER_INFO ptr) {
		IUIObject targetObj = ptr.targetObj;
		if(isButtonRelease(ptr.evt)) {
			if(targetObj == ButtonOK) {
				deleteFriend();
			}
			else if(targetObj == ButtonCancel) {
				destroyPopup();
			}
		}
	}
	
	private void deleteFriend() {
		string url = m_uid.url + "friend_add.php?day_id=" + m_uid.dayId + "&friend_id=" + m_friendID + "&mode=del";
		WWW www = new WWW(url);
		StartCoroutine(waitRoutineDeleteFriend(www));
	}
	
	private IEnumerator waitRoutineDeleteFriend(WWW www) {
		yield return www;
		
		if(www.error == null) {
			// A reply of "0" keeps the popup open, as a network error does, and both buttons still
			// respond.
			if(www.text != "0") {
				destroyPopup();
			}
		}
		www.Dispose();
	}
	
	private void destroyPopup() {
		Destroy(this.gameObject);
	}
	
	public void SetFriendInfo(string friendID, string friendName) {
		m_friendID = friendID;
		LabelFriendName.Text = friendName;
		m_enableDelete = true;
	}
}
