/*
 * Registers a sea tile with the game server and later removes it, while keeping a status icon
 * above the tile. Start places the icon and, for a tile not yet complete, builds a create action
 * and a start action. AddAction2 posts the first as JSON to map.php, and only after the server
 * answers "1" does its coroutine post the second through AddAction. AddAction3 puts one more post
 * in front of that chain. Every post whose command is create draws a map_id from
 * playerManager.mapSeq. ControllerRemove sends a delete action through AddActionDes.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Collections.Generic;

public class SeaRefreshController : MonoBehaviour {
	
	public string id;			// ID
	public long map_ID;			// ID
	public long system_id;		// ID
	public string item_id;     // 아이디 앞부분
	/// <summary>
	/// Duration in seconds, sent as end_time in the start action; the refreshing state also uses it
	/// for its ticker, gauge and timer.
	/// </summary>
	public float time;			// 시간
	public GameObject situationIconPrefab;
	public GameObject gagebarPrefab;
	public GameObject timerPrefab;
	public GameObject expIconPrefab;
	/// <summary>
	/// Starting value of the gauge, used by the refreshing state only when isComplete is true;
	/// otherwise the gauge starts at 0.
	/// </summary>
	public float startTime;
	/// <summary>
	/// Sent to the server as item_rotate in the create action.
	/// </summary>
	public int rotate = 1;
	
	[HideInInspector]
	public GameObject situationIcon;
	/// <summary>
	/// When false at Start, the tile registers itself with the server; the refreshing state sets it
	/// back to false once its timer ends.
	/// </summary>
	public bool isComplete;
	private PlayerManager playerManager;

	
	// 도와줬을때 다른 맵에 말풍선 만들때 사용할 스트링
	public string friendYN;
	public string friendPicture;
	public string friendID;
	public GameObject helpFriend;
    public GameObject fishIconPrefab;
    public Hashtable action0;
    public int cash;
    public int fish;
    public long exp;
    
    public AudioSource touchSound;

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "Level") {
			// playerManager is looked up only in the Level scene; the server methods below read
			// mapSeq, system_Id, dioUrl and dayId from it.
			playerManager = (PlayerManager)GameObject.FindWithTag("PlayerManager").GetComponent("PlayerManager");
		}
		// 상황 아이콘을 생성
		situationIcon = Instantiate(situationIconPrefab) as GameObject;
		
		// 타일의 위치에서 상황 아이콘의 위치 잡기
		Vector3 iconPosition = transform.position;
		// Offsets the icon from the tile's pivot by 25 up and 100 along x and z. It is then scaled
		// to 1.6 and parented so it moves with the tile.
		iconPosition.y += 25;
		iconPosition.x += 100;
		iconPosition.z += 100;
		situationIcon.transform.position = iconPosition;
		situationIcon.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
		situationIcon.transform.parent = transform;

		if(isComplete == false) {
            createRefreshTile();
        }

        //터치 사운드
        touchSound = gameObject.GetComponent<AudioSource>();
       
    }
	
	// Update is called once per frame
	void Update () {
	 
	}
	
	// 배가 지나갈때 없에주기
	// 배 콜라이더에서 호출..
	void OnTriggerEnter(Collider collider) {
		// Uses Contains rather than equality, so any tag that includes ShipCollider hides the
		// icon.
		if (collider.gameObject.tag.Contains("ShipCollider")) {

			HideIcon();	
		}
	}
	
	/// <summary>
	/// Hides again on every physics step while a ship stays inside, so the icon stays hidden even
	/// if ShowIcon runs during the overlap.
	/// </summary>
	void OnTriggerStay(Collider collider) {
		if (collider.gameObject.tag.Contains("ShipCollider")) {
			HideIcon();	
		}
	}
	// 상황 아이콘 끄기
	public void HideIcon() {

		situationIcon.active = false;
	}
	
	// 상황 아이콘 보이기
	public void ShowIcon() {

		situationIcon.active = true;
	}
	
	// mapmanager ID 요청
	private void createRefreshTile()
	{
		string typeString = transform.name;
		// Instantiated tiles carry a (Clone) suffix. Stripping it leaves the prefab name, which is
		// sent as both item_id and item_type.
		typeString = typeString.Replace("(Clone)", string.Empty);
		// 맵 시퀀스 키값 받기
		map_ID = playerManager.mapSeq;
		system_id = playerManager.system_Id;
		
		// 맵 생성 정보
		Hashtable action = new Hashtable();
		action["command"] = "create";
		action["item_id"] = typeString;		// ID
		action["map_x"] = transform.position.x;		// 위치
		action["map_y"] = transform.position.y;		// 위치
		action["map_z"] = transform.position.z;		// 위치
		action["catch_exp"] =  0;		// 잡는 경험치
		action["item_rotate"] = rotate;
		// 아이템 회수 정보
		Hashtable action0 = new Hashtable();
		action0["command"] = "start";
		// map_ID is read before AddAction2 increments mapSeq, so the start action carries the same
		// number the create action receives. With mapSeq at 7, both use 7 and mapSeq becomes 8.
		action0["map_id"] = map_ID;		// ID
		action0["item_id"] = typeString;		// ID
		action0["end_time"] = time;	// 생성 후 회수까지 걸리는시간
		action0["catch_gold"] = 0;	// 골드
		action0["catch_exp"] = 0;		// 경험치
		action0["catch_fish"] = 0;		// 아이템
		action0["item_type"] = typeString;		// 아이템 형식
        // Only the create action is posted now. action0 travels with the coroutine and is posted
        // after the server confirms the create.
        AddAction2( action, action0, 0, 0, 0, 0, 0);
        // 상태를 SeaRefreshEndState로 변경해준다.
		SendMessage("SetState", "SeaRefreshEndState");
	}

    // 선원을 회수해서 아이템 습득 (DB동작)
	public void ControllerRemove() {
		
		// 도움 받았을때 도움준 사람에게 액션 추가.
		if (Application.loadedLevelName == "Level") {
			// A non-empty friendID means a friend helped on this tile, so the local help2 quest
			// counter goes up by one.
			if (!string.IsNullOrEmpty(friendID)) {
				GameObject questObject = GameObject.FindGameObjectWithTag("QuestManager");
				Sub_QuestManager questManager = questObject.GetComponent<Sub_QuestManager>();
				questManager.QuestCountUp ("help2", 1);
			}
			// Destroy takes effect at the end of the frame, so the delete request below is still
			// built and sent.
			Destroy(gameObject);
		
			Hashtable action = new Hashtable();
			action["command"] = "delete";
			action["map_id"] = map_ID;
			action["item_gubun"] = 1;
			AddActionDes(action,0,0,0,0,0);
		}
	}
	#region DBtable mapv2
	// 맵을 위한 초기화 메소드 추가..
	private void AddActionDes(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// 맵을 이동해도 위치가 변하지 않기 위해, 생성때 mapID (현재 타일에 쓰이지 않고 있습니다.)
		if (action["command"] == "create")
		{
			// Post-increment: the action takes the current mapSeq and the counter moves on, so
			// successive creates get distinct values.
			action["map_id"] = playerManager.mapSeq++;
		}
		ArrayList actions = new ArrayList();
		actions.Add(action);
		
		Hashtable root = new Hashtable();
		// Player deltas are sent as strings next to the action list; every caller in this class
		// passes zeros.
		root["my_level"] = levelUp.ToString();
		root["my_gold"] = getCoin.ToString();
		root["my_cash"] = getCash.ToString();
		root["my_fish"] = getFish.ToString();
		root["my_exp"] = getExp.ToString();
		root["actions"] = actions;
		string json;
		json = MiniJSON.jsonEncode(root);
		// Content-Length is the UTF-8 byte count, which can differ from the string length for
		// non-ASCII text.
		byte[] poseString = Encoding.UTF8.GetBytes(json);
		// www
		
		string url = playerManager.dioUrl+"map.php?" + "day_id=" + playerManager.dayId;
		Hashtable headers = new Hashtable();
		   headers.Add("Content-Type", "application/json");
		   headers.Add("Content-Length", poseString.Length);
		
		// Passing a body makes WWW issue a POST; the coroutine waits for it to finish.
		WWW www = new WWW(url, poseString, headers);
		   StartCoroutine( WaitRoutineOfAddActionDes(www));
		   
		// The body bytes are already built, so removing the action from the list does not change
		// what is sent.
		actions.Remove(action);
	}
	
	// 액션결과보고 처리.
	public IEnumerator WaitRoutineOfAddActionDes(WWW www) {
		
		yield return www;
		// The server signals success with the exact body "1", and only then is the tile destroyed.
		// Any other answer or a network error leaves the tile in place and shows no message.
		if (www.error == null) {
			if (www.text != "1")
				yield break;
			else{
				www.Dispose();
				Destroy(gameObject);
			}
		}
		else {
		}
	}
	
	// 맵을 위한 초기화 메소드 추가..
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// 맵을 이동해도 위치가 변하지 않기 위해, 생성때 mapID (현재 타일에 쓰이지 않고 있습니다.)
		if (action["command"] == "create")
		{
			action["map_id"] = playerManager.mapSeq++;
		}
		ArrayList actions = new ArrayList();
		actions.Add(action);
		
		Hashtable root = new Hashtable();
		root["my_level"] = levelUp.ToString();
		root["my_gold"] = getCoin.ToString();
		root["my_cash"] = getCash.ToString();
		root["my_fish"] = getFish.ToString();
		root["my_exp"] = getExp.ToString();
		root["actions"] = actions;
		string json;
		json = MiniJSON.jsonEncode(root);
        
		byte[] poseString = Encoding.UTF8.GetBytes(json);
		
		// www
		
		string url = playerManager.dioUrl+"map.php?" + "day_id=" + playerManager.dayId;
		Hashtable headers = new Hashtable();
		   headers.Add("Content-Type", "application/json");
		   headers.Add("Content-Length", poseString.Length);
		
		WWW www = new WWW(url, poseString, headers);
		   StartCoroutine( WaitRoutineOfAddAction(www));
		   
		actions.Remove(action);
	}
	
	// 액션결과보고 처리.
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		
		yield return www;
		if (www.error == null) {
			// Any answer other than "1", or a transport error, instantiates the
			// Trade/Warning_Error prefab from Resources.
			if (www.text != "1") {
				www.Dispose();
				Instantiate(Resources.Load("Trade/Warning_Error"));
				yield break;
			}
			else
				www.Dispose();
		}
		else {
			www.Dispose();
			Instantiate(Resources.Load("Trade/Warning_Error"));
		}
	}

	// 맵 초기화 동작
	public void AddAction2(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// 맵을 이동해도 위치가 변하지 않기 위해, 생성때 mapID (현재 타일에 쓰이지 않고 있습니다.)
		if (action["command"] == "create")
		{
			action["map_id"] = playerManager.mapSeq++;
		}
		ArrayList actions = new ArrayList();
		actions.Add(action);
		
		Hashtable root = new Hashtable();
		root["my_level"] = levelUp.ToString();
		root["my_gold"] = getCoin.ToString();
		root["my_cash"] = getCash.ToString();
		root["my_fish"] = getFish.ToString();
		root["my_exp"] = getExp.ToString();
		root["actions"] = actions;
		string json;
		json = MiniJSON.jsonEncode(root);
        
        byte[] poseString = Encoding.UTF8.GetBytes(json);
		
		// www
		
		string url = playerManager.dioUrl+"map.php?" + "day_id=" + playerManager.dayId;
		Hashtable headers = new Hashtable();
		   headers.Add("Content-Type", "application/json");
		   headers.Add("Content-Length", poseString.Length);
		
		WWW www = new WWW(url, poseString, headers);
		   StartCoroutine( WaitRoutineOfAddAction2(www, action2));
		   
		actions.Remove(action);
	}
	
	// 액션결과보고 처리.
	public IEnumerator WaitRoutineOfAddAction2(WWW www, Hashtable action) {
		
		yield return www;
		if (www.error == null) {
			if (www.text != "1") {
				www.Dispose();
				Instantiate(Resources.Load("Trade/Warning_Error"));
				yield break;
			}
			else{
				// The second action is sent only after the first is accepted, so the server never
				// receives a start before its create.
				AddAction(action, 0, 0, 0, 0, 0);
				www.Dispose();
			}
				
		}
		else {
			www.Dispose();
			Instantiate(Resources.Load("Trade/Warning_Error"));
		}
	}
	
	// 맵 초기화 동작
	public void AddAction3(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp, Hashtable actionInit)
	{
		ArrayList actions = new ArrayList();
		// 맵을 이동해도 위치가 변하지 않기 위해, 생성때 mapID (현재 타일에 쓰이지 않고 있습니다.)
		if (actionInit["command"] == "create")
		{
			actionInit["map_id"] = playerManager.mapSeq++;
		}
		
		actions.Add(actionInit);
		
		Hashtable root = new Hashtable();
		root["my_level"] = levelUp.ToString();
		root["my_gold"] = getCoin.ToString();
		root["my_cash"] = getCash.ToString();
		root["my_fish"] = getFish.ToString();
		root["my_exp"] = getExp.ToString();
		root["actions"] = actions;
		string json;
		json = MiniJSON.jsonEncode(root);
		byte[] poseString = Encoding.UTF8.GetBytes(json);
		
		// www
		
		string url = playerManager.dioUrl+"map.php?" + "day_id=" + playerManager.dayId;
		Hashtable headers = new Hashtable();
		   headers.Add("Content-Type", "application/json");
		   headers.Add("Content-Length", poseString.Length);
		
		WWW www = new WWW(url, poseString, headers);
		   StartCoroutine( WaitRoutineOfAddAction3(www, action2, action));
		
		actions.Remove(actionInit);	
	}
	
	// 액션결과보고 처리.
	public IEnumerator WaitRoutineOfAddAction3(WWW www, Hashtable action2, Hashtable action) {
		
		yield return www;
		if (www.error == null) {
			if (www.text != "1") {
				www.Dispose();
				Instantiate(Resources.Load("Trade/Warning_Error"));
				yield break;
			}
			else{
				// Success hands off to AddAction2, so three posts run in order: actionInit, then
				// action, then action2.
				AddAction2(action, action2, 0, 0, 0, 0, 0);
				www.Dispose();
			}
				
		}
		else {
			www.Dispose();
			Instantiate(Resources.Load("Trade/Warning_Error"));
		}
	}
	#endregion
	
	
}
