/*
 * Fetches the player's friend list from a web service and shows it as pages of up to ten friend
 * cells at fixed positions. Awake forces a fullscreen 10:6 resolution. Start reads the base URL,
 * nickname and day id from the UID_Info component on the object named UID and requests friend.php.
 * WaitRoutine decodes the JSON reply into friendList and draws the first page. FriendRight and
 * FriendLeft page through the list using the shared flIndex cursor and the down flag, and each
 * page draw first destroys the objects tagged FriendMap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;

public class FriendManager : MonoBehaviour {
	
	public string nickname;
	
	
	/// <summary>
	/// Copied from UID_Info in Start and sent as the day_id query parameter.
	/// </summary>
	public string dayID;
	
	/// <summary>
	/// Friend entry currently being turned into a cell, reused by every page loop.
	/// </summary>
	private Hashtable fi;
	/// <summary>
	/// Decoded "my_friend" array; each element is read as a Hashtable whose id, name, picture and
	/// level values are strings.
	/// </summary>
	private ArrayList friendList;
	/// <summary>
	/// Number of friends; it stays 0 when no list arrives, so the page loops draw nothing.
	/// </summary>
	private int flCount;
	/// <summary>
	/// Paging cursor: 0 for the first draw, set to 11 afterwards, raised by ten per right page and
	/// lowered by ten per left page.
	/// </summary>
	private int flIndex;
	
	public SpriteText myNick;
	
	public GameObject friendCell;
	
	private int count;
	
	private UID_Info uidManager;
	
	
	public string dioUrl;
	
	private WebRequest request;
	private WebResponse response;
	private string json;
	private Hashtable data;
	
	/// <summary>
	/// Set by right paging and cleared by the first left paging after it.
	/// </summary>
	public bool down = true;
	
	/// <summary>
	/// Ten slot positions, one per cell on a page, chosen by the slot number 0 to 9.
	/// </summary>
	private Vector3 myFrPos01 = new Vector3(-3.043488f,6.505615f,378.8113f);
	private Vector3 myFrPos02 = new Vector3(-229.2037f,44.9397f,378.8113f);
	private Vector3 myFrPos03 = new Vector3(138.8769f,89.28668f,378.8113f);
	private Vector3 myFrPos04 = new Vector3(-3.039917f,177.9807f,378.8113f);
	private Vector3 myFrPos05 = new Vector3(-41.47571f,-135.4048f,378.8113f);
	private Vector3 myFrPos06 = new Vector3(-331.2231f,-60.01471f,378.8113f);
	private Vector3 myFrPos07 = new Vector3(336.9386f,40.50516f,378.8113f);
	private Vector3 myFrPos08 = new Vector3(-177.4189f,180.9373f,378.8113f);
	private Vector3 myFrPos09 = new Vector3(281.1411f,180.9373f,378.8113f);
	private Vector3 myFrPos10 = new Vector3(-338.8768f,162.6567f,378.8113f);
	
	void Awake()
	{
	    // Width is cut to a multiple of ten and height is six tenths of it, e.g. 1366 wide gives
	    // dynWidth 136, so 1360 by 816.
	    var width = Screen.width;
	    var height = Screen.height;
	
	    var dynWidth = width/10;
		height = dynWidth*6;
		width = dynWidth*10;
		
	    Screen.SetResolution(width, height, true);
	}
	
	
	void Start () {
		// UID정보 호출
		
		//FriendManager 스크립트의 루틴이 시작되는 부분입니다.
		
		GameObject Obj;
		// Needs an active object named UID carrying UID_Info, since Obj and uidManager are used
		// without null checks.
		Obj = GameObject.Find("UID");                     //A 라는 게임오브젝트 특정해서 선택
		uidManager = Obj.GetComponent("UID_Info") as UID_Info;
		
		
		dioUrl = uidManager.url;
		
		myNick.Text = uidManager.Nickname;
		
		dayID = uidManager.dayId;
		
		// The file name is appended directly, so dioUrl must already end with the path separator.
		string url = dioUrl + "friend.php?day_id=" + dayID;
		WWW www = new WWW(url);
		StartCoroutine(WaitRoutine(www));
		
	}
	
	
	IEnumerator WaitRoutine(WWW www)
	{
		// Yielding a WWW suspends the coroutine until the download finishes.
		yield return www;
		
		Hashtable responseData = new Hashtable();

        // On an error responseData stays an empty Hashtable, so the "my_friend" lookup returns
        // null and the existing cells are cleared.
        if (www.error != null)
        {
        }
        else
        {
            // A reply that is not a JSON object becomes null through the cast and skips the block
            // below.
            responseData = MiniJSON.jsonDecode(www.text) as Hashtable;
        }
        
        www.Dispose();
        
        if (responseData != null)
        {
			friendList = responseData["my_friend"] as ArrayList;
			if(friendList == null)
			{
				FriendDelete();
			}
			
			else 
			{ 
				flCount = friendList.Count;
			}
			// flIndex is 0 on the first load, so drawing starts with the first friend.
			FriendsList(flIndex);
		}
	}
	
	/// <summary>
	/// Handles a WebResponse instead of a WWW: the stream is read synchronously and decoded the
	/// same way as in WaitRoutine.
	/// </summary>
	IEnumerator StartFn(WebResponse webResponse)
	{
		yield return webResponse;
		using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
	    {
			json = reader.ReadToEnd();
			
			if (json != null)
            {
				data = MiniJSON.jsonDecode(json) as Hashtable;
				
				if (data != null)
            	{
					friendList = data["my_friend"] as ArrayList;
					if(friendList == null)
					{
						FriendDelete();
					}
					
					else 
					{ 
						flCount = friendList.Count;
					}
					
					string returnData = reader.ReadToEnd();
                    reader.Close();
                    response.Close();
			
					FriendsList(flIndex);
				}
			}
		}
	}
	
	/// <summary>
	/// The tagged objects are collected before any new cell is made, so only the previous page's
	/// cells are destroyed.
	/// </summary>
	void FriendDelete()
	{
		GameObject[] FriendMaps = GameObject.FindGameObjectsWithTag("FriendMap");
		for (int i = 0; i < FriendMaps.Length; i++)
	    Destroy(FriendMaps[i]);
	}
	
	/// <summary>
	/// With 25 friends: flIndex 11 draws entries 10 to 19 and becomes 21, then 20 to 24 and becomes
	/// 31, after which 25 &gt;= 31 fails and nothing happens.
	/// </summary>
	public void FriendRight()
	{
		if(flCount >= flIndex)
			FriendsListRight(flIndex);
	}
	
	public void FriendLeft()
	{
		FriendsListLeft(flIndex);
	}
	
	/// <summary>
	/// Slot cc counts 0 to 9 whether or not entry j exists, so cells keep their slot positions on a
	/// short page.
	/// </summary>
	public void FriendsList(int i)
	{		
		FriendDelete();
		
		int cc = 0;
		
		for (int j = i; j < i+10; j++)
		{
			if(flCount > j)
			{
				fi = friendList[j] as Hashtable;
			
			
				string fid = fi["id"] as string;
				string f_name = fi["name"] as string;
				string f_picture = fi["picture"] as string;
				string f_level = fi["level"] as string;
				
				Vector3 cellPos = new Vector3(-218.8659f,179.4589f,240.0f);
				if(cc == 0)
					cellPos = myFrPos01;
				if(cc == 1)
					cellPos = myFrPos02;
				if(cc == 2)
					cellPos = myFrPos03;
				if(cc == 3)
					cellPos = myFrPos04;
				if(cc == 4)
					cellPos = myFrPos05;
				if(cc == 5)
					cellPos = myFrPos06;
				if(cc == 6)
					cellPos = myFrPos07;
				if(cc == 7)
					cellPos = myFrPos08;
				if(cc == 8)
					cellPos = myFrPos09;
				if(cc == 9)
					cellPos = myFrPos10;
				
				GameObject newCell = Instantiate( friendCell, cellPos, Quaternion.identity ) as GameObject;
				
				SpriteText name_t = newCell.transform.FindChild("FriendID").GetComponent("SpriteText") as SpriteText;
				
				// A seven-letter name shows as its first five letters plus "..."; the paging draws
				// show full names.
				if(f_name.Length > 6)
				{
					name_t.Text = f_name.Substring(0,5) + "...";
				}
				else
				{
					name_t.Text = f_name;
				}
				
				GoFriend id_t = newCell.GetComponent("GoFriend") as GoFriend;
				id_t.fid = fid;
				id_t.fNickname = f_name;
				
				SpriteText lv_t = newCell.transform.FindChild("FriendLv").GetComponent("SpriteText") as SpriteText;
				lv_t.Text = "Lv "+f_level;
				
				FriendPic FriendPic = newCell.transform.FindChild("FriendMapPic").GetComponent("FriendPic") as FriendPic;
				FriendPic.picUrl = f_picture;
				
				UIButton FriendInfoDelete = newCell.transform.FindChild("FriendInfoDelete").GetComponent("UIButton") as UIButton;
				FriendInfoDelete.gameObject.active = false;
				
				Sprite FriendDel = newCell.transform.FindChild("Warning_FriendDel").GetComponent("Sprite") as Sprite;
				// The warning is moved to a fixed position before being deactivated together with
				// its children.
				FriendDel.gameObject.transform.position = new Vector3(0.5f,0.5f,230);
				FriendDel.gameObject.SetActiveRecursively(false);
				
				
				flIndex++;
			}
			cc++;
		}
		// Fixed at 11 however many cells were drawn, so the next right page computes page 1.
		flIndex = 11;
	}
	
	public void FriendsListRight(int i)
	{
		i = i-1;
		
		// Integer division rounds down to the page start, e.g. i of 14 gives by 1 and bx 10.
		int by = i/10;
		int bx = by*10;
		
		if(!down)
			down = true;
		
		FriendDelete();
		
		for (int j = bx; j < bx+10; j++)
		{
			if(flCount > j)
			{
				fi = friendList[j] as Hashtable;
			
				string fid = fi["id"] as string;
				string f_name = fi["name"] as string;
				string f_picture = fi["picture"] as string;
				string f_level = fi["level"] as string;
				
				Vector3 cellPos = new Vector3(-218.8659f,179.4589f,240.0f);
				
				// Because bx is a multiple of ten, j%10 is the slot on the page.
				if(j%10 == 0)
					cellPos = myFrPos01;
				if(j%10 == 1)
					cellPos = myFrPos02;
				if(j%10 == 2)
					cellPos = myFrPos03;
				if(j%10 == 3)
					cellPos = myFrPos04;
				if(j%10 == 4)
					cellPos = myFrPos05;
				if(j%10 == 5)
					cellPos = myFrPos06;
				if(j%10 == 6)
					cellPos = myFrPos07;
				if(j%10 == 7)
					cellPos = myFrPos08;
				if(j%10 == 8)
					cellPos = myFrPos09;
				if(j%10 == 9)
					cellPos = myFrPos10;
					
				GameObject newCell = Instantiate( friendCell, cellPos, Quaternion.identity ) as GameObject;
				
				
				SpriteText name_t = newCell.transform.FindChild("FriendID").GetComponent("SpriteText") as SpriteText;
				name_t.Text = f_name;
				
				GoFriend id_t = newCell.GetComponent("GoFriend") as GoFriend;
				id_t.fid = fid;
				id_t.fNickname = f_name;
				
				SpriteText lv_t = newCell.transform.FindChild("FriendLv").GetComponent("SpriteText") as SpriteText;
				lv_t.Text = "Lv "+f_level;
				
				FriendPic FriendPic = newCell.transform.FindChild("FriendMapPic").GetComponent("FriendPic") as FriendPic;
				FriendPic.picUrl = f_picture;
						
				UIButton FriendInfoDelete = newCell.transform.FindChild("FriendInfoDelete").GetComponent("UIButton") as UIButton;
				FriendInfoDelete.gameObject.active = false;
				
				Sprite FriendDel = newCell.transform.FindChild("Warning_FriendDel").GetComponent("Sprite") as Sprite;
				FriendDel.gameObject.transform.position = new Vector3(0.5f,0.5f,230);
				FriendDel.gameObject.SetActiveRecursively(false);				
			}
			
		}
		// The cursor advances only while it has not passed the end of the list.
		if(flIndex <= flCount)
			flIndex=flIndex+10;
	}
	
	/// <summary>
	/// With 25 friends after two right pages (flIndex 31): i becomes 19, entries 10 to 19 are drawn
	/// and flIndex becomes 21; the next call draws 0 to 9 and leaves 11; at 11 the method does
	/// nothing.
	/// </summary>
	public void FriendsListLeft(int i)
	{
		if(i > 11)
		{
			i = i-10;
			
			i = i-2;
			
			if(i<0)
				i = 0;
			
			int by = i/10;
			int bx = by*10;
			
			if(down)
			{
				i = i-10;
				down = false;
			}
			
			if(by >= 0)
			{
			FriendDelete();
			
			for (int j = bx; j < bx+10; j++)
			{
				// Entries past the end of the list are skipped, leaving their slots empty.
				if(flCount <= j)
					continue;
				
				fi = friendList[j] as Hashtable;
			
				string fid = fi["id"] as string;
				string f_name = fi["name"] as string;
				string f_picture = fi["picture"] as string;
				string f_level = fi["level"] as string;
				
				Vector3 cellPos = new Vector3(-218.8659f,179.4589f,240.0f);
				
				if(j%10 == 0)
					cellPos = myFrPos01;
				if(j%10 == 1)
					cellPos = myFrPos02;
				if(j%10 == 2)
					cellPos = myFrPos03;
				if(j%10 == 3)
					cellPos = myFrPos04;
				if(j%10 == 4)
					cellPos = myFrPos05;
				if(j%10 == 5)
					cellPos = myFrPos06;
				if(j%10 == 6)
					cellPos = myFrPos07;
				if(j%10 == 7)
					cellPos = myFrPos08;
				if(j%10 == 8)
					cellPos = myFrPos09;
				if(j%10 == 9)
					cellPos = myFrPos10;
				
				GameObject newCell = Instantiate( friendCell, cellPos, Quaternion.identity ) as GameObject;
				
				
				
				
				SpriteText name_t = newCell.transform.FindChild("FriendID").GetComponent("SpriteText") as SpriteText;
				name_t.Text = f_name;
				
				GoFriend id_t = newCell.GetComponent("GoFriend") as GoFriend;
				id_t.fid = fid;
				id_t.fNickname = f_name;
				
				SpriteText lv_t = newCell.transform.FindChild("FriendLv").GetComponent("SpriteText") as SpriteText;
				lv_t.Text = "Lv "+f_level;
				
				FriendPic FriendPic = newCell.transform.FindChild("FriendMapPic").GetComponent("FriendPic") as FriendPic;
				FriendPic.picUrl = f_picture;
				
				UIButton FriendInfoDelete = newCell.transform.FindChild("FriendInfoDelete").GetComponent("UIButton") as UIButton;
				FriendInfoDelete.gameObject.active = false;

				Sprite FriendDel = newCell.transform.FindChild("Warning_FriendDel").GetComponent("Sprite") as Sprite;
				FriendDel.gameObject.transform.position = new Vector3(0.5f,0.5f,230);
				FriendDel.gameObject.SetActiveRecursively(false);
			
				
			}
			}
			
			// Drops the cursor one page; at 1 or below it returns to 11, the value after the first
			// page.
			flIndex = flIndex-10;
			count = flIndex;
			if(flIndex <= 1)
				flIndex = 11;
		}
	}
}
