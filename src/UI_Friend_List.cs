/*
 * Shows the friend list one page at a time. SetFriendListInfoData turns hashtable rows into
 * FriendInfoData, counts the pages and shows page one through applyCurrentFriends.
 * applyCurrentFriends fills the fixed row of FriendListItem slots and then starts a chain of
 * picture downloads, one slot after another. Update shows or hides the arrow buttons every frame
 * from m_currentPage and m_maxPage, and arrow taps stop any pending downloads before changing
 * page. VisitFriend keeps the shared UID, QuestManager and PlayerManagerC objects alive across the
 * scene load, stores the chosen friend on UID_Info and then loads LevelFriend.
 */
using UnityEngine;
using System.Collections;

public class UI_Friend_List : MonoBehaviour {

	public UIButton ButtonAddFriend;
	public UIButton ButtonLeftArrow;
	public UIButton ButtonRightArrow;

	/// <summary>
	/// One slot per entry shown on a page; its length is the page size used in every index and
	/// page-count calculation.
	/// </summary>
	public FriendListItem[] FriendItemList;

	public SpriteText LabelCurrentPage;
	public SpriteText LabelMaxPage;

	public GameObject FriendSearchInput;

	/// <summary>
	/// Placeholder shown while a slot waits for its download, and kept when a friend has no usable
	/// picture.
	/// </summary>
	public Texture BlinkPicture; 
	public GameObject LoadingIcon;
	public GameObject LoadingPanel;


	/// <summary>
	/// FriendInfoData entries in the order the rows arrived; null until SetFriendListInfoData runs.
	/// </summary>
	private ArrayList m_friendListInfo;

	/// <summary>
	/// 1-based page number; 0 means no list has been set yet, and Update then hides both arrows.
	/// </summary>
	private int m_currentPage;
	private int m_maxPage;
	/// <summary>
	/// While false, delegateButtons ignores every tap; it is cleared during page filling and from
	/// the start of a visit.
	/// </summary>
	private bool m_enableButton;

	/// <summary>
	/// Kept as fields so tabAddFriendButton can destroy any loading objects that still exist.
	/// </summary>
	private GameObject m_loadingIcon;
	private GameObject m_loadingPanel;
	private UID_Info m_uid_Info;
	private WWW m_pictureRequest;

	//===================================================
	//
	//  Unity Event Functions
	//
	//===================================================
	// Use this for initialization
	void Start () {
		// Needs an object named UID carrying UID_Info; VisitFriend writes the chosen friend into
		// it.
		m_uid_Info = GameObject.Find("UID").GetComponent<UID_Info>();
		ButtonAddFriend.AddInputDelegate(delegateButtons);
		ButtonLeftArrow.AddInputDelegate(delegateButtons);
		ButtonRightArrow.AddInputDelegate(delegateButtons);

		LabelCurrentPage.Text = string.Empty;
		LabelMaxPage.Text = string.Empty;

		m_currentPage = m_maxPage = 0;
		m_enableButton = true;

		// Adding friends is not offered while LevelFriend is the loaded scene.
		if (Application.loadedLevelName == "LevelFriend")
		{
			ButtonAddFriend.Hide(true);
		}
	}
	
	// Update is called once per frame
	void Update () {		
		// Page 0 hides both arrows. Page 1 hides left and shows right only if more pages follow,
		// so a single page hides both. The last page shows only left, and a middle page shows
		// both. Each Hide call is guarded so it runs only when the state changes.
		if (m_currentPage == 0)
		{
			if (!ButtonLeftArrow.IsHidden())
			{
				ButtonLeftArrow.Hide(true);
			}

			if (!ButtonRightArrow.IsHidden())
			{
				ButtonRightArrow.Hide(true);
			}
		}
		else if (m_currentPage == 1)
		{
			if (m_maxPage == m_currentPage)
			{
				if (!ButtonRightArrow.IsHidden())
				{
					ButtonRightArrow.Hide(true);
				}
			}
			else
			{
				if (ButtonRightArrow.IsHidden())
				{
					ButtonRightArrow.Hide(false);
				}
			}

			if (!ButtonLeftArrow.IsHidden())
			{
				ButtonLeftArrow.Hide(true);
			}
		}
		else if (m_currentPage == m_maxPage)
		{
			if (ButtonLeftArrow.IsHidden())
			{
				ButtonLeftArrow.Hide(false);
			}
			
			if (!ButtonRightArrow.IsHidden())
			{
				ButtonRightArrow.Hide(true);
			}
		}
		else
		{
			if (ButtonLeftArrow.IsHidden())
			{
				ButtonLeftArrow.Hide(false);
			}
			
			if (ButtonRightArrow.IsHidden())
			{
				ButtonRightArrow.Hide(false);
			}	
		}
	}

	//===================================================
	//
	//  Controller Function
	//
	//===================================================
	void applyCurrentFriends()
	{
		m_enableButton = false;
		m_loadingIcon = Instantiate(LoadingIcon) as GameObject;
		m_loadingPanel = Instantiate(LoadingPanel) as GameObject;

		LabelCurrentPage.Text = m_currentPage.ToString();

		// Disable all item popup
		DisableAllItemPopup();

		// Reset current item row
		for (int i = 0; i < FriendItemList.Length; i++)
		{
			FriendItemList[i].ResetForm();
			FriendItemList[i].SetPicture(BlinkPicture);
		}

		// Confirm last row	
		int currentColumn = FriendItemList.Length;
		// Only the last page can be partial. With 23 friends and 5 slots, page 5 fills 23 % 5 = 3
		// slots and the other two stay reset; an even split uses every slot.
		if (m_currentPage == m_maxPage && m_friendListInfo.Count % (float)FriendItemList.Length != 0)
		{
			currentColumn = m_friendListInfo.Count % FriendItemList.Length;
		}

		for (int i = 0; i < currentColumn; i++)
		{
			// Slot i maps to list position slots*(page-1)+i, so slot 2 on page 3 with 5 slots
			// reads index 12.
			int index = FriendItemList.Length * (m_currentPage - 1) + i;
			FriendInfoData friendInfo = (FriendInfoData)m_friendListInfo[index];
			FriendItemList[i].SetFriendInfo(friendInfo);
		}

		// Destroy loadimg icon
		Destroy(m_loadingIcon);
		Destroy(m_loadingPanel);

		// After loading, enable all buttons
		for (int i = 0; i < currentColumn; i++)
		{
			FriendItemList[i].EnableButtons();
		}

		m_enableButton = true;

		// Pictures load one at a time from slot 0. Buttons are already enabled here, so paging can
		// interrupt the chain.
		getFacebookPicture(0, currentColumn);
	}
			
	void applyPictureByIndex(int index, Texture picture)
	{
		FriendItemList[index].SetPicture(picture);
	}

	private void stopPictureChain()
	{
		StopAllCoroutines();
		if (m_pictureRequest != null)
		{
			m_pictureRequest.Dispose();
			m_pictureRequest = null;
		}
	}
	
	/// <summary>
	/// One step of the picture chain. It moves on to index+1 at once when there is no Facebook ID,
	/// or after the download coroutine finishes, and it stops at maxIndex.
	/// </summary>
	void getFacebookPicture(int index, int maxIndex)
	{
		if (index >= maxIndex)
		{
			return;
		}

		// Uses m_currentPage at call time, so the chain must be stopped before the page changes.
		FriendInfoData friendInfo = (FriendInfoData)m_friendListInfo[FriendItemList.Length * (m_currentPage - 1) + index];

		string facebookID = friendInfo.FacebookID;

		if (facebookID != null && facebookID != string.Empty)
		{
			string url = "https://graph.facebook.com/" + facebookID + "/picture";
			WWW www = new WWW(url);
			m_pictureRequest = www;

			StartCoroutine(waitRoutineGetFacebookPicture(www, index, maxIndex));
		}
		else
		{
			applyPictureByIndex(index, BlinkPicture);			
			getFacebookPicture(index + 1, maxIndex);
		}
	}

	/// <summary>
	/// Waits for the request, applies its texture or the placeholder, continues with the next slot
	/// and then disposes of this request.
	/// </summary>
	IEnumerator waitRoutineGetFacebookPicture(WWW www, int index, int maxIndex)
	{
		yield return www;
		
		if (www.error == null)
		{
			if (www.text.Length > 3)
			{
				// A body starting with GIF gets the placeholder instead of its texture; a body of
				// three characters or fewer is applied as a texture directly.
				if (www.text.Substring(0,3) != "GIF")
				{
					applyPictureByIndex(index, www.texture);
				}
				else
				{
					applyPictureByIndex(index, BlinkPicture);
				}
			}
			else
			{
				applyPictureByIndex(index, www.texture);
			}
		}
		else
		{
			applyPictureByIndex(index, BlinkPicture);
		}

		// The chain also continues after an error, so one failed picture does not stop the rest.
		getFacebookPicture(index + 1, maxIndex);
		
		if (m_pictureRequest == www)
		{
			m_pictureRequest = null;
		}
		www.Dispose();
	}

	//===================================================
	//
	//  Delegate Functions
	//
	//===================================================
	
	bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt)
	{
		// A press counts once the pointer is lifted, whether it is still over the button or not.
		return evt == POINTER_INFO.INPUT_EVENT.TAP ||
			          evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
			          evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
	}
	
	void delegateButtons( ref POINTER_INFO ptr ) {
		POINTER_INFO.INPUT_EVENT evt = ptr.evt;
		IUIObject obj = ptr.targetObj;		
		
		if (isButtonRelease(ptr.evt) && m_enableButton)
		{
			if (obj == ButtonAddFriend)
			{
				tabAddFriendButton();
			}
			else if (obj == ButtonLeftArrow)
			{
				tabLeftArrowButton();
			}
			else if (obj == ButtonRightArrow)
			{
				tabRightArrowButton();
			}
		}
	}


	//===================================================
	//
	//  Tab Action Functions
	//
	//===================================================
	void tabAddFriendButton()
	{
		if (m_loadingIcon != null)
		{
			Destroy(m_loadingIcon);
		}
		
		if (m_loadingPanel != null)
		{
			Destroy(m_loadingPanel);
		}

		ShowAddFriendsPopup();
	}
	
	void tabLeftArrowButton()
	{
		// Keeps the page from going below 1.
		if (m_currentPage != 1)
		{
			// Ends the old page's picture chain, so its downloads cannot write into slots the new
			// page reuses.
			stopPictureChain();

			m_currentPage--;
			applyCurrentFriends();
		}
	}
	
	void tabRightArrowButton()
	{
		if (m_currentPage != m_maxPage)
		{
			stopPictureChain();
			
			m_currentPage++;
			applyCurrentFriends();
		}
	}

	/// <summary>
	/// Each row must be a Hashtable with the keys id, name, picture, level, is_like, is_fishing and
	/// is_help. The picture value is kept as the Facebook ID, and each flag is true only for the
	/// exact string Y.
	/// </summary>
	public void SetFriendListInfoData(ArrayList dataList)
	{
		stopPictureChain();
		m_friendListInfo = new ArrayList();
		
		for (int i = 0; i < dataList.Count; i++)
		{
			Hashtable friendInfo = dataList[i] as Hashtable;
			
			FriendInfoData newData;
			newData = new FriendInfoData();
			
			newData.ID = friendInfo["id"] as string;
			newData.Name = friendInfo["name"] as string;
			newData.FacebookID = friendInfo["picture"] as string;
			newData.Level = friendInfo["level"] as string;
			newData.IsEnableLike = friendInfo["is_like"] as string == "Y" ? true : false;
			newData.IsEnableFishing = friendInfo["is_fishing"] as string == "Y" ? true : false;
			newData.IsEnableHelp = friendInfo["is_help"] as string == "Y" ? true : false;
			
			m_friendListInfo.Add(newData);
		}
		
		// The page count rounds up: 11 friends with 5 slots gives ceil(2.2) = 3 pages.
		m_maxPage = (int)Mathf.Ceil(m_friendListInfo.Count / (float)FriendItemList.Length);
		
		// A newly received list always starts on the first page.
		m_currentPage = 1;

		LabelMaxPage.Text = m_maxPage.ToString();
		
		applyCurrentFriends();
	}

	public void DisableAllItemPopup()
	{
		for (int i = 0; i < FriendItemList.Length; i++)
		{
			FriendItemList[i].PopupDisable();
		}
	}
	
	public void ShowAddFriendsPopup()
	{
		HidePanel();
		
		GameObject go = Instantiate(FriendSearchInput) as GameObject;
		// The prefab must have a child named ButtonFriendSearch that carries SearchFriends.
		SearchFriends invoker = go.transform.FindChild("ButtonFriendSearch").gameObject.GetComponent<SearchFriends>();

		invoker.SearchFriend();
	}

	public void HidePanel()
	{
		UIBistateInteractivePanel panel = gameObject.GetComponent<UIBistateInteractivePanel>();
		panel.Hide();
	}

	/// <summary>
	/// Outside LevelFriend, the shared objects get a 00 suffix on their tags and are kept across
	/// the load, and PlayerManagerC is initialised first through StartInit. UID and PlayerManagerC
	/// are kept in every case.
	/// </summary>
	public void VisitFriend(string friendID, string friendName)
	{
		DisableAllItemPopup();
		HidePanel();

		m_loadingIcon = Instantiate(LoadingIcon) as GameObject;
		m_loadingPanel = Instantiate(LoadingPanel) as GameObject;

		m_enableButton = false;
		DontDestroyOnLoad(GameObject.Find("UID"));

		if (Application.loadedLevelName != "LevelFriend")
		{
			DontDestroyOnLoad(GameObject.Find("QuestManager"));
		}

		if (Application.loadedLevelName != "LevelFriend")
		{
			UID_Info uid_Info = (UID_Info)GameObject.Find("UID").GetComponent("UID_Info");
			uid_Info.gameObject.tag = "UID00";
			DontDestroyOnLoad(GameObject.Find("UID"));
			
			QuestManager questManager = (QuestManager)GameObject.Find("QuestManager").GetComponent("QuestManager");
			questManager.gameObject.tag = "QuestManager00";
			DontDestroyOnLoad(GameObject.Find("QuestManager"));
			
			PlayerManagerC pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
			pmc.StartInit();
			pmc.gameObject.tag = "PlayerManagerC00";
			DontDestroyOnLoad(GameObject.Find("PlayerManagerC"));
		}

		DontDestroyOnLoad(GameObject.Find("PlayerManagerC"));
		
		// The friend's ID and name reach the next scene on UID_Info, which was marked to survive
		// the load.
		m_uid_Info.fid = friendID;
		m_uid_Info.fNickname = friendName;

		StartCoroutine(waitRoutineVisitFriend());
	}

	IEnumerator waitRoutineVisitFriend()
	{
        // The load starts only after the current frame has finished.
        yield return new WaitForEndOfFrame();
		Application.LoadLevelAsync("LevelFriend");
	}
}
