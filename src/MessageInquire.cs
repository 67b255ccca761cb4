/*
 * Loads and shows a guestbook. Init clears the current entries, replaces the scroll list with a
 * fresh one on the scene's GUI layer, and requests entries for the player's own id in Level or for
 * the visited friend's id otherwise. WaitRoutine decodes the JSON reply, and MessageList turns
 * each entry into a relative age string, copies its fields onto the template item and adds it to
 * the scroll list. messagePost sends a new entry; on success the text fields are cleared and Init
 * reloads the list.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Net;
using System.Text;

public class MessageInquire : MonoBehaviour {
		
	public string uid;
	
	private UID_Info uidManager;
	private string url;
	
	public SpriteText msgText;

	/// <summary>
	/// uiLC is a template: the same object is filled in again for each entry before it is passed to
	/// CreateItem.
	/// </summary>
	public UIListItemContainer uiLC;
	public UIScrollList uiScrollList;
	
	private ArrayList messageList;
	
	private string timeNow;
	
	/// <summary>
	/// mlCount is set only when a reply carries a guestbook array, and otherwise it keeps its
	/// previous value.
	/// </summary>
	private int mlCount;
	
	private int mlIndex;
	
	/// <summary>
	/// uisl is the live scroll list built from uiScrollList; Init destroys the previous one before
	/// making a new one.
	/// </summary>
	private UIScrollList uisl;
	
	private Hashtable mi;
	private Hashtable timeInfo;
	public GameObject noMessage;
	
	public UITextField uiTextField;
	
	// Use this for initialization

	void Start () {
		noMessage.active = false;
	}
	
	public void Init() {
		// Entries are removed before the old list is destroyed, because DeleteMessage calls
		// RemoveItem on uisl.
		DeleteMessage();
		if(uisl != null) {
			Destroy(uisl.gameObject);
		}
		uisl = Instantiate(uiScrollList) as UIScrollList;
		
		if(Application.loadedLevelName == "Level") {
			uisl.gameObject.layer = LayerMask.NameToLayer("GUI");
			
			int childCount = uisl.transform.GetChildCount();
			
			for(int i=0; i<childCount; i++) {
				uisl.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("GUI");
			}
			
		} else if(Application.loadedLevelName == "LevelFriend") {
			uisl.gameObject.layer = LayerMask.NameToLayer("FriendGUI");
			
			int childCount = uisl.transform.GetChildCount();
			
			for(int i=0; i<childCount; i++) {
				uisl.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("FriendGUI");
			}
		}
		
		GameObject go = GameObject.Find("UID");
		uidManager = go.GetComponent<UID_Info>();
		uid = uidManager.Uid;
		
		// In Level the request asks for the player's own guestbook with is_myself=y. In any other
		// scene it asks for the friend id that Message.ButtonVisit stored.
		if(Application.loadedLevelName == "Level") {
			url = uidManager.url + "guestbook_inquire.php?host_id=" +uidManager.dayId + "&is_myself=y";
		} else {
			url = uidManager.url + "guestbook_inquire.php?host_id=" + uidManager.fid;
		}
		
		WWW www = new WWW(url);
		StartCoroutine(WaitRoutine(www));
	}
	
	IEnumerator WaitRoutine(WWW www) {
			
			yield return www;
		
			Hashtable data = new Hashtable();
			
			
			if( www.error != null )
			{
			} else {
				// The as cast gives null when the decoded value is not a Hashtable.
				data = MiniJSON.jsonDecode(www.text) as Hashtable;
				
			}
			
			www.Dispose();
			
			if(data != null) {
			messageList = data["guestbook"] as ArrayList;
			timeInfo = data["play_info"] as Hashtable;
			// serv_time is the server clock, used as "now" for every entry's age, so ages do not
			// depend on the device clock.
			timeNow = timeInfo["serv_time"] as string;
			
				if(messageList != null) {
					mlCount = messageList.Count;
				}
			}
			
			MessageList();
	}
	
	public void MessageList() {
		  	
		  	if(messageList != null) {
		  		noMessage.active = false;
		 		for( int i=0; i<mlCount; i++) {
				    mi = messageList[i] as Hashtable;
				    
				    string guestbookId = mi["guestbook_id"] as string;
				    string day_id = mi["day_id"] as string;
				    string guest_id = mi["guest_id"] as string;
				    string message = mi["message"] as string;
				    string reg_date = mi["reg_date"] as string;
				    string picture = mi["picture"] as string;
				    string nickName = mi["nick_name"] as string;
				    
				    // Both reg_date and serv_time are parsed with the pattern yyyyMMddHmmss;
				    // ParseExact throws if a string does not fit it.
				    DateTime now = System.DateTime.ParseExact(reg_date, "yyyyMMddHmmss", null);
				    
				    string year = reg_date.ToString().Substring(0, 4);
				    string month = reg_date.ToString().Substring(4, 2);
					string day = reg_date.ToString().Substring(6, 2);
					
					DateTime timeNowC = System.DateTime.ParseExact(timeNow, "yyyyMMddHmmss", null);
					
					string yearC = timeNow.ToString().Substring(0, 4);
				    string monthC = timeNow.ToString().Substring(4, 2);
					string dayC = timeNow.ToString().Substring(6, 2);
					
				    TimeSpan span = timeNowC.Subtract(now);
				     
				    // Both times have whole-second precision, so TotalSeconds prints as an integer
				    // string that int.Parse accepts.
				    int timeSpanSeconds = int.Parse(span.TotalSeconds.ToString());
				    // months counts calendar months, minus one when the current day of the month
				    // is earlier than the posting day. Example: posted on the 15th, and now it is
				    // the 10th two months later, so months is 2, then 1 because 10 < 15.
				    int months = (timeNowC.Year - now.Year) * 12 + timeNowC.Month - now.Month;
				    if(timeNowC.Day < now.Day) months--;
				    int y = months / 12;
				    int m = months % 12;
				    // d is the number of days left after adding those months to the posting date.
				    // Example: posted on the 5th, and now it is the 20th of the same month, so d
				    // is 15, which gives "2 week ago".
				    int d = timeNowC.Date.Subtract(now.Date.AddMonths(months)).Days;
				    
				    string text2 = string.Empty;
				    
				    // Checks run from the largest unit down: years, months, weeks when d is 7 or
				    // more, then days when d is 2 to 6. When d is 0 or 1, the exact span decides
				    // between seconds, minutes, hours and days. ToString("0") rounds, so a span of
				    // 100 s, which is 1.67 minutes, shows as "2 min ago".
				    if(y > 0) {
				    	text2 = y.ToString() + " year ago"; 
				    } else if(m > 0) {
				    	text2 = m.ToString() + " month ago"; 
				    } else if(d >= 7) {
				    	int week = d / 7;
				    	text2 = week.ToString() + " week ago";
				    } else if(d < 7 && d > 1) {
				    	text2 = d.ToString() + " day ago"; 
				    } else if(timeSpanSeconds < 60) {
				    	text2 = timeSpanSeconds.ToString("0") + " second ago";
				    } else if(timeSpanSeconds < 3600) {
				    	text2 = span.TotalMinutes.ToString("0") + " min ago";
				    } else if(timeSpanSeconds < 86400) {
				    	text2 = span.TotalHours.ToString("0") + " hour ago";
				    } else if(timeSpanSeconds < 259200) {
				    	text2 = span.TotalDays.ToString("0") + " day ago";
				    } 

				    // The template's MessageBox child receives this entry's values, which
				    // Message.Start later copies onto its labels.
				    Message msg = uiLC.gameObject.transform.FindChild("MessageBox").GetComponent("Message") as Message;
					msg.guestbookId = guestbookId;
				    msg.msg = message;
				    msg.date = text2;
				    msg.name = nickName;
				    msg.fid = guest_id;
			
					FriendPic friendPic = (FriendPic)uiLC.gameObject.transform.FindChild("MessageBox").FindChild("FriendPic").GetComponent("FriendPic");
					friendPic.picUrl = picture;
					
				    // Only the item root and its direct children move to the scene's GUI layer.
				    if(Application.loadedLevelName == "Level") {
						msg.gameObject.layer = LayerMask.NameToLayer("GUI");
						
						int childCount = msg.transform.GetChildCount();
						
						for(int j=0; j<childCount; j++) {
							msg.transform.GetChild(j).gameObject.layer = LayerMask.NameToLayer("GUI");
						}
						
					} else if(Application.loadedLevelName == "LevelFriend") {
						msg.gameObject.layer = LayerMask.NameToLayer("FriendGUI");
						
						int childCount = msg.transform.GetChildCount();
						
						for(int j=0; j<childCount; j++) {
							msg.transform.GetChild(j).gameObject.layer = LayerMask.NameToLayer("FriendGUI");
						}
						
					}

		            // i is passed as the insert index, so entries keep the order the server sent
		            // them in.
		            uisl.CreateItem(uiLC.gameObject, i);
			    }  
		  	} else {
		  		// The no-message notice shows only when the reply had no guestbook array; an empty
		  		// array shows neither entries nor the notice.
		  		noMessage.active = true;
		  	}  
	}
	
	/// <summary>
	/// Posts a new entry as UTF-8 JSON. In Level the host and guest are both the player's own
	/// dayId. Elsewhere the host is the visited friend, the guest is the player, and the player's
	/// Uid goes in the picture field.
	/// </summary>
	private void messagePost() {
		
		if(Application.loadedLevelName == "Level") {
			Hashtable ht = new Hashtable();
			ht["command"] = "add";
			ht["host_id"] = uidManager.dayId;
			ht["guest_id"] = uidManager.dayId;
			ht["message"] = msgText.Text;
			
			string strJson = MiniJSON.jsonEncode(ht);
			byte[] postData = System.Text.Encoding.UTF8.GetBytes(strJson);
			
			string url = uidManager.url + "guestbook.php";
			
			Hashtable headers = new Hashtable();
			
			headers.Add("Content-Type", "application/json");
			headers.Add("Content-Length", postData.Length);
			
			WWW www = new WWW(url, postData, headers);
			StartCoroutine(WaitRoutineOfAddAction(www));
		} else {
			Hashtable ht = new Hashtable();
			ht["command"] = "add";
			ht["host_id"] = uidManager.fid;
			ht["guest_id"] = uidManager.dayId;
			ht["picture"] = uidManager.Uid;
			ht["message"] = msgText.Text;
			
			string strJson = MiniJSON.jsonEncode(ht);
			byte[] postData = System.Text.Encoding.UTF8.GetBytes(strJson);
			
			string url = uidManager.url + "guestbook.php";
			
			Hashtable headers = new Hashtable();
			
			headers.Add("Content-Type", "application/json");
			headers.Add("Content-Length", postData.Length);
			
			WWW www = new WWW(url, postData, headers);
			StartCoroutine(WaitRoutineOfAddAction(www));
		}

	}
	
	public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
        yield return www;
 
        if( www.error != null ) {
        }
        else {
         	
			string result = www.text;
            // Only a body of exactly "1" counts as success; it clears both text fields and reloads
            // the list through Init.
            if(result == "1") {
				uiTextField.Text = string.Empty;
				msgText.Text = string.Empty;
				Init();
			}
       }
       www.Dispose();
    }
	
	 /// <summary>
	 /// Yields the request object once, then reads the whole response body synchronously and logs
	 /// it.
	 /// </summary>
	 IEnumerator Post(WebRequest webRequest)
    {
        WebResponse response = null;
        
 
        yield return webRequest;
        {
        	response = webRequest.GetResponse();
        }
		
        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
        {
            string json = reader.ReadToEnd();
            Debug.Log(json);
			reader.Close();
			response.Close();
        }
    }
	
	/// <summary>
	/// For each object tagged MessageLIC, removes the scroll list's first item and destroys the
	/// tagged object, so the number of removals equals the tagged count. uisl must exist whenever
	/// any tagged objects are found.
	/// </summary>
	public void DeleteMessage() {
		GameObject[] postedObjs = GameObject.FindGameObjectsWithTag("MessageLIC");
		
		for(int i=0; i<postedObjs.Length; i++) {
			uisl.RemoveItem(0, true);
			Destroy(postedObjs[i]);
		}
	}
}
