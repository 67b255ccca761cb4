/*
 * Toggles the friend list panel. When the panel is hidden, a click fetches the list from the
 * server and shows a loading icon and panel meanwhile; once the reply arrives, it fills the panel
 * and brings it in. When the panel is shown, a click hides it. The loading objects double as a
 * busy flag, so a second fetch cannot start until the first finishes and destroys them.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class ButtonGoFriend : MonoBehaviour
{
    public GameObject loading_icon;
    public GameObject panel;
    
    public GameObject UIFriendListPanel;

    private bool m_Play;

    private UIBistateInteractivePanel m_friendListPanel;
    private UI_Friend_List m_friendList;
    private UID_Info m_uid;

    private GameObject m_loadingIcon;
    private GameObject m_panel;

    void Start()
    {
        m_Play = true;
        m_friendListPanel = UIFriendListPanel.GetComponent<UIBistateInteractivePanel>();
        m_friendList = UIFriendListPanel.GetComponent<UI_Friend_List>();
        m_uid = GameObject.Find("UID").GetComponent<UID_Info>();
    }

    public void ClickButton()
    {
		// 현재 패널이 사라진 상태라면 친구 리스트 데이터 갱신후 쇼우
		if(m_friendListPanel.State == UIBistateInteractivePanel.STATE.HIDDEN)
		{
			getFriendList();
		}
		else
		{
			// 패널이 열린 상태라면, 바로 닫는다. 
			m_friendListPanel.Hide();
		}
    }

    private void showFriendListPanel(ArrayList friendListData)
	{
        // 데이터 갱신.
		m_friendList.SetFriendListInfoData(friendListData);
		// 핸들을 가져와서 인터랙션 해주어야 함.
		((UIPanelBase)m_friendListPanel).BringIn();
    }
    
    private void disableLoading()
    {
        Destroy(m_loadingIcon);
        Destroy(m_panel);
    }

    private void getFriendList()
    {
        // Both loading objects exist exactly while a fetch is pending, so this keeps requests to
        // one at a time.
        if (m_panel == null && m_loadingIcon == null)
        {
            string query = m_uid.url + "friend2.php?day_id=" + m_uid.dayId;
            WWW www = new WWW(query);

            m_loadingIcon = Instantiate(loading_icon) as GameObject;
            m_panel = Instantiate(panel) as GameObject;
            StartCoroutine(waitRoutineFriendList(www));
        }
    }

    //친구 목록을 리스트업
    private IEnumerator waitRoutineFriendList(WWW www)
    {

        yield return www;

        // An error or a reply of "0" leaves the panel hidden, and the loading objects are still
        // removed below.
        if (www.error == null && www.text != "0")
        {
            Hashtable data = MiniJSON.jsonDecode(www.text) as Hashtable;
			// Expects a JSON object whose my_friend key holds the list of friends.
			showFriendListPanel(data["my_friend"] as ArrayList);
        }

        disableLoading();
        www.Dispose();
    }
}
