/*
 * Handles side-menu buttons. Each handler first hides the left side panel when it is showing, then
 * opens a level warning, the mission window, or the friend list's add-friends popup.
 */
using UnityEngine;

public class NoMission : MonoBehaviour {
	public UnityEngine.GameObject UILeftSide;

	private UIBistateInteractivePanel m_leftSidePanel;
	
	void Start () {
		if (UILeftSide != null) {
			m_leftSidePanel = UILeftSide.GetComponent<UIBistateInteractivePanel>();
		}
	}

	// 미션 버튼: 레벨 부족 안내를 띄운다
	void ClickButton(){
		hideSideUI ();
		GameObject warning = Instantiate(Resources.Load("Error/Mission_error_level")) as GameObject;
	}

	// 퀘스트 버튼: 레벨 부족 안내를 띄운다
	void QuestClickButton(){
		hideSideUI ();
		GameObject warning = Instantiate(Resources.Load("Error/Quest_error_level")) as GameObject;
	}

	// 요청 메일 버튼: 레벨 부족 안내를 띄운다
	void RequestMailClick(){
		hideSideUI ();
		GameObject warning = Instantiate(Resources.Load("Error/Request_error_level")) as GameObject;
	}

	void MissionOnClick(){
		hideSideUI ();
		GameObject nomission = Instantiate(Resources.Load("Mission/Prefab/MissionWindow")) as GameObject;
	}

	void RequestMailButtonClick(){
		hideSideUI ();
		UI_Friend_List cs = GameObject.Find ("UI_Friend_List").GetComponent<UI_Friend_List>();
		cs.ShowAddFriendsPopup ();
		Destroy(gameObject.transform.parent.gameObject);
	}

	void hideSideUI()
	{
		// m_leftSidePanel is set in Start only when UILeftSide is assigned, so testing UILeftSide
		// first keeps an unassigned setup from reaching the panel.
		if (UILeftSide != null && m_leftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING) {
			m_leftSidePanel.Hide();
		}
	}
}
