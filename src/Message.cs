/*
 * Fills one guestbook entry's labels from fields set before Start. It shows or hides the
 * add-friend, delete and visit buttons by scene and by whether the entry's guest id equals the
 * player's own id, and it handles those buttons. Visit keeps the UID, QuestManager and
 * PlayerManagerC objects across a scene change and loads LevelFriend asynchronously. Delete posts
 * a JSON command to the server, and on a reply of "1" the scene's MessageInquire reloads the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class Message : MonoBehaviour {

	public GameObject buttonAddFri;
	public GameObject buttonDelMsg;
	public GameObject buttonVisit;
	public GameObject loading_icon;
	public GameObject panel;
	public SpriteText messageText;
	public SpriteText nameText;
	public SpriteText dateText;
	
	public string msg;
	public string name;
	public string date;
	public string guestbookId;
	/// <summary>
	/// fid holds the guest id of this entry, set by MessageInquire, and is compared with the
	/// player's dayId to choose which buttons stay visible.
	/// </summary>
	public string fid;
	
	private UID_Info uidManager;
	
	private MessageInquire msgInquire;
	
	/// <summary>
	/// m_Play lets ButtonVisit start only one scene change; nothing in this class sets it back to
	/// true.
	/// </summary>
	private bool m_Play = true;

	// Use this for initialization
	void Start () {
		GameObject go = GameObject.Find("UID");
		uidManager = go.GetComponent<UID_Info>();
		
		messageText.Text = msg;
		nameText.Text = name;
		dateText.Text = date;
		
		
		// In Level, add-friend is hidden, and visit is also hidden for the player's own entries.
		// In LevelFriend, the player's own entries lose visit and add-friend. Every other case,
		// including other people's entries in LevelFriend, hides all three buttons.
		if(Application.loadedLevelName == "Level") {
			buttonAddFri.active = false;
			if(uidManager.dayId == fid) {
				buttonVisit.active = false;
			}
	
		} else if(Application.loadedLevelName == "LevelFriend" && uidManager.dayId == fid) {
			buttonVisit.active = false;
			buttonAddFri.active = false;

		} else {
			buttonVisit.active = false;
			buttonDelMsg.active = false;
			buttonAddFri.active = false;
		}
	}
	
	void Update () {
		if(!msgInquire) {
			msgInquire = GameObject.Find("Message(Clone)").GetComponent("MessageInquire") as MessageInquire;
		}
		
		
		
		// Reapplies the same visibility rules each frame; these lines only deactivate buttons and
		// never turn one back on.
		if(Application.loadedLevelName == "Level") {
			buttonAddFri.active = false;
			if(uidManager.dayId == fid) {
				buttonVisit.active = false;
			}

		} else if(Application.loadedLevelName == "LevelFriend" && uidManager.dayId == fid) {
			buttonVisit.active = false;
			buttonAddFri.active = false;

		} else {
			buttonVisit.active = false;
			buttonDelMsg.active = false;
			buttonAddFri.active = false;
		}
		
		
	}
	
	public void ButtonVisit() {
		// The friend id and nickname are written to the shared UID object before the m_Play check,
		// so they update even on repeated clicks.
		uidManager.fid = fid;
		uidManager.fNickname = name;
		
		if(m_Play == true) {
			m_Play = false;
			// Retagging and DontDestroyOnLoad keep the three manager objects alive across the
			// LevelFriend load; PlayerManagerC runs StartInit before it is kept.
			UID_Info _UID = (UID_Info)GameObject.Find("UID").GetComponent("UID_Info");
			_UID.gameObject.tag = "UID00";
			DontDestroyOnLoad(GameObject.Find("UID"));
	        
			QuestManager _QuestManager = (QuestManager)GameObject.Find("QuestManager").GetComponent("QuestManager");
			_QuestManager.gameObject.tag = "QuestManager00";
			DontDestroyOnLoad(GameObject.Find("QuestManager"));
			
			PlayerManagerC _PlayerManagerC = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
			_PlayerManagerC.StartInit();
			_PlayerManagerC.gameObject.tag = "PlayerManagerC00";
			DontDestroyOnLoad(GameObject.Find("PlayerManagerC"));
			
			StartCoroutine(GoFriendScene());
		}
        
	}
	
	/// <summary>
	/// Waits for the end of the frame, spawns the loading icon and panel, then waits one second
	/// before starting the asynchronous load.
	/// </summary>
	IEnumerator GoFriendScene()
	{

		yield return new WaitForEndOfFrame();
		
		GameObject loadingIcon = Instantiate (loading_icon) as GameObject;
		GameObject pane = Instantiate (panel) as GameObject;
		
		yield return new WaitForSeconds(1f);
		Application.LoadLevelAsync("LevelFriend");
		m_Play = false;
	}
	
	/// <summary>
	/// Sends {command: del, guestbook_id} as UTF-8 JSON to guestbook.php.
	/// </summary>
	public void ButtonDel() {
		Hashtable ht = new Hashtable();
		ht["command"] = "del";
		ht["guestbook_id"] = guestbookId;
		
		string strJson = MiniJSON.jsonEncode(ht);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(strJson);
		
		string url = uidManager.url + "guestbook.php";
		
		Hashtable headers = new Hashtable();
		
		headers.Add("Content-Type", "application/json");
		// Content-Length is the byte count of the encoded body, which can exceed the character
		// count for non-ASCII text.
		headers.Add("Content-Length", postData.Length);
		
		WWW www = new WWW(url, postData, headers);
		StartCoroutine(WaitRoutineOfAddAction(www));
	}
	
	public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
        yield return www;
 
        // A transport error is only logged. A body of exactly "1" counts as success, and any other
        // body is ignored.
        if( www.error != null ) {
            Debug.Log("Add Action error : " + www.error);
            www.Dispose();
        }
        else {
         
			string result = www.text;
			www.Dispose();
			
            
            if(result == "1") {
				msgInquire = GameObject.Find("Message(Clone)").GetComponent("MessageInquire") as MessageInquire;
				msgInquire.Init();
				
			}
       }
    } 
}
