using UnityEngine;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using System.Timers;
using System.Net.Sockets;
using System.Security.Cryptography;

#if UNITY_ANDROID
using Facebook;
#endif

public class PlayerManager : MonoBehaviour
{
	// Json Encoding용
	private System.Timers.Timer actionTimer = new System.Timers.Timer();
	private ArrayList actions = new ArrayList();
	private Queue<int> useCoinQueue = new Queue<int>();
	
	public int hasCoin;
	public int hasCash;
	public int hasFish;
	public long currentExperience;
	public int level;
	public int[] experienceTable;
	public int hasWarehouse;
	
	public GUITexture expGageBar;
	public UI_Exp UIExp;
	public UI_Coin UICoin;
	public UI_Fish UIFish;
	public UI_Cash UICash;
	public UI_LeftSide UILeftSide;
	
	public SpriteText coinText;
	public SpriteText cashText;
	public SpriteText expText;
	public SpriteText fishText;
	public SpriteText warehouseText;
	public SpriteText levelText;
	
	public SpriteText coinTextObj;
	public SpriteText cashTextObj;
	public SpriteText expTextObj;
	public SpriteText fishTextObj;
	public SpriteText warehouseTextObj;
	public SpriteText levelTextObj;
	
	private int decreaseCoin;
	private Rect originalExpPixelInset;
	
	public long mapSeq;
	public string uid;
	public string dayId;
	public long system_Id;
	public string currentQuestId;
	public string nextQuestId;
	
	private QuestManager questManager;
	private UID_Info uidManager;
	
	// friend
	public string friendID;
	private ArrayList friendList;
	Hashtable fi;
	int flCount;
	int flIndex;
	public GameObject friendCell;
	
	public string nickName;
	public GameObject playerManagerC;
	private PlayerManagerC pmc;
	
	public int expandGround;
	public int expandSea;
	
	public bool modeMoveA;
	public bool modeMove;
	public bool modeRemove;
	public bool IconCancel;
	
	public GameObject warningCash;
	
	public string dioUrl;
	
	private string json;
	private Hashtable data;
	private Hashtable timenow;
	
	// 로딩 패널
	public GameObject loadingIcon;
	public GameObject panelBG;
	private GameObject loading;
	private GameObject panel;
	
	public GameObject PanelLoadingPrefab;
	private GameObject panelLoading;
	
	// 빙고
	private ArrayList dataList;
	
	public int ex;
	public long maxExp;
	
	// 캐릭터
	public GameObject peter;
	public GameObject catherine;
	public GameObject luci;
	public GameObject duff;

	// UI SpriteText
	public Sprite uiTop;
	public Sprite percentSprite;

	public int today;

	public RaycastController raycastController;
	
	string zero0 = "0";
	
	void Start(){
		ex = experienceTable.Length - 1;
		maxExp = experienceTable[ex];

		// 로딩 패널 생성
		panelLoading = GameObject.Instantiate(PanelLoadingPrefab) as GameObject;
		
		GameObject uid = GameObject.Find("UID");
		uidManager = uid.GetComponent<UID_Info>();
		this.uid = uidManager.Uid;
		
		// Dio주소
		dioUrl = uidManager.url;
		
		if(GameObject.Find("PlayerManagerC")) {
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
		} else {
			pmc = (GameObject.Instantiate(playerManagerC) as GameObject).GetComponent<PlayerManagerC>();
		}
		
		// 타일 스태틱 배치
		StartCoroutine(InitTile("GroundTiles2"));
		StartCoroutine(InitTile("SeaTilesParent")); 

		StartCoroutine(StartFn());

	}
	
	IEnumerator initUI(Sprite uiTopT, Sprite perT, SpriteText coinT, SpriteText cashT, SpriteText expT, SpriteText fishT, SpriteText wareT, SpriteText levelT) {
		yield return new WaitForEndOfFrame();
		Sprite uiT = GameObject.Instantiate(uiTopT, new Vector3(-846.2234f, 91.00298f, -12.0f), Quaternion.identity) as Sprite;
		
		yield return new WaitForEndOfFrame();
		Sprite percentT = GameObject.Instantiate(perT, new Vector3(-681.064f, 57.17528f, -13.0f), Quaternion.identity) as Sprite;
		
		yield return new WaitForEndOfFrame();
		coinText = GameObject.Instantiate(coinT, new Vector3(-566.8576f, 48.72094f, -13.0f), Quaternion.identity) as SpriteText;
		
		yield return new WaitForEndOfFrame();
		cashText = GameObject.Instantiate(cashT, new Vector3(-344.731f, 48.22094f, -13.0f), Quaternion.identity) as SpriteText;
		
		yield return new WaitForEndOfFrame();
		expText = GameObject.Instantiate(expT, new Vector3(-689.0402f, 48.72094f, -13.0f), Quaternion.identity) as SpriteText;
		
		yield return new WaitForEndOfFrame();
		fishText = GameObject.Instantiate(fishT, new Vector3(-455.7819f, 48.22094f, -13.0f), Quaternion.identity) as SpriteText;
		
		yield return new WaitForEndOfFrame();
		warehouseText = GameObject.Instantiate(wareT, new Vector3(-457.1519f, 66.72094f, -13.0f), Quaternion.identity) as SpriteText;
		
		yield return new WaitForEndOfFrame();
		levelText = GameObject.Instantiate(levelT, new Vector3(-799.8787f, 51.22094f, -13.0f), Quaternion.identity) as SpriteText;
	}
	IEnumerator InitTiles(GameObject tiles){
		yield return new WaitForEndOfFrame();
		GameObject tileObject = (GameObject)GameObject.Instantiate(tiles);
	}
	IEnumerator InitTile(string str) 
	{
		yield return str;
		GameObject tileObject = (GameObject)GameObject.Instantiate((GameObject)Resources.Load("Prefab/Tiles/" + str)) as GameObject;
	}
	IEnumerator InitCha(GameObject go)
	{
		yield return new WaitForEndOfFrame();
		GameObject chaObject = (GameObject)GameObject.Instantiate(go);
	}
	
	IEnumerator StartFn(){
		GameObject questObject = GameObject.Find("QuestManager");
		questManager = (QuestManager)questObject.GetComponent<QuestManager>();
		
		if(expGageBar){
			Rect pixelInset = originalExpPixelInset = expGageBar.pixelInset;
			pixelInset.width = 0.0f;
			expGageBar.pixelInset = pixelInset;
		}
		
		actionTimer.Interval=20000;  
		actionTimer.Elapsed+=new ElapsedEventHandler(actionTimerElapsed);
		
		string access;
		if(uid.Length < 1){
			access = dioUrl + "user.php?day_id="+uidManager.dayId;
		} else {
			access = dioUrl + "user.php?uid="+uid;
		}
		
		WWW www = new WWW(access);
		
		yield return www;
		if(www.error == null){
			json = www.text;
			this.StopCoroutine("StartFn");
		} 
		
		www.Dispose();
		
		if(json != null){
			StartCoroutine(StartFn3(this.json));
		}
	}
	
	IEnumerator StartFn3(string js){
		yield return js;
		
		data = MiniJSON.jsonDecode(js) as Hashtable;
		
		Hashtable userInfo = (Hashtable)data["user_info"];
		timenow = MiniJSON.jsonDecode(js) as Hashtable;
		Hashtable playInfo = (Hashtable)timenow["play_info"];

		dayId = userInfo["day_id"].ToString();
		uidManager.dayId = dayId;
		uidManager.Nickname = userInfo["nick_name"].ToString();
		
		mapSeq = long.Parse(userInfo["max_map_id"] as string) + 1;
		hasCoin = int.Parse(userInfo["my_gold"] as string);
		hasCash = int.Parse(userInfo["my_cash"] as string);
		hasFish = int.Parse(userInfo["my_fish"] as string);
		currentExperience = long.Parse(userInfo["my_exp"] as string);
		level = int.Parse(userInfo["my_level"] as string);
		hasWarehouse = int.Parse(userInfo["my_limit_fish"] as string);
		today = int.Parse(playInfo["serv_time"].ToString().Substring(0, 8));
		
		Hashtable questInfo = (Hashtable)data["quest"];
		Hashtable currentQuest = (Hashtable)questInfo["current_quest"];
		if(currentQuest != null){
			currentQuestId = currentQuest["quest_id"] as string;
			
			Hashtable nextQuest = (Hashtable)questInfo["next_quest"];
			nextQuestId = nextQuest["quest_id"] as string;
			
			questManager.dayId = dayId;
			questManager.currentQuestId = currentQuestId;
			questManager.nextQuestId = nextQuestId;
		}
		
		ArrayList mapInfo = data["map_info"] as ArrayList;
		
		panelLoading.GetComponent<Panel_Loading>().SetPercent(20.0f);
		panelLoading.GetComponent<Panel_Loading>().SetNickname(uidManager.Nickname);
		
		int totalElementLength = mapInfo.Count;
		int currentElementCount = 0;
		
		foreach (Hashtable itemInfo in mapInfo) 
		{
			yield return new WaitForEndOfFrame();
			
			string itemInfoName = (String)itemInfo["item_id"];
			
			if (itemInfoName.Contains ("Road")) 
			{
				if((GameObject)Resources.Load("Prefab/Road/" + itemInfo["item_id"])){
					GameObject prefabRoad = (GameObject)GameObject.Instantiate((GameObject)Resources.Load("Prefab/Road/" + itemInfo["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					RoadController rc = (RoadController)prefabRoad.GetComponent("RoadController") as RoadController;
					
					rc.isComplete = true;
					rc.id = itemInfo["item_type"].ToString();
					rc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				}
				
			}
			else if (itemInfoName.Contains ("Ship"))
			{
				if((GameObject)Resources.Load("Prefab/Ship/" + itemInfo["item_type"])){
					GameObject prefabShip = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Ship/" + itemInfo ["item_type"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					ShipController sc = (ShipController)prefabShip.GetComponent("ShipController") as ShipController;
					
					sc.isComplete = true;
					
					sc.id = itemInfo["item_type"].ToString();//제품번호
					sc.map_ID = long.Parse(itemInfo["map_id"].ToString());
					sc.level = int.Parse(itemInfo["item_level"].ToString());
					sc.item_id = itemInfo["item_id"].ToString();
					sc.fishCount = int.Parse(itemInfo["fish_count"].ToString());
					
					if(itemInfo["catch_yn"].ToString() == "N"){
						sc.system_id = long.Parse(itemInfo["system_id"].ToString());
						string endTimeS = itemInfo["end_time"].ToString();
						System.DateTime startTime = System.DateTime.ParseExact(itemInfo["start_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime endTimeDT = System.DateTime.ParseExact(itemInfo["end_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime nowTime = System.DateTime.ParseExact(playInfo["serv_time"].ToString(), "yyyyMMddHmmss", null);
						
						TimeSpan remaintime =  endTimeDT.Subtract(nowTime);
						TimeSpan totalTime =  endTimeDT.Subtract(startTime);
						TimeSpan elapseTime = nowTime.Subtract(startTime);
						
						double totalT = totalTime.TotalSeconds;
						double elapseT = elapseTime.TotalSeconds;
						float existS = (float)elapseT/(float)totalT;
						
						sc.startTime = (float)((float)existS*18.7f); // 18.7 : 진행바의 길이
						sc.time = (float)totalTime.TotalSeconds;
						sc._remainingTime = remaintime.TotalSeconds;
						
						sc.FsmWorking();
						
						sc.getFish = int.Parse(itemInfo["catch_fish"].ToString());
						sc.catch_yn = itemInfo["catch_yn"].ToString();//물고기
						sc.completeExpValue = int.Parse(itemInfo["catch_exp"].ToString());
						
						sc.friendYN = itemInfo["friend_yn"].ToString();
						if(itemInfo["friend_yn"].ToString() == "Y"){
							sc.friendID = itemInfo["nickname"].ToString();
							sc.friendPicture = itemInfo["picture"].ToString();
						}
					} else {
						sc.FsmWorkReady();
					}
				}
			}
			else if (itemInfoName.Contains ("Deco") || itemInfoName.Contains("FishingShip_sea")) 
			{
				if((GameObject)Resources.Load("Prefab/Deco/Builded/" + itemInfo["item_id"])){
					
						GameObject prefabDeco = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Deco/Builded/" + itemInfo ["item_id"]) as GameObject, new Vector3 (float.Parse (itemInfo ["map_x"] as string), float.Parse (itemInfo ["map_y"] as string), float.Parse (itemInfo ["map_z"] as string)), Quaternion.identity);
						DecoController dc = (DecoController)prefabDeco.GetComponent ("DecoController") as DecoController;
						
						dc.isComplete = true;
						dc.id = itemInfo ["item_id"].ToString ();
						dc.map_ID = long.Parse (itemInfo ["map_id"].ToString ());
						dc.rotate = int.Parse (itemInfo ["item_rotate"].ToString ());
				}
			}
			else if (itemInfoName.Contains ("Ware")) 
			{
				if((GameObject)Resources.Load("Prefab/Warehouse/Builded/" + itemInfo["item_id"])){
					GameObject prefabWare = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Warehouse/Builded/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					WarehouseController wc = (WarehouseController)prefabWare.GetComponent("WarehouseController") as WarehouseController;
					
					wc.isComplete = true;
					wc.id = itemInfo["item_type"].ToString();
					wc.map_ID = long.Parse(itemInfo["map_id"].ToString());
					wc.rotate = int.Parse(itemInfo["item_rotate"].ToString());
				}
			}
			else if (itemInfoName.Contains("House") || itemInfoName.Contains("Facil")) 
			{
				if((GameObject)Resources.Load("Prefab/House/Builded/" + itemInfo["item_id"])){
					GameObject prefabHouse = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/House/Builded/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					HouseController hc = (HouseController)prefabHouse.GetComponent ("HouseController") as HouseController;
					
					hc.isComplete = true;
					hc.id = itemInfo["item_type"].ToString();
					hc.map_ID = long.Parse(itemInfo["map_id"].ToString());
					hc.rotate = int.Parse(itemInfo["item_rotate"].ToString());
					
					if(itemInfo["catch_yn"].ToString() == "N"){
						hc.system_id = long.Parse(itemInfo["system_id"].ToString());
						string endTimeS = itemInfo["end_time"].ToString();
						System.DateTime startTime = System.DateTime.ParseExact(itemInfo["start_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime endTimeDT = System.DateTime.ParseExact(itemInfo["end_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime nowTime = System.DateTime.ParseExact(playInfo["serv_time"].ToString(), "yyyyMMddHmmss", null);
						
						TimeSpan remaintime =  endTimeDT.Subtract(nowTime);
						TimeSpan totalTime = endTimeDT.Subtract(startTime);
						TimeSpan elapseTime = nowTime.Subtract(startTime);
						
						double totalT = totalTime.TotalSeconds;
						double elapseT = elapseTime.TotalSeconds;
						float existS = (float)elapseT/(float)totalT;
						
						hc.startTime = (float)((float)existS*18.7f); // 18.7 : 진행바의 길이
						hc._remainingTime = remaintime.TotalSeconds;
						
						hc.FsmWorking();
						
						hc.friendYN = itemInfo["friend_yn"].ToString();
						if(itemInfo["friend_yn"].ToString() == "Y"){
							hc.friendID = itemInfo["nickname"].ToString();
							hc.friendPicture = itemInfo["picture"].ToString();
						}
					}
				}
			}
			else if (itemInfoName.Contains("SeaStone"))
			{
				if((GameObject)Resources.Load("Prefab/Preload/" + itemInfo["item_id"])){
					GameObject prefabSeaStone = (GameObject)GameObject.Instantiate((GameObject)Resources.Load("Prefab/Preload/" + itemInfo["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					BGClickController seastonec = (BGClickController)prefabSeaStone.GetComponent("BGClickController") as BGClickController;
					
					seastonec.map_ID = long.Parse(itemInfo["map_id"].ToString());
				}
			}
			else if (itemInfoName.Contains("Stone")) 
			{
				if((GameObject)Resources.Load("Prefab/Preload/" + itemInfo["item_id"])){
					GameObject prefabStone = (GameObject)GameObject.Instantiate((GameObject)Resources.Load("Prefab/Preload/" + itemInfo["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					BGClickController stonec = (BGClickController)prefabStone.GetComponent("BGClickController") as BGClickController;
					
					stonec.map_ID = long.Parse(itemInfo["map_id"].ToString());
				}
			}
			else if (itemInfoName.Contains ("Tree")) 
			{
				if((GameObject)Resources.Load("Prefab/Preload/" + itemInfo["item_id"])){
					GameObject prefabTree = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Preload/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					BGClickController treec = (BGClickController)prefabTree.GetComponent("BGClickController") as BGClickController;
					
					treec.map_ID = long.Parse(itemInfo["map_id"].ToString());
					
				}
			}
			else if (itemInfoName.Contains("Factory")) 
			{
				if((GameObject)Resources.Load("Prefab/Factory/Builded/" + itemInfo["item_id"])){
					GameObject prefabFactory = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Factory/Builded/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					FactoryController fc = (FactoryController)prefabFactory.GetComponent ("FactoryController") as FactoryController;
					
					fc.isComplete = true;
					fc.id = itemInfo ["item_type"].ToString();
					fc.map_ID = long.Parse (itemInfo ["map_id"].ToString ());
					fc.rotate = int.Parse (itemInfo ["item_rotate"].ToString ());
					
					if(itemInfo["catch_yn"].ToString() == "N"){
						fc.system_id = long.Parse(itemInfo["system_id"].ToString());
						string endTimeS = itemInfo["end_time"].ToString();
						System.DateTime startTime = System.DateTime.ParseExact(itemInfo["start_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime endTimeDT = System.DateTime.ParseExact(itemInfo["end_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime nowTime = System.DateTime.ParseExact(playInfo["serv_time"].ToString(), "yyyyMMddHmmss", null);
						
						TimeSpan remaintime =  endTimeDT.Subtract(nowTime);
						TimeSpan totalTime = endTimeDT.Subtract(startTime);
						TimeSpan elapseTime = nowTime.Subtract(startTime);
						
						double totalT = totalTime.TotalSeconds;
						double elapseT = elapseTime.TotalSeconds;
						float existS = (float)elapseT/(float)totalT;
						
						fc.startTime = (float)((float)existS*18.7f); // 18.7 : 진행바의 길이
						fc._remainingTime = remaintime.TotalSeconds;
						
						fc.FsmWorking();
						
						fc.friendYN = itemInfo["friend_yn"].ToString();
						if(itemInfo["friend_yn"].ToString() == "Y"){
							fc.friendID = itemInfo["nickname"].ToString();
							fc.friendPicture = itemInfo["picture"].ToString();
						}
						
					} else {
						fc.FsmWorkReady();
					}
				}
			}
			else if (itemInfoName.Contains("Harbor")) 
			{
				if((GameObject)Resources.Load("Prefab/Harbor/" + itemInfo["item_id"])){
					GameObject prefabHarbor = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Harbor/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					HarborController hbc = (HarborController)prefabHarbor.GetComponent ("HarborController") as HarborController;
					
					hbc.id = itemInfo ["item_type"].ToString();
					hbc.item_id = itemInfo ["item_id"].ToString();
					hbc.map_ID = long.Parse (itemInfo ["map_id"].ToString ());
				}
			}
				
			else if(itemInfoName.Contains("Expand_G")){
				if((GameObject)Resources.Load("Prefab/Tile/" + itemInfo["item_id"].ToString().Replace("_01", string.Empty))){
					GameObject prefabGround = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Tile/" + itemInfo ["item_id"].ToString().Replace("_01", string.Empty)) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					PreviewTileController ptc = (PreviewTileController)prefabGround.GetComponent("PreviewTileController") as PreviewTileController;
					
					ptc.isComplete = true;
					ptc.UnlockTile(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string));
				}
			}
			else if(itemInfoName.Contains("Expand_S")){
				if((GameObject)Resources.Load("Prefab/Tile/" + itemInfo["item_id"].ToString().Replace("_01", string.Empty))){
					GameObject prefabSea = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/Tile/" + itemInfo ["item_id"].ToString().Replace("_01", string.Empty)) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity);
					
					PreviewTileController ptc = (PreviewTileController)prefabSea.GetComponent("PreviewTileController") as PreviewTileController;
					
					ptc.isComplete = true;
					ptc.UnlockTile(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string));
				}
			}
			else if(itemInfoName.Contains("SeaRef")){
				if((GameObject)Resources.Load("Prefab/RefreshTile/" + itemInfo["item_id"])){
					GameObject prefabSeaRef = (GameObject)GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/RefreshTile/" + itemInfo ["item_id"]) as GameObject, new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.Euler (new Vector3 (270, 0, 0))) as GameObject;
					SeaRefreshController srtc = (SeaRefreshController)prefabSeaRef.GetComponent ("SeaRefreshController") as SeaRefreshController;
					
					srtc.map_ID = long.Parse (itemInfo ["map_id"].ToString ());
					
					srtc.isComplete = true;
					
					srtc.id = itemInfo ["item_type"].ToString();//제품번호
					srtc.map_ID = long.Parse (itemInfo ["map_id"].ToString ());
					
					if(itemInfo["catch_yn"].ToString() == "N"){
						srtc.system_id = long.Parse(itemInfo["system_id"].ToString());
						string endTimeS = itemInfo["end_time"].ToString();
						System.DateTime startTime = System.DateTime.ParseExact(itemInfo["start_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime endTimeDT = System.DateTime.ParseExact(itemInfo["end_time"].ToString(), "yyyyMMddHmmss", null);
						System.DateTime nowTime = System.DateTime.ParseExact(playInfo["serv_time"].ToString(), "yyyyMMddHmmss", null);
						
						TimeSpan remaintime =  endTimeDT.Subtract(nowTime);
						TimeSpan totalTime = endTimeDT.Subtract(startTime);
						TimeSpan elapseTime = nowTime.Subtract(startTime);
						
						double totalT = totalTime.TotalSeconds;
						double elapseT = elapseTime.TotalSeconds;
						float existS = (float)elapseT/(float)totalT;
						
						srtc.startTime = (float)((float)existS);
						srtc.time = (float)remaintime.TotalSeconds;
						
						srtc.friendYN = itemInfo["friend_yn"].ToString();
						if(itemInfo["friend_yn"].ToString() == "Y"){
							srtc.friendID = itemInfo["nickname"].ToString();
							srtc.friendPicture = itemInfo["picture"].ToString();
						}
					}
				}
			}
			
			if(itemInfo["system_id"].ToString() != string.Empty){
				long sysid = long.Parse(itemInfo["system_id"].ToString());
				if(sysid > tempA){
					tempA = sysid;
				}
				system_Id = tempA;
			}
			
			float percent = 20.0f + (float)((float)currentElementCount / (float)totalElementLength) * 80.0f;
			panelLoading.GetComponent<Panel_Loading>().SetPercent(percent);
			
			currentElementCount++;
		}// ======== map_info 끝 ========
		
		UICoin.SetCoin(hasCoin);
		UICash.SetCash(hasCash);
		UIFish.SetMaxiumFish(hasWarehouse);
		UIFish.SetCurrentFish(hasFish);
		
		int preLevelText = Mathf.Max(level - 1,0); // 레벨-1, 0과 비교해서 더 큰 값
		float ratioText = 0.0f;
		if(level > experienceTable.Length) {
			level = experienceTable.Length - 1;
		}
		else if(currentExperience > experienceTable[experienceTable.Length - 1]) {
			currentExperience = experienceTable[experienceTable.Length - 1];
		} else if(level < experienceTable.Length) { 
			ratioText = (float)(currentExperience - experienceTable[preLevelText]) / (float)((long)experienceTable[level] - (long)experienceTable[preLevelText]) ;
		}
		
		float ratioText100 = ratioText * 100.0f;
		if (ratioText100 >= 100.0f || ratioText100 <= 0.0f) { 
			UIExp.SetExp(0.0f);
		} else { 
			UIExp.SetExp(ratioText100);
		}
		
		UIExp.SetLevel(level);
		
		StartCoroutine(InitCha(this.peter));
		StartCoroutine(InitCha(this.catherine));
		StartCoroutine(InitCha(this.luci));
		StartCoroutine(InitCha(this.duff));
		
		// 로딩 패널 제거
		GameObject.Destroy(panelLoading);


		// 데일리 보드 출력
		if(today + "" != PlayerPrefs.GetString("EVENT_DATE") ||
		   (PlayerPrefs.GetString ("DailyID") == null ||
		   PlayerPrefs.GetString ("DailyID") != dayId) && GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>().TutorialReturn() == "CLEAR"){
			
			GameObject rew1 = GameObject.Instantiate(Resources.Load("DailyReward/DailyBoard")) as GameObject;
			
			PlayerPrefs.SetString("DailyID", dayId);
			PlayerPrefs.Save();	
		}
		else{
			GameObject startchecker = GameObject.Instantiate(Resources.Load("Trade/TradeBackgroundStartChecker")) as GameObject;
		}

		if(PlayerPrefs.GetString("EVENT_DATE") == string.Empty || int.Parse(PlayerPrefs.GetString("EVENT_DATE")) < today){
			
			PlayerPrefs.SetString("EVENT_DATE", today+"");
			PlayerPrefs.Save();
			
			// 100 to 0
			PlayerPrefs.SetString("TrasureBoxState", "0");
			PlayerPrefs.Save();
		}
				StartCoroutine(InitTile("TownMessage"));
		
				LinerManager LM = GameObject.FindGameObjectWithTag ("MiniGame").GetComponent<LinerManager> ();
				LM.StartTimer ();

				if (GameObject.Find ("FishingDeco_sea(Clone)") == null) {
										GameObject addBoat = GameObject.Instantiate (Resources.Load ("FishGame/MiniGameBoat")) as GameObject;
								}
								GetFishingReward ();
		}
		
	private IEnumerator CountTimeForGC(float time){
		
		yield return new WaitForSeconds(time);
		System.GC.Collect();
		StartCoroutine(CountTimeForGC(time));
	}
	
	// Action 처리부 ---------------------------------------------------
	private void actionTimerElapsed(object sender, object e)  
	{
		Hashtable data = new Hashtable();
		
		data["my_level"]= level.ToString();
		data["my_gold"] = hasCoin.ToString();
		data["my_cash"] = hasCash.ToString();
		data["my_fish"] = hasFish.ToString();
		data["my_exp"] = currentExperience.ToString();
		data["actions"] = actions;
		
		string dData = MiniJSON.jsonEncode(data);
		
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(dData);
		
		string action = dioUrl + "map.php?day_id="+dayId;
		
		Hashtable headers = new Hashtable();
		
		headers.Add("Content-Type", "appllication/json");
		headers.Add("Content-Length", byteArray.Length);
		
		WWW www = new WWW (action, byteArray, headers);
		
		StartCoroutine (WaitRoutine (www));
		
		actions.RemoveRange(0, actions.Count-1);
		
		actionTimer.Stop();
	}
	
	
	IEnumerator WaitRoutine(WWW www){
		
		yield return www;
		
		www.Dispose();
	}
	
	void OnDestroy()  
	{ 
	}  

	// Coin 처리부 ---------------------------------------------------
	public void AddCoin(int _coin){
		hasCoin += _coin;
		UICoin.SetCoin(hasCoin);
	}
	
	public void UseCoin(int _coin){
		hasCoin -= _coin;
		UICoin.SetCoin(hasCoin);
	}

	public void RepeatDecreaseCoin() {
		if(decreaseCoin <= 0){
			this.CancelInvoke("RepeatDecreaseCoin");
			if(useCoinQueue.Count > 0){
				decreaseCoin = useCoinQueue.Dequeue();
				this.InvokeRepeating("RepeatDecreaseCoin", 0.1f, 0.1f);
			}
		} else {
			if(decreaseCoin < 10) {
				hasCoin -= decreaseCoin;
				decreaseCoin = 0;
			} else {
				decreaseCoin -= 10;
				hasCoin -= 10;
			}
			UICoin.SetCoin(hasCoin);		
		}
	}

	// Cash 처리부 *
	public void AddCash(int _cash){
		hasCash += _cash;
		UICash.SetCash(hasCash);
	}
	
	public void UseCash(int _cash){
		if (hasCash - _cash >= 0) {
			hasCash -= _cash;
			UICash.SetCash(hasCash);
		} else if (hasCash - _cash < 0) {
			GameObject warningObj = GameObject.Instantiate(warningCash) as GameObject;
		}
	}
	
	// 개in
	public void UseCashG(int _cash){
		if (hasCash - _cash >= 0) {
			hasCash -= _cash;
			UICash.SetCash(hasCash);
		} else if (hasCash - _cash < 0) {
			hasCash = 0;
		}
	}

	public void AddFish(int _fish){
		UIFish.SetCurrentFish(hasFish);
	}
	
	public void AddFishBG(int _fish){
		hasFish += _fish;
	}
	
	public void UseFish(int _fish){
		hasFish -= _fish;
		UIFish.SetCurrentFish(hasFish);
	}
	
	public void UseFishBG(int _fish){
		hasFish -= _fish;
	}
	
	public void AddWarehouse(int _warehouse){
		hasWarehouse += _warehouse;
		UIFish.SetMaxiumFish(hasWarehouse);
	}
	
	public void DeleteWarehouse(int _warehouse){
		hasWarehouse -= _warehouse;
		UIFish.SetMaxiumFish(hasWarehouse);
	}
	
	// 경험치 처리부
	public void AddExp(long _exp){
		// 만렙 도달 했는지 확인
		if(_exp > experienceTable[ex] - currentExperience) {
			_exp = experienceTable[ex] - currentExperience;
			
			if(currentExperience + _exp <= experienceTable[ex] && level < experienceTable.Length){
				currentExperience += _exp;
			
				int preLevelAdd = Mathf.Max(level-1,0);
				float ratioAdd = (float)(currentExperience - experienceTable[preLevelAdd]) / (float)((long)experienceTable[level] - (long)experienceTable[preLevelAdd]);
				float ratio100 = ratioAdd * 100.0f;
				if (ratio100 >= 100.0f || ratio100 <= 0.0f) { 
					UIExp.SetExp(0.0f);
				} else { 
					UIExp.SetExp(ratio100);
				}
				
				if(experienceTable[level] <= currentExperience) {
					level++;
					UIExp.SetLevel(level);
					
					GameObject levelObj =	Instantiate(Resources.Load("Prefab/Level/Level_" + level.ToString())) as GameObject;
				}
			}
		} else if(currentExperience + _exp < experienceTable[ex]){
			currentExperience += _exp;
		
			int preLevelAdd = Mathf.Max(level-1,0);
			
			if(level <= experienceTable[ex]){
				float ratioAdd = (float)(currentExperience - experienceTable[preLevelAdd]) / (float)((long)experienceTable[level] - (long)experienceTable[preLevelAdd]);
				
				float ratio100 = ratioAdd * 100.0f;
				if (ratio100 >= 100.0f || ratio100 <= 0.0f) { 
					UIExp.SetExp(0.0f);
				} else { 
					UIExp.SetExp(ratio100);
				}
				
				if(experienceTable[level] <= currentExperience) {
					level++;
					UIExp.SetLevel(level);
					
					GameObject levelObj =	Instantiate(Resources.Load("Prefab/Level/Level_" + level.ToString())) as GameObject;
				}
			}
		}
		
	}
	
	private long tempA = 1;
	
	public void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		if((string)action["command"] == "create"){
			action["map_id"] = mapSeq++;
		}
		
		actions.Add(action);
		
		Hashtable data = new Hashtable();
		
		data["my_level"] = levelUp.ToString();
		data["my_gold"] = getCoin.ToString();
		data["my_cash"] = getCash.ToString();
		data["my_fish"] = getFish.ToString();
		data["my_exp"] = getExp.ToString();
		data["actions"] = actions;
		
		string dData = MiniJSON.jsonEncode(data);
		
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(dData);
		
		string action2 = dioUrl + "map.php?day_id="+dayId;
		
		Hashtable headers = new Hashtable();
		
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", byteArray.Length);
		
		WWW www = new WWW (action2, byteArray, headers);
		
		StartCoroutine (WaitRoutineOfAddAction (www));
		
		actions.Remove(action);
	}
	
	public void AddAction2(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		if((string)action["command"] == "create"){
			action["map_id"] = mapSeq++;
		}
		
		actions.Add(action);
		
		Hashtable data = new Hashtable();
		
		data["my_level"] = levelUp.ToString();
		data["my_gold"] = getCoin.ToString();
		data["my_cash"] = getCash.ToString();
		data["my_fish"] = getFish.ToString();
		data["my_exp"] = getExp.ToString();
		data["actions"] = actions;
		
		string dData = MiniJSON.jsonEncode(data);
		
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(dData);
		
		string action3 = dioUrl + "map.php?day_id="+dayId;
		
		Hashtable headers = new Hashtable();
		
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", byteArray.Length);
		
		WWW www = new WWW (action3, byteArray, headers);
		
		StartCoroutine (WaitRoutineOfAddAction2 (www, action2));
		
		actions.Remove(action);
	}

	public void AddAction3(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp, Hashtable actionInit){
		if((string)actionInit["command"] == "create"){
			actionInit["map_id"] = mapSeq++;
		}
		
		actions.Add(actionInit);
		
		Hashtable data = new Hashtable();
		
		data["my_level"] = levelUp.ToString();
		data["my_gold"] = getCoin.ToString();
		data["my_cash"] = getCash.ToString();
		data["my_fish"] = getFish.ToString();
		data["my_exp"] = getExp.ToString();
		data["actions"] = actions;
		
		string dData = MiniJSON.jsonEncode(data);
		
		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(dData);
		
		string action3 = dioUrl + "map.php?day_id="+dayId;
		
		Hashtable headers = new Hashtable();
		
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", byteArray.Length);
		
		WWW www = new WWW (action3, byteArray, headers);
		
		StartCoroutine (WaitRoutineOfAddAction3 (www, action2, action));
		
		actions.Remove(actionInit);
	}
	
	public IEnumerator WaitRoutineOfAddAction(WWW www){
		
		yield return www;
		
		www.Dispose();
	}
	
	public IEnumerator WaitRoutineOfAddAction2(WWW www, Hashtable action){
		
		yield return www;
		
		if(www.error == null){
			if(www.text == "1"){
				AddAction(action, 0, 0, 0, 0, 0);
			}
			else
				Instantiate(Resources.Load("Trade/Warning_Error"));
		}
		else
			Instantiate(Resources.Load("Trade/Warning_Error"));
		
		www.Dispose();
	}
	
	public IEnumerator WaitRoutineOfAddAction3(WWW www, Hashtable action2, Hashtable action){
		
		yield return www;
		
		if(www.error == null){
			if(www.text == "1"){
				AddAction2(action, action2, 0, 0, 0, 0, 0);
			}
			else
				Instantiate(Resources.Load("Trade/Warning_Error"));
		}
		else
			Instantiate(Resources.Load("Trade/Warning_Error"));
		
		www.Dispose();
	}
	
	private IEnumerator WaitingForRequest(string dData){
		yield return dData;
		byte[] bytes = Encoding.UTF8.GetBytes(dData);
		
		string url = dioUrl + "map.php?day_id="+dayId;
		
		WebRequest request = WebRequest.Create(url);
		
		request.Method = "POST";
		request.ContentType = "application/json";
		request.ContentLength = bytes.Length;
		
		Stream stream = request.GetRequestStream();
		stream.Write(bytes, 0, bytes.Length);
		stream.Close();
		
		StartCoroutine(WaitingForResponse(request));
	}
	
	
	private IEnumerator WaitingForResponse(WebRequest webRequest) {
		yield return webRequest;

		WebResponse response = webRequest.GetResponse();
		StreamReader reader = new StreamReader(response.GetResponseStream());
		string returnData = reader.ReadToEnd();
	
		reader.Close();
		response.Close();
	}
	
	public void GetFishingReward(){
		
		
		string action = uidManager.url + "fishing_reward.php?day_id=" + uidManager.dayId;
		
		
		WWW www = new WWW (action);
		
		StartCoroutine (waitRoutineFishingReward (www));
		
	}
	
	private IEnumerator waitRoutineFishingReward(WWW www) {
		
		yield return www;
			
		if(www.error == null){
			if(www.text != "0"){
				
				ArrayList infoList = MiniJSON.jsonDecode(www.text) as ArrayList;
				
				GameObject warningFishingReward = GameObject.Instantiate(Resources.Load("FishGame/Warning_FishingReward")) as GameObject;
				warningFishingReward.GetComponent<Warning_FishingReward>().SetRewardInfo(infoList);
				
			}
		}
		
		www.Dispose();
	}
}
