/*
 * Confirms a friend request. Start caches UID_Info and the day id, and ClickButton calls
 * friend_add.php for fid with no mode parameter. The coroutine then shows warning_friend on
 * success, or logs the error on failure.
 */
using UnityEngine;
using System.Collections;

public class FriendRequestConfirm : MonoBehaviour {

	private UID_Info uidManager;
	private string dayID;
	public string fid;
	public GameObject warning_friend;
	
	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find("UID");
		uidManager = obj.GetComponent<UID_Info>();
		dayID = uidManager.dayId;
	}
	
	
	
	public void ClickButton()
	{
		string url = uidManager.url + "friend_add.php?day_id=" + dayID + "&friend_id=" + fid;
		WWW www = new WWW(url);
		StartCoroutine(WaitRoutine(www));
	}
	
	IEnumerator WaitRoutine(WWW www)
	{
		yield return www;
		if(www.error != null)
		{
			Debug.LogError("Friend request confirm failed: " + www.error);
			
		}
		else
		{
			warning_friend.SetActiveRecursively(true); //warning_friend activation
			
		}

		www.Dispose();
		
	}

}
