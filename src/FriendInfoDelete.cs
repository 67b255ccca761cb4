/*
 * Deletes one friend. Start reads the player's day id from the UID object and copies the friend id
 * from the GoFriend component on FriendInfo. ClickButton shows the confirmation object, and
 * ClickButtonDelete sends the delete request and then destroys FriendInfo.
 */
using UnityEngine;
using System.Net;
using System.IO;

public class FriendInfoDelete : MonoBehaviour {
	
	public string dayId;
	private UID_Info uidManager;
	public string fid;
	public GameObject FriendInfo;
	public GameObject warning_fd;
	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find("UID");
		uidManager = obj.GetComponent<UID_Info>();
		dayId = uidManager.dayId;
		// fid is copied once here, so it does not follow later changes to GoFriend.fid.
		GoFriend friendId =(GoFriend) FriendInfo.GetComponent("GoFriend");
		fid = friendId.fid;
	}
	public void ClickButton() {
		warning_fd.SetActiveRecursively(true);
	}
	
	
	
	public void ClickButtonDelete() {
		string url = uidManager.url + "friend_add.php?day_id=" + dayId + "&friend_id=" + fid + "&mode=del";
		WebRequest www = WebRequest.Create("" + url);
		string ret;
		// GetResponse blocks until the server answers, and the response body is only logged.
		using (WebResponse rp = www.GetResponse())
		using (StreamReader reader = new StreamReader(rp.GetResponseStream())) {
			ret = reader.ReadToEnd();
			reader.Close();
			rp.Close();
		}
		Debug.Log(ret);
		Destroy(FriendInfo.gameObject);
	}
}
