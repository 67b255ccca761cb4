/*
 * One row of the friend list: shows a friend's name, level and three availability panels, and
 * routes taps on the row, visit and delete buttons. A row starts blank and ignores taps. The list
 * fills it with SetFriendInfo and SetPicture and must call EnableButtons before taps act. Visit
 * and delete both hand control back to UI_Friend_List.
 */
using UnityEngine;

public class FriendListItem : MonoBehaviour {
	
	public UIButton Button;
	public UIButton ButtonVisit;
	public UIButton ButtonDelete;
	
	public SpriteText LabelLevel;
	public SpriteText LabelName;
	
	public UI_Friend_List UIFriendList;
	public GameObject Picture;
	
	public GameObject PanelEnableLike;
	public GameObject PanelEnableFishing;
	public GameObject PanelEnableHelp;
	
	public UIBistateInteractivePanel PopupMenu;
	
	private FriendInfoData m_infoData;
	/// <summary>
	/// Stays false until EnableButtons is called. A visit sets it false again, so further taps do
	/// nothing until the list re-enables the row.
	/// </summary>
	private bool m_enableButton;
	
	void Start() {
		Button.AddInputDelegate(delegateButtons);
		ButtonVisit.AddInputDelegate(delegateButtons);
		ButtonDelete.AddInputDelegate(delegateButtons);
		
		// Start replaces any data already assigned, so SetFriendInfo takes effect only when called
		// after Start.
		m_infoData = new FriendInfoData();
		initInfoData();
		updateForm();
	}
	
	void Update() {
	}
	
	private void initInfoData() {
		m_enableButton = false;
		
		m_infoData.ID = string.Empty;
		m_infoData.Name = string.Empty;
		m_infoData.Level = string.Empty;
		m_infoData.FacebookID = string.Empty;
		
		m_infoData.IsEnableLike = false;
		m_infoData.IsEnableFishing = false;
		m_infoData.IsEnableHelp = false;
	}
	
	private void updateForm() {
		PanelEnableLike.active = m_infoData.IsEnableLike;
		PanelEnableFishing.active = m_infoData.IsEnableFishing;
		PanelEnableHelp.active = m_infoData.IsEnableHelp;
		
		LabelName.Text = m_infoData.Name;
		// An empty level shows no label instead of a bare "Lv. " prefix; a level of "12" shows
		// "Lv. 12".
		if(m_infoData.Level != string.Empty) {
			LabelLevel.Text = "Lv. " + m_infoData.Level;
		}
		else {
			LabelLevel.Text = string.Empty;
		}
	}
	
	#region Button Action
	
		/// <summary>
		/// Tap, release and release-off all count as a press, so releasing after sliding off the
		/// button still fires it.
		/// </summary>
		private bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt) {
			return (evt == POINTER_INFO.INPUT_EVENT.TAP || evt == POINTER_INFO.INPUT_EVENT.RELEASE || evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF);
		}
		
		private void delegateButtons(ref POINTER_INFO ptr) {
			IUIObject targetObj = ptr.targetObj;
			if(isButtonRelease(ptr.evt) && m_enableButton) {
				if(targetObj == Button) {
					tabButton();
				}
				else if(targetObj == ButtonVisit) {
					tabVisitButton();
				}
				else if(targetObj == ButtonDelete) {
					tabDeleteButton();
				}
			}
		}
		
		private void tabButton() {
			// Before this row's popup opens, the list is asked to close the popups of all rows.
			if(PopupMenu.State == UIBistateInteractivePanel.STATE.SHOWING) {
				PopupMenu.Hide();
			}
			else {
				UIFriendList.DisableAllItemPopup();
				PopupMenu.BringIn();
			}
		}
		
		private void tabVisitButton() {
			m_enableButton = false;
			PopupMenu.Hide();
			UIFriendList.VisitFriend(m_infoData.ID, m_infoData.Name);
		}
		
		private void tabDeleteButton() {
			GameObject popup;
			// The scene picks the warning prefab: "Level" loads Warning_FriendDelete and any other
			// scene loads the FriendDeleteFriend variant. Both must carry a Warning_FriendDelete
			// component.
			if(Application.loadedLevelName == "Level") {
				popup = Instantiate(Resources.Load("Main_UI/Prefab/Warning_FriendDelete")) as GameObject;
			}
			else {
				popup = Instantiate(Resources.Load("Main_UI/Prefab/Warning_FriendDeleteFriend")) as GameObject;
			}
			PopupMenu.Hide();
			Warning_FriendDelete popupWarning = popup.GetComponent<Warning_FriendDelete>();
			popupWarning.SetFriendInfo(m_infoData.ID, m_infoData.Name);
			
			UIFriendList.DisableAllItemPopup();
			UIFriendList.HidePanel();
		}
	
	#endregion
	
	
	public void ResetForm() {
		initInfoData();
		updateForm();
	}
	
	public void SetFriendInfo(FriendInfoData data) {
		// The form refreshes at once, but the buttons stay as they were, so EnableButtons is still
		// needed.
		m_infoData = data;
		updateForm();
	}
	
	public void SetPicture(Texture picture) {
		Picture.renderer.material.mainTexture = picture;
	}
	
	public void EnableButtons() {
		m_enableButton = true;
	}
	
	public void PopupDisable() {		
		if(PopupMenu.State == UIBistateInteractivePanel.STATE.SHOWING) {
			PopupMenu.Hide();
		}
	}
}
