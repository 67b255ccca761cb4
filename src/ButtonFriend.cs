/*
 * Opens the friend list from the left-side menu. A click while the left panel is showing hides
 * that panel and requests friend data from the server. A loading icon and a panel stay up until
 * the coroutine finishes. The decoded "my_friend" list is handed to the friend-list panel before
 * it slides in. Start must run before ClickButton, because it caches the panels and the
 * PlayerManager that it finds by name.
 */
using UnityEngine;
using System.Collections;

public class ButtonFriend : MonoBehaviour
{
	public GameObject loading_icon = null;
	public GameObject panel = null;
	public GameObject UILeftSide = null;
	public GameObject UIFriendList = null;
	
	private UIBistateInteractivePanel	m_leftSidePanel = null;
	private UIBistateInteractivePanel	m_friendListPanel = null;
	private UI_Friend_List				m_friendList = null;
	private PlayerManager 				m_playerManager = null;
	private GameObject					m_loadingIcon = null;
	private GameObject					m_panel = null;
	private bool						m_Play;
	

	// Use this for initialization
	void Start ()
	{
		m_Play = true;
		m_leftSidePanel		= UILeftSide.GetComponent<UIBistateInteractivePanel>();
		m_friendListPanel	= UIFriendList.GetComponent<UIBistateInteractivePanel>();
		m_friendList		= UIFriendList.GetComponent<UI_Friend_List>();
		m_playerManager		= GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
	}
	
	public void ClickButton()
	{
		if (m_leftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING)
		{
			m_leftSidePanel.Hide();
			getFriendList();
		}
	}
	
	private void showFriendListPanel(System.Collections.ArrayList friendListData)
	{
		m_friendList.SetFriendListInfoData( friendListData );
		m_friendListPanel.BringIn();		
	}
	
	private void disableLoading()
	{
		Destroy(m_loadingIcon);
		Destroy(m_panel);
	}
	
	private void getFriendList()
	{
		
		// check first
		if(m_panel == null && m_loadingIcon == null)
		{			
			
			string url = m_playerManager.dioUrl + "friend2.php?day_id=" + m_playerManager.dayId;
			WWW www = new WWW(url);
			m_loadingIcon = Instantiate (loading_icon) as GameObject;
			m_panel = Instantiate (panel) as GameObject;
			StartCoroutine (waitRoutineFriendList(www));
		}
	}
	
	IEnumerator waitRoutineFriendList(WWW www)
	{
		yield return www;
		
		if(www.error == null)
		{
			
			// A reply of "0" brings the panel in without passing it any new data.
			if (www.text != "0")
			{
				Hashtable data = MiniJSON.jsonDecode(www.text) as Hashtable;
				showFriendListPanel( data["my_friend"] as System.Collections.ArrayList);
			}
			else
			{
				m_friendListPanel.BringIn();		
			}
		}
			
		//remove loading icon
		disableLoading();
		
		www.Dispose();
	}
	
}
