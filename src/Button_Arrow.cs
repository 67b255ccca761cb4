/*
 * Toggles the left-side panel. A click hides it when it is shown. When it is brought in, the click
 * refreshes two entries: the sub-quest entry from the player's level, and the mail entry from a
 * friend-request fetch. The fetch runs as a coroutine, so the mail state changes only after the
 * reply arrives.
 */
using UnityEngine;
using System.Collections;

public class Button_Arrow : MonoBehaviour {
	
	public GameObject UILeftSide;
	public ButtonFriendRequest ButtonFriendRequest;
	public GameObject ButtonMission;
	
	private UIBistateInteractivePanel m_UILeftSidePanel;
	private UI_LeftSide m_UILeftSide;
	
	private PlayerManager m_playerManager;
	private UID_Info m_uidInfo;
	private bool isBlocked;
    /// <summary>
    /// Start caches the objects found by name and tag; ClickButton and the fetch use these
    /// references.
    /// </summary>
    void Start() {
		isBlocked = false;
		
		m_uidInfo = GameObject.Find("UID").GetComponent<UID_Info>();
		m_playerManager = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
		
		m_UILeftSidePanel = UILeftSide.GetComponent<UIBistateInteractivePanel>();
		m_UILeftSide = UILeftSide.GetComponent<UI_LeftSide>();
	}
	
	void LateUpdate() {
	}
	
	public void ClickButton() {
		TutorialManager questManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager Manager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		
		if(m_UILeftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING) {
			m_UILeftSidePanel.Hide();
		}
		else {
			m_UILeftSidePanel.BringIn();
			getFriendRequire();
			getMissionRequire();
		}
	}
	
	private void getMissionRequire() {
		// Sub-quests turn on from level 6 upward, so level 5 turns them off.
		if(m_playerManager.level >= 6) {
			m_UILeftSide.TurnOnSubQuest();
		}
		else {
			m_UILeftSide.TurnOffSubQuest();
		}
	}
	
	private void getFriendRequire() {
		string url = m_uidInfo.url + "request_friend.php?fid=" + m_playerManager.dayId;
		WWW www = new WWW(url);
		StartCoroutine(WaitRoutine(www));
	}
	
	/// <summary>
	/// On a network error nothing changes, so the mail entry and the request list keep their
	/// previous state. A missing or empty request_friends list clears the list and turns mail off.
	/// </summary>
	private IEnumerator WaitRoutine(WWW www) {
		yield return www;
		
		Hashtable data = new Hashtable();
		if(www.error != null) {
		}
		else {
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			ArrayList friendList = data["request_friends"] as ArrayList;
			
			if(friendList != null && friendList.Count > 0) {
				ButtonFriendRequest.SetFriendList(friendList);
				m_UILeftSide.TurnOnMail();
			}
			else {
				ButtonFriendRequest.SetFriendList(null);
				m_UILeftSide.TurnOffMail();
			}
		}
		www.Dispose();
	}
}
