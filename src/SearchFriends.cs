/*
 * Searches friends over HTTP and shows the results. SearchFriend clears old results, clones the
 * scroll list prefab and builds a search_friend.php query from the typed keyword and stored day
 * id. It then starts StartSearch, which polls the asynchronous request each frame and decodes the
 * JSON with MiniJSON. An ORA-prefixed body or a missing friend array shows noFriendText instead.
 * friendList, flCount and flIndex are shared: FriendsList fills the cloned list, while
 * FriendsListDown and FriendsListUp page through friendList three cells at a time.
 */
using UnityEngine;
using System.Collections;
using System.Net;
using System.IO;

public class SearchFriends : MonoBehaviour {
  private SearchFriends searchFriends;
	public SpriteText sFriendID;
	public string friendID;
	
	private ArrayList friendList;
	private Hashtable fi;
	/// <summary>
	/// flCount is the friend count of the last result; flIndex is the paging cursor into
	/// friendList.
	/// </summary>
	private int flCount;
	private int flIndex;

	public SpriteText friendCellText;
	
	public GameObject friendCell;
	public GameObject friendCellPic;
	
	public string urlP;
	private WWW www;
	public GUITexture guitexture;
  private UID_Info uidManager;

	public UIListItemContainer uiLC;
	public UIScrollList uiScrollList;

	private UIListItemContainer ulic;
	public UIScrollList uisc;

	public GameObject uiButton;
	public GameObject noFriendText;

	/// <summary>
	/// Records the last paging direction; FriendsListUp steps flIndex back once when the previous
	/// move was down.
	/// </summary>
	public bool down = true;

  // Use this for initialization
  void Start () {
        noFriendText.active = false;
  }
	
  public void SearchFriend(){
	noFriendText.active = false;
	FriendDelete();
	// Items go into the clone uisc; FriendDelete removes an earlier clone by its "(Clone)" name.
	uisc = (UIScrollList)Instantiate (uiScrollList);
	
    GameObject gm = GameObject.Find ("UID");
    uidManager = gm.GetComponent<UID_Info>();
	friendID = sFriendID.Text;
	// The keyword is URL-escaped and dayId is appended as is; an object named UID carrying
	// UID_Info must exist.
	string url = uidManager.url + "search_friend.php?keyword="+WWW.EscapeURL(friendID)+"&day_id="+uidManager.dayId ;
	WebRequest req = WebRequest.Create (url);
	StartCoroutine (StartSearch (req));
  }

  private IEnumerator StartSearch(WebRequest webRequest)
  {
    System.IAsyncResult asyncResult = webRequest.BeginGetResponse(null, null);
    // Yielding once per frame until IsCompleted avoids blocking the main thread on the response.
    while (!asyncResult.IsCompleted)
      yield return null;

    WebResponse response = webRequest.EndGetResponse(asyncResult);
	
	using (StreamReader reader = new StreamReader(response.GetResponseStream()))
    {
		string json = reader.ReadToEnd();
		
		// A body starting with ORA counts as no result: old cell pictures are removed and the
		// no-friend text is shown.
		if(json.StartsWith("ORA")){
			CellPicDelete();
			noFriendText.active = true;
		}
		else{
		Hashtable data = MiniJSON.jsonDecode(json) as Hashtable;
  		friendList = data != null ? data["friend"] as ArrayList : null;
  		
   		string returnData = reader.ReadToEnd();
      	reader.Close();
      	response.Close();
		
		if(data != null){
			friendList = data["friend"] as ArrayList;
			if(friendList == null){
				CellPicDelete();
				noFriendText.active = true;
			}
			else
				flCount = friendList.Count;
			// flIndex starts at the number of top-level JSON keys, not friends; a body holding
			// only a friend key gives 1.
			flIndex = data.Count;
			FriendsList(20);
		}
		}
    }
	}

  /// <summary>
  /// Handles a WWW result the same way as StartSearch, but adds at most 10 items. On a request
  /// error, data stays an empty Hashtable, so the friend lookup yields null and the no-friend text
  /// appears.
  /// </summary>
  private IEnumerator WaitRoutine(WWW www) {
	    yield return www;
	    Hashtable data = new Hashtable();


	    if(www.error != null) {
	    } else {
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
	    }
		www.Dispose();

		if(data != null){
			friendList = data["friend"] as ArrayList;
			if(friendList == null){
				CellPicDelete();
				noFriendText.active = true;
			}
			else
				flCount = friendList.Count;
			flIndex = data.Count;
			FriendsList(10);
		}
  }

  public void FriendDelete(){
		if (GameObject.Find ("ScrollFriend(Clone)")) {
			Destroy(GameObject.Find("ScrollFriend(Clone)"));
		}
		
		for (int i=0; i<=flCount; i++) {
			uiScrollList.RemoveItem(i, true);		
		}
  }
  
  public void FriendListUp(){
  	FriendsListUp(flIndex);
  }
  
  public void FriendListDown(){
  	FriendsListDown(flIndex);
  }
  
  /// <summary>
  /// For each index j below both i and flCount, it clones the container prefab and parents a name
  /// SpriteText under it. It copies the id, nickname and picture URL into FriendCell and FriendPic,
  /// passes the container to uisc.CreateItem at position j, then destroys the temporary container.
  /// </summary>
  public void FriendsList(int i){

		Vector3 pos = new Vector3 (-155f, 0, -10f);
		Vector3 picPos = new Vector3(171.3013f, -18.95208f, 4.968048f);
		
  	if(friendList != null){
  		for(int j=0; j<flCount; j++){
  			if(i>j){
				fi = friendList[j] as Hashtable;
			
	  			string dayId = fi["day_id"] as string;
	  			string nickName = fi["nick_name"] as string;
	  			string picture = fi["picture"] as string;

				ulic = Instantiate (uiLC) as UIListItemContainer;
				
				SpriteText clone = Instantiate (friendCellText, pos, Quaternion.identity) as SpriteText;
				clone.Text = nickName;
				
				clone.gameObject.transform.parent = ulic.transform;

				FriendCell fCell = clone.GetComponent("FriendCell") as FriendCell;
				fCell.id = dayId;
				fCell.name = nickName;
				fCell.picture = picture;
				
				FriendPic fp = (FriendPic)fCell.transform.FindChild("FriendPic").GetComponent("FriendPic");
				fp.picUrl = picture;				

				uisc.CreateItem(ulic.gameObject, j);		
				Destroy(ulic.gameObject);
  			}
  		}
  	}
  }

  public void FriendsListDown(int i){
	
	if(down == false){
		down = true;
	}
  	if(i < 0)
  		i=0;
	// Draws only while flCount exceeds flIndex. For example, with 10 friends and flIndex 4, cells
	// 4, 5 and 6 are drawn and flIndex ends at 7; paging stops early when flIndex reaches flCount.
	if(flCount > flIndex){
		CellPicDelete();
		Vector3 pos = new Vector3 (-174.8245f, 44.99872f, 324.3655f);
		Vector3 picPos = new Vector3(-224.4215f, 26.45252f, 324.3655f);

  		for(int j = i; j< i+3; j++){
  			if(flCount > flIndex){
				fi = friendList[j] as Hashtable;
	  			
	  			string dayId = fi["day_id"] as string;
	  			string nickName = fi["nick_name"] as string;
	  			string picture = fi["picture"] as string;

				SpriteText clone = Instantiate (friendCellText, pos, Quaternion.identity) as SpriteText;
				clone.Text = nickName;
				
				FriendCell fCell = clone.GetComponent("FriendCell") as FriendCell;
				fCell.id = dayId;
				fCell.name = nickName;
				fCell.picture = picture;
				
				FriendPic fp = (FriendPic)fCell.transform.FindChild("FriendPic").GetComponent("FriendPic");
				StartCoroutine(fp.getImg(picture));
				
				Sprite warning = (Sprite)fCell.transform.FindChild("Warning_FriendAdd").GetComponent("Sprite");
				warning.gameObject.transform.position = new Vector3(0.5f, 0.5f, 313.9214f);
				warning.gameObject.SetActiveRecursively(false);

				pos.y -= 86;
				flIndex++;
  			}
  		}
  	}
  }
  
  public void FriendsListUp(int i){
	// After paging down, flIndex points one past the last drawn cell, so switching direction steps
	// it back once.
	if(down == true){
		flIndex--;
		down = false;
	}
  	if(flCount > flIndex){
	if(flIndex>0){
		CellPicDelete();
		Vector3 pos = new Vector3 (-174.8245f, 44.99872f, 324.3655f);
		
		int j=0;
		j = i;
	
	
  		// j runs from i down through i-2, skipping indices outside 0 to flCount-1, and flIndex
  		// falls by one per drawn cell. With i 6, cells 6, 5 and 4 are drawn from top to bottom, 86
  		// units apart.
  		for( ;j>i-3; j--){

  			if(flCount > flIndex && j>= 0 && flCount > j){
	  			fi = friendList[j] as Hashtable;
	  			string dayId = fi["day_id"] as string;
	  			string nickName = fi["nick_name"] as string;
	  			string picture = fi["picture"] as string;

				SpriteText clone = Instantiate (friendCellText, pos, Quaternion.identity) as SpriteText;
				clone.Text = nickName;

				FriendCell fCell = clone.GetComponent("FriendCell") as FriendCell;
				fCell.id = dayId;
				fCell.name = nickName;
				fCell.picture = picture;
				
	  			FriendPic fp = (FriendPic)fCell.transform.FindChild("FriendPic").GetComponent("FriendPic");
				StartCoroutine(fp.getImg(picture));				

				Sprite warning = (Sprite)fCell.transform.FindChild("Warning_FriendAdd").GetComponent("Sprite");
				warning.gameObject.transform.position = new Vector3(0.5f, 0.5f, 313.9214f);
				warning.gameObject.SetActiveRecursively(false);

  				pos.y -= 86;
  				flIndex--;
  			}
  		}
  	}
  	}
  	if(flIndex<0)
  		flIndex = 0;
  }
  
  /// <summary>
  /// Destroys every object tagged cellPic; both paging methods call this before drawing new cells.
  /// </summary>
  public void CellPicDelete(){
  	GameObject[] cellPic = GameObject.FindGameObjectsWithTag("cellPic");
  	
  	for(int i=0; i<cellPic.Length;i++){
  		Destroy(cellPic[i]);
  	}
  	
  }
  
 }
