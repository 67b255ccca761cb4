/*
 * Shows pending friend requests in a panel. SetFriendList stores a list supplied from outside.
 * ClickButton hides the left menu and any ship info, then creates or reactivates the request panel
 * from the FR prefab. It then builds up to four cells starting at flIndex, each with a name, a
 * picture URL, and confirm and reject buttons keyed by the friend id. CellFriendDelete destroys
 * every object tagged FriendRequest.
 */
using UnityEngine;
using System.Collections;

public class ButtonFriendRequest : MonoBehaviour 
{
	//Friend Request Panel Prefab
	public GameObject FR;
	
	public GameObject FriendRequest;
	PlayerManager 	playerManager;
	public GameObject UILeftSide = null;
	private UIBistateInteractivePanel	m_leftSidePanel = null;
	
	//Friend Request Cell Prefab
	public GameObject friendCell;
	
	public string friendID;

	ArrayList friendList;
	Hashtable fi;
	int flCount;
	int flIndex;

	public string uid;
	UID_Info uidManager;
	

	// Use this for initialization
	void Start () {
		GameObject playerManager1 = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerManager1.GetComponent<PlayerManager>();

		m_leftSidePanel	= UILeftSide.GetComponent<UIBistateInteractivePanel>();

		GameObject uidInfo = GameObject.Find("UID");
		uidManager = uidInfo.GetComponent<UID_Info>();
		uid = uidManager.Uid;
	}

	public void ClickButton()
	{
		if (m_leftSidePanel.State == UIBistateInteractivePanel.STATE.SHOWING)
		{
			m_leftSidePanel.Hide();
		}
		
		// The panel is created once and reused on later clicks.
		if(!FriendRequest) {
			FriendRequest = Instantiate(FR) as GameObject;
		}
		
		FriendRequest.SetActiveRecursively(true);
		
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			GameObject si = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter shis = si.GetComponent<ShipInfoSetter>();
			shis.HideMe();
		}
		
		
		FriendRequestList(flIndex);
	}

	public void SetFriendList(ArrayList friends)
	{
		// A null list becomes an empty list with a count of 0, so FriendRequestList draws no
		// cells.
		if(friends == null)
		{
			friendList = new ArrayList();
			flCount = 0;
		}
		else
		{
			friendList = friends;
			flCount = friendList.Count;
		}
	}

	public void FriendList()
	{
		if(flIndex>0)
		{
			FriendRequestList(flIndex);
		}
	}

	public void FriendRequestList(int i)
	{
		Vector3 fri = new Vector3(-562.8314f,-9.537355f,-40.01594f);		
		// Covers a window of four entries from i. Indexes at or past flCount are skipped, so with
		// flCount 6 and i 4, only entries 4 and 5 get cells.
		for(int j=i; j<i+4; j++) 
		{
			if(flCount>j) 
			{
				fi = friendList[j] as Hashtable;
				string frId = fi["friend_id"] as string;
				string frName = fi["nick_name"] as string;
				string frPic = fi["picture"] as string;
				
				GameObject frCell = Instantiate(friendCell, fri, Quaternion.identity) as GameObject;
				
				
				// Each lookup expects a child of this name, carrying the named component, on the
				// cell prefab.
				SpriteText fName = frCell.transform.FindChild("FRName").GetComponent("SpriteText") as SpriteText;
				fName.Text = frName;
				
				FriendPic fpic = frCell.transform.FindChild("FriendPic").GetComponent("FriendPic") as FriendPic;
				fpic.picUrl = frPic;
				
				FriendRequestConfirm fconf = frCell.transform.FindChild("FRCellConfirm").GetComponent("FriendRequestConfirm") as FriendRequestConfirm;
				fconf.fid = frId;
				
				FriendRequestCancel fcanc = frCell.transform.FindChild("FRCellReject").GetComponent("FriendRequestCancel") as FriendRequestCancel;
				fcanc.fid = frId;
				
				Sprite frWC = frCell.transform.FindChild("Warning_FriendAccept").GetComponent("Sprite") as Sprite;
				Vector3 frWCP = frWC.transform.position;
				frWCP.y = -61.10199f;
				frWC.transform.position = frWCP;
				// Both warning sprites are moved to the same height and start hidden.
				frWC.gameObject.SetActiveRecursively(false);
				
				Sprite frWB = frCell.transform.FindChild("Warning_FriendReject").GetComponent("Sprite") as Sprite;
				Vector3 frWBP = frWB.transform.position;
				frWBP.y = -61.10199f;
				frWB.transform.position = frWBP;
				frWB.gameObject.SetActiveRecursively(false);
				
				// Each cell is placed 45 units lower on y than the one before it.
				fri.y = fri.y - 45;
				flIndex = flIndex + 1;
			}
		}
		
		// flIndex counts the cells drawn in this call but is reset here, so the next ClickButton
		// starts again at entry 0.
		flIndex = 0;
	}
	
	public void CellFriendDelete()
	{
		GameObject[] cells = GameObject.FindGameObjectsWithTag("FriendRequest");
		
		for(int i = 0; i < cells.Length; i++)
		{
			Destroy(cells[i]);
		}
	}
}
