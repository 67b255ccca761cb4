/*
 * Runs the working phase of a producing building: it shows a progress bar, countdown timer and
 * localized name panel, and switches to HouseWorkEndState when the countdown ends. Start builds
 * the three UI objects hidden and starts a ProcessTicker that sends "WorkEnd" after the production
 * time. Update turns mouse input into moving, rotating or selecting the building, or into a
 * friend's help action on a visited map. ImmWorkEnd pays out at once for cash and restarts the
 * cycle by calling Start again. The server is told of actions through AddAction, which posts a
 * JSON request to map.php.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// A State whose transition list names the states it may switch to; Start and ImmWorkEnd both
/// overwrite that list.
/// </summary>
public class HouseWorkingState : State {
	public HouseController controller;
	/// <summary>
	/// Progress bar, timer text and info panel are created in Start, parented to this building, and
	/// destroyed together by WorkEnd or ImmWorkEnd.
	/// </summary>
	private GameObject gagebarObject;
	private GameObject timerObject;
	
	//마우스 컨트롤
	private RaycastHit hitInfo;
	private GameObject infoObject;
	
	private PlayerManager playerManager;
	private Ray ray;
	
	private Vector3 goPosition;
	private Vector3 forwardPosition;
	private Vector3 infoPosition;
	private Vector3 timerPosition;
	/// <summary>
	/// Time.time and screen position of the last mouse press; Update uses them to tell a tap
	/// (release within 0.5 s and less than 20 pixels of movement) from a drag.
	/// </summary>
	private float startTime;
	private Vector3 hitPosi;
	
	private PlayerManagerC pmc;
	private FriendMapManager fmm;
	
	private GameObject info;
	/// <summary>
	/// Country code read from the UID object; CreateInformationBG uses it to pick the building's
	/// display name.
	/// </summary>
	private string MyCountry;
	
	
	void Start(){
		// Each scene fills a different manager: playerManager exists only in "Level" and pmc only
		// in "LevelFriend", so code that uses either one must run in the matching scene.
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;

		if(Application.loadedLevelName=="Level"){
			GameObject p = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = p.GetComponent<PlayerManager>();
		}else if(Application.loadedLevelName=="LevelFriend"){		
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");	
		}
		
		// A fresh working cycle may only move on to HouseWorkEndState; this also undoes the
		// transition list that ImmWorkEnd sets before it calls Start again.
		transition = new string[1];
		transition[0] = "HouseWorkEndState";
		controller = GetComponent<HouseController>();
    	
		if(controller.smoke){
			controller.smoke.active=true;
		}
		// When isComplete is true, the bar resumes from controller.startTime and counts down
		// remainingTime; otherwise it starts at 0 and runs for the full productionTime.
		if(controller.isComplete == true)
			CreateGagebar(controller.startTime, controller.remainingTime, 100.0f);
		else
			CreateGagebar(0, controller.productionTime, 100.0f);
		
		// The timer and the ticker use the same duration as the bar, so all three end together.
		CreateTimer(controller.isComplete == true ? controller.remainingTime : controller.productionTime);
		
		CreateInformationBG();
		// The ticker sends "WorkEnd" to this GameObject when the time runs out, and WorkEnd then
		// moves the building to its end state.
		ProcessTicker.StartTicker(gameObject, controller.isComplete == true ? controller.remainingTime : controller.productionTime, "WorkEnd");
		
		// All info UI starts hidden and only appears when the building is tapped in Update.
		gagebarObject.SendMessage("HideGageBar");
		timerObject.renderer.enabled = false;
		
		infoObject.SetActiveRecursively(false);
		
		// The crowd sound plays only at the start of a fresh cycle, and its instance is destroyed
		// after 6 seconds; a resumed cycle hides the situation icon instead.
		if(controller.isComplete != true){
			GameObject newCrowd = Instantiate(controller.crowdedSound) as GameObject;
			Destroy(newCrowd,6.0f);
		}else{
			controller.HideIcon();
		}
		
		if(Application.loadedLevelName=="LevelFriend"){
			fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
			// On a friend's map the help icon shows only while the visitor has helps left and
			// nobody has helped this building yet; if it was already helped, a helper figure is
			// shown over it.
			if(fmm.helpCount>0 && controller.friendYN == "N"){
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType",SituationIconController.IconType.help);
			}
			
			if(controller.friendYN == "Y"){
				HelpFriend();
			}
		}
	}
	
	/// <summary>
	/// Reports the start of production to the server. The "(Clone)" suffix is cut from the object
	/// name to get the item id, so "House_01(Clone)" becomes "House_01".
	/// </summary>
	void working(){
		string name  = controller.transform.name;

		name =name.Replace("(Clone)","");
		long map_id = controller.map_ID;
		// Takes the next system id from the player manager: if system_Id is 41, the controller
		// gets 42 and the manager also moves to 42.
		controller.system_id = playerManager.system_Id+1;
		playerManager.system_Id+=1;

		System.Collections.Hashtable action = new System.Collections.Hashtable();
		//action 내용
		action["command"] = "start";
		action["map_id"] = map_id;
		action["item_id"] = name;    
		action["end_time"] = controller.productionTime;
		action["catch_gold"] = controller.completeCoin;
		action["catch_exp"] = controller.completeExpValue;
		action["catch_fish"] = 0;
	
		// The start action changes none of the player's totals, so every delta passed to AddAction
		// is zero.
		AddAction(action,0,0,0,0,0);
	}
	
	/// <summary>
	/// Wraps a single action in a list with the player's level, gold, cash, fish and exp deltas,
	/// encodes it as JSON and POSTs it as UTF-8. The reply is handled by WaitRoutineOfAddAction. It
	/// needs playerManager, so it only works in the "Level" scene.
	/// </summary>
	void AddAction(System.Collections.Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		//리스트 생성
		System.Collections.ArrayList actionList = new System.Collections.ArrayList();
		//리스트에 액션 추가
		actionList.Add(action);
		
		//자료구조 생성
		System.Collections.Hashtable requestData = new System.Collections.Hashtable();
		//자료구조에 내용 추가
		requestData["my_level"] = levelUp.ToString();
		requestData["my_gold"] = getCoin.ToString();
		requestData["my_cash"] = getCash.ToString();
		requestData["my_fish"] = getFish.ToString();
		requestData["my_exp"] = getExp.ToString();
		requestData["actions"] = actionList;
		
		//JSON파일 생성
		string sendData = MiniJSON.jsonEncode(requestData);	
		//(string > byte)로 변환
		byte[] sendDataByte = System.Text.Encoding.UTF8.GetBytes(sendData);
		//수신 URL 생성
		string ReceiveUrl = playerManager.dioUrl+"map.php"+"?day_id="+playerManager.dayId;
	
		//서버로 보낼 자료구조 생성
		System.Collections.Hashtable jsonHeader = new System.Collections.Hashtable();
		//서버로 보낼 자료구조 내용 추가		
		jsonHeader.Add("Content-Type","application/json");
		// Content-Length is the UTF-8 byte count, not the string length, because item names and
		// values may hold non-ASCII text.
		jsonHeader.Add("Content-Length",sendDataByte.Length);
		//URL에 POST방식으로 문자열 전송
		WWW www = new WWW(ReceiveUrl, sendDataByte, jsonHeader);
		//수신될 때 까지 대기		
		StartCoroutine(WaitRoutineOfAddAction(www));
		
		// The request body was encoded to bytes before this point, so taking the action out of the
		// list no longer changes what is sent.
		actionList.Remove(action);
	}
	
	/// <summary>
	/// Waits until the WWW request finishes, then disposes the request whatever the outcome.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www){
		yield return www;
    	
		www.Dispose();
	}
	
	/// <summary>
	/// Instantiates the info panel and sets its Name text from this building's object name and
	/// MyCountry; if the name or the country has no match, the prefab's text stays as it is.
	/// </summary>
	void CreateInformationBG(){
		infoObject = Instantiate(Resources.Load("Prefab/GUI/Info/Info") as GameObject) as GameObject;
		SpriteText myName = (SpriteText)infoObject.transform.FindChild("Name").GetComponent("SpriteText");
		// Cases match on the full instance name including "(Clone)", so a building that was
		// renamed or placed without cloning matches no case.
		switch(controller.gameObject.name){
			case "House_01(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "주택1";
				else if(MyCountry == "ENG")
					myName.Text = "Wooden House";
				else if(MyCountry == "CHN")
					myName.Text = "木房";
				break;			
			case "House_02(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "주택2";
				else if(MyCountry == "ENG")
					myName.Text = "Blue House";
				else if(MyCountry == "CHN")					
					myName.Text = "蓝屋顶房";
				break;			
			case "House_03(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "주택3";
				else if(MyCountry == "ENG")
					myName.Text = "Large Blue House";
				else if(MyCountry == "CHN")					
					myName.Text = "蓝屋顶二层楼房";
				break;			
			case "House_04(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "주택4";
				else if(MyCountry == "ENG")
					myName.Text = "Green House";
				else if(MyCountry == "CHN")					
					myName.Text = "绿屋顶房";
				break;			
			case "House_05(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "주택5";
				else if(MyCountry == "ENG")
					myName.Text = "Small House";
				else if(MyCountry == "CHN")					
					myName.Text = "单元房";
				break;		
			case "House_cash_01(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "한옥";
				else if(MyCountry == "ENG")
					myName.Text = "Asian House";
				else if(MyCountry == "CHN")					
					myName.Text = "瓦房";
				break;		
			case "Facilities_01(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "시장";
				else if(MyCountry == "ENG")
					myName.Text = "Market";
				else if(MyCountry == "CHN")					
					myName.Text = "市场";
				break;			
			case "Facilities_02(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "레스토랑";
				else if(MyCountry == "ENG")
					myName.Text = "Restaurant";
				else if(MyCountry == "CHN")					
					myName.Text = "饭店";
				break;			
			case "Facilities_03(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "여관";
				else if(MyCountry == "ENG")
					myName.Text = "Inn";
				else if(MyCountry == "CHN")					
					myName.Text = "旅店";
				break;			
			case "Facilities_04(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "수족관";
				else if(MyCountry == "ENG")
					myName.Text = "Aquarium";
				else if(MyCountry == "CHN")					
					myName.Text = "水族馆";
				break;			
			case "Facilities_05(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "연구소";
				else if(MyCountry == "ENG")
					myName.Text = "Research Lab";
				else if(MyCountry == "CHN")					
					myName.Text = "研究所";
				break;			
			case "Facilities_06(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "은행";
				else if(MyCountry == "ENG")
					myName.Text = "Bank";
				else if(MyCountry == "CHN")					
					myName.Text = "银行";
				break;
			case "Facilities_07(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "단독주택";
				else if(MyCountry == "ENG")
					myName.Text = "Large House";
				else if(MyCountry == "CHN")					
					myName.Text = "单独立户";
				break;
			case "Facilities_08(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "경찰서";
				else if(MyCountry == "ENG")
					myName.Text = "Police Station";
				else if(MyCountry == "CHN")					
					myName.Text = "公安局";
				break;
			case "Facilities_09(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "연립주택";
				else if(MyCountry == "ENG")
					myName.Text = "Medium House";
				else if(MyCountry == "CHN")					
					myName.Text = "排屋";
				break;
			case "Facilities_sea_01(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 풍력 발전소";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Wind Mill";
				else if(MyCountry == "CHN")					
					myName.Text = "海上风力发电";
				break;
			case "Facilities_sea_02(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "간이 선착장";
				else if(MyCountry == "ENG")
					myName.Text = "Small Wharf";
				else if(MyCountry == "CHN")					
					myName.Text = "临时码头";
				break;
			case "Facilities_sea_03(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "소형 바다 공원";
				else if(MyCountry == "ENG")
					myName.Text = "Small Ocean Park";
				else if(MyCountry == "CHN")					
					myName.Text = "小海洋公园";
				break;
			case "Facilities_sea_04(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "돌고래 공원";
				else if(MyCountry == "ENG")
					myName.Text = "Dolphine Park";
				else if(MyCountry == "CHN")					
					myName.Text = "海豚公园";
				break;
			case "Facilities_sea_05(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "유정탑";
				else if(MyCountry == "ENG")
					myName.Text = "Refinery Tower";
				else if(MyCountry == "CHN")					
					myName.Text = "油井架";
				break;
			case "Facilities_sea_06(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "정제소";
				else if(MyCountry == "ENG")
					myName.Text = "Refinery";
				else if(MyCountry == "CHN")					
					myName.Text = "炼油厂";
				break;
			case "Facilities_sea_07(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 경비소";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Guard Post";
				else if(MyCountry == "CHN")					
					myName.Text = "海上岗哨";
				break;
			case "Facilities_sea_08(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 편의점";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Convenient Store";
				else if(MyCountry == "CHN")					
					myName.Text = "海上超市";
				break;
			case "Facilities_sea_09(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 도서관";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Library";
				else if(MyCountry == "CHN")					
					myName.Text = "海上图书馆";
				break;
			case "Facilities_sea_10(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 병원";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Hospital";
				else if(MyCountry == "CHN")					
					myName.Text = "海上医院";
				break;
			case "Facilitiesseacash01(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 전망대";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Observatory";
				else if(MyCountry == "CHN")					
					myName.Text = "海上望台";
				break;
			case "Facilitiesseacash02(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "보물 탐사본부";
				else if(MyCountry == "ENG")
					myName.Text = "Treasure Hunt HQ";
				else if(MyCountry == "CHN")					
					myName.Text = "珠宝勘探总部";
				break;
			case "Facilitiesseacash03(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 여관";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Inn";
				else if(MyCountry == "CHN")					
					myName.Text = "海上旅店";
				break;
			case "Facilitiesseacash04(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "잠수함 체험공원";
				else if(MyCountry == "ENG")
					myName.Text = "Submarine Park";
				else if(MyCountry == "CHN")					
					myName.Text = "潜艇体验公园";
				break;
			case "Facilitiesseacash05(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "귀상어 공원";
				else if(MyCountry == "ENG")
					myName.Text = "Hammerhead Shark Aquarium";
				else if(MyCountry == "CHN")					
					myName.Text = "双髻鲨公园";
				break;
			case "Facilitiesseacash06(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 수영장";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Swimming Pool";
				else if(MyCountry == "CHN")					
					myName.Text = "海洋游泳池";
				break;
			case "Facilitiesseacash07(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 별장";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Beach House";
				else if(MyCountry == "CHN")					
					myName.Text = "海上别墅";
				break;
			case "Facilitiesseacash08(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 휘트니스 센터";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Gym";
				else if(MyCountry == "CHN")					
					myName.Text = "海上健身中心";
				break;
			case "Facilitiesseacash09(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 골프장";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Golf Course";
				else if(MyCountry == "CHN")					
					myName.Text = "海上高尔夫球场";
				break;
			case "Facilitiesseacash10(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "해상 놀이공원";
				else if(MyCountry == "ENG")
					myName.Text = "Ocean Amusement Park";
				else if(MyCountry == "CHN")					
					myName.Text = "海上游乐场";
				break;
			case "House_tg12(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "곶감집";
				else if(MyCountry == "ENG")
					myName.Text = "";
				else if(MyCountry == "CHN")					
					myName.Text = "柿饼房";
				break;
			case "House_cash_tg12(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "초가집";
				else if(MyCountry == "ENG")
					myName.Text = "";
				else if(MyCountry == "CHN")					
					myName.Text = "草房";
				break;
			case "FishingShip_sea(Clone)" :
				if(MyCountry == "KOR")
					myName.Text = "대회용 요트";
				else if(MyCountry == "ENG")
					myName.Text = "";
				else if(MyCountry == "CHN")					
					myName.Text = "比赛快艇";
				break;
		}
		
		// Friend id and picture are filled in only when a friend has helped this building;
		// otherwise both components are turned off so the panel shows the name alone.
		SpriteText myID = (SpriteText)infoObject.transform.FindChild("FriendID").GetComponent("SpriteText");
		FriendPic myPic = (FriendPic)infoObject.transform.FindChild("FriendPic").GetComponent("FriendPic");
		if(controller.friendYN == "Y"){
			myID.Text = controller.friendID;
			myPic.picUrl = controller.friendPicture;
		}else{
			myID.enabled = false;
			myPic.enabled = false;
		}
		// Parenting to the building keeps the panel attached to it when it moves, and lets Update
		// find it by child name.
		infoObject.transform.parent = gameObject.transform;
	}
	
	/// <summary>
	/// Creates the progress bar and starts it at _start with total duration _time; the bar is
	/// parented to the building.
	/// </summary>
	public void CreateGagebar(float _start, float _time, float _height){
		gagebarObject = (GameObject)Instantiate(Resources.Load("Prefab/GUI/Info/ProgressBar") as GameObject);
		ProgressBarController newBar = (ProgressBarController)gagebarObject.GetComponent<ProgressBarController>();
		newBar.StartGageBar(_start, 18.7f, _time);		
		gagebarObject.transform.parent = gameObject.transform;
		
	}
	
	private void CreateTimer(float _Time){
		timerObject = (GameObject)Instantiate(Resources.Load("Prefab/GUI/Info/TimerText") as GameObject);
		// The duration reaches the timer prefab through SendMessage, so the prefab needs a
		// component with a SetTime method or the call has no effect.
		timerObject.SendMessage("SetTime",_Time);
		timerObject.transform.parent = gameObject.transform;
	}
	
	/// <summary>
	/// Called by the ProcessTicker when production time ends. It removes the UI before the state
	/// change, and clears isComplete so the next working cycle starts from the full productionTime.
	/// </summary>
	public void WorkEnd(){
		Destroy(gagebarObject);
		Destroy(timerObject);
		Destroy(infoObject);
		SendMessage("SetState", "HouseWorkEndState");
		controller.isComplete = false;
	}
	/// <summary>
	/// Finishes production at once for immCash premium currency. It stops the ticker so WorkEnd
	/// never fires, pays out coins and possibly exp, charges the cash, and calls Start again so a
	/// new full cycle begins on the same object.
	/// </summary>
	public void ImmWorkEnd(int immCash){		
		Destroy(gagebarObject);
		Destroy(timerObject);
		Destroy(infoObject);
		
		ProcessTicker ticker = GetComponent<ProcessTicker>();
		ticker.EndTicker();
		// The transition list is set to this state so that the SetState call below may re-enter
		// HouseWorkingState instead of going on to the end state.
		transition = new string[1];
		transition[0] = "HouseWorkingState";
		controller.isComplete = false;
		
		int expValue;
		// Exp is paid only while the player is below maxExp; at the cap, 0 exp is reported to
		// ProcessEnd and no exp icon drops.
		if(playerManager.maxExp > playerManager.currentExperience){
			expValue = controller.completeExpValue;
			controller.DropExpIcon(expValue);
		}else{
			expValue = 0;
		}
		
		controller.DropCoinIcon(controller.completeCoin);
		
		SendMessage("SetState", "HouseWorkingState");
		System.Collections.Hashtable action = new System.Collections.Hashtable();
		// Cash goes to ProcessEnd as a negative delta: with immCash 5, ProcessEnd gets -5 while
		// UseCash below gets 5.
		controller.ProcessEnd(controller.completeCoin, expValue, -immCash);
		// Friend help data is cleared so the rebuilt panel and the next visit treat the building
		// as not helped.
		controller.friendYN = "";
		controller.friendID = "";
		controller.friendPicture = "";
		
		playerManager.UseCash(immCash);
		controller.OriColor();
		// Start runs with isComplete now false, so it rebuilds the UI and ticker for a full
		// productionTime and restores the transition list to HouseWorkEndState.
		Start();
	}
	
	void Update(){
		// Records when and where the press began, for the tap test on release.
		if(Input.GetMouseButtonDown(0)){
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		
		if(Input.GetMouseButton(0)){
			bool mouseCheck = true;
			// Picks are made through the second camera in Camera.allCameras, so at least two
			// cameras must exist.
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			mouseCheck = true;	

			if(Physics.Raycast(ray, out hitInfo)){
				// When the pointer is on one of these HUD buttons and the player manager's own
				// raycast is on the sea decoration or the buy icon, the info panel is hidden and
				// the building's color restored.
				if(hitInfo.transform.gameObject.name=="ButtonFriendRequest(Clone)" || hitInfo.transform.gameObject.name=="ButtonQuest(Clone)" ||
					hitInfo.transform.gameObject.name=="CashButton(Clone)" || hitInfo.transform.gameObject.name=="Button_Arrow"){

					if(Application.loadedLevelName=="Level"){
						if(playerManager.raycastController.hit.collider.gameObject.name=="FishingDeco_sea(Clone)" || playerManager.raycastController.hit.collider.gameObject.name=="BuyIcon"){
							
							HideInfo();
							controller.OriColor();
						}
					}
				}
				
				// Hits on the GUI or FriendGUI layers belong to the interface, so they do not move
				// the building.
				if(hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("FriendGUI"))
					mouseCheck = false;
				
			}
			
			if(mouseCheck){
				float hitDistance = Vector3.Distance(hitPosi,Input.mousePosition);
				
				if(Application.loadedLevelName=="Level"){
				
					// While the button is held on the home map, the controller handles dragging
					// the building.
					controller.ControllerMove();		
				}						
			}		
		}
		
		// A release counts as a tap only if it comes within 0.5 seconds of the press.
		if(Input.GetMouseButtonUp(0) && Time.time-startTime < 0.5f){
			bool mouseCheck = true;
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			mouseCheck = true;	

			if(Physics.Raycast(ray, out hitInfo)){
				if(hitInfo.transform.gameObject.name=="ButtonFriendRequest(Clone)" || hitInfo.transform.gameObject.name=="ButtonQuest(Clone)" ||
					hitInfo.transform.gameObject.name=="CashButton(Clone)" || hitInfo.transform.gameObject.name=="Button_Arrow"){

					if(Application.loadedLevelName=="Level"){
						if(playerManager.raycastController.hit.collider.gameObject.name=="FishingDeco_sea(Clone)" || playerManager.raycastController.hit.collider.gameObject.name=="BuyIcon"){
							
							HideInfo();
							controller.OriColor();
						}
					}
				}
				
				if(hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("FriendGUI"))
					mouseCheck = false;
			}
			
			if(mouseCheck){
				float hitDistance = Vector3.Distance(hitPosi,Input.mousePosition);
				
				if(Application.loadedLevelName=="Level"){
				
				// Delete and rotate handling run on every tap on the home map, before the
				// selection check.
				controller.ControllerDel();
				controller.ControllerRotate();
					// The building is selected only when the player manager's ray hit its collider
					// or its Sleep icon, no move or remove mode is on, no ShipInfo or Icon_Cancel
					// object exists, and the pointer moved less than 20 pixels.
					if((playerManager.raycastController.hit.collider == collider || playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
						&& !playerManager.modeMove && !playerManager.modeMoveA && !playerManager.modeRemove && !GameObject.FindWithTag("ShipInfo") && !GameObject.FindWithTag("Icon_Cancel")
						&& hitDistance <20.0f){
	
						// The UI children are placed at fixed world coordinates instead of above
						// the building; each lookup is skipped if that child is absent.
						if(gameObject.transform.FindChild("TimerText(Clone)"))
							gameObject.transform.FindChild("TimerText(Clone)").gameObject.transform.position = new Vector3(-671.7164f,-211.0f,-51.38342f);
						
						if(gameObject.transform.FindChild("Info(Clone)"))
							gameObject.transform.FindChild("Info(Clone)").gameObject.transform.position =  new Vector3(-584.4214f,-213.0759f,-49.38342143f);
						
						if(gameObject.transform.FindChild("ProgressBar(Clone)"))
							gameObject.transform.FindChild("ProgressBar(Clone)").gameObject.transform.position = new Vector3(-760.7219f,-212f,-50.38342f);
						
						if(gameObject.transform.FindChild("Warning_Panel_Imm(Clone)"))
							gameObject.transform.FindChild("Warning_Panel_Imm(Clone)").gameObject.transform.position = new Vector3(-597.2965f,-80.15349f,-24f);
						
						// Showing the UI mirrors HideInfo: bar, timer renderer and the whole info
						// panel.
						gagebarObject.SendMessage("ShowGageBar");
						timerObject.renderer.enabled = true;
						infoObject.SetActiveRecursively(true);	
						
						controller.SelectedColor();
						
					}else{	
						// Any other tap closes the panel after 0.1 seconds and takes away the
						// selection color.
						Invoke("HideInfo", 0.1f);
						controller.OriColor();
					}
				}
				
				else if(Application.loadedLevelName=="LevelFriend"){
					// On a friend's map, a tap on this building or its Sleep icon gives help if
					// the visitor has helps left and the building has not been helped.
					if(fmm.raycastController.hit.collider==collider || fmm.raycastController.hit.collider==controller.situationIcon.transform.FindChild("Sleep").collider){
						if(hitDistance < 20.0f && fmm.helpCount>0 && controller.friendYN == "N"){
							// Fades the Sleep icon to alpha 0 over 0.5 s, after which iTween calls
							// HideIcon on this building's GameObject.
							iTween.ColorTo
							(controller.situationIcon.transform.FindChild("Sleep").gameObject,iTween.Hash("a",0f,"time",0.5f,"oncomplete","HideIcon","oncompletetarget",gameObject));
							// Setting friendYN to "Y" at once stops a second tap from helping the
							// same building again.
							controller.friendYN = "Y";				
							//액션 추가
							pmc.AddAction(controller.id, controller.map_ID, pmc.level*3, 0);
							fmm.HelpCountM();
							fmm.HelpCount();
							controller.DropCoinIcon(pmc.level*3);
							
							// Each help also adds one to the "help" counter of the sub quest
							// manager, which must exist with tag QuestManager00.
							Sub_QuestManager subQuestM = GameObject.FindGameObjectWithTag("QuestManager00").GetComponent<Sub_QuestManager>();
							subQuestM.QuestCountUp("help",1);
					
						}
					}
				}
			}
				
		}	
	}
	/// <summary>
	/// Hides the info UI without destroying it, so a later tap can show it again; it is also used
	/// through Invoke after a short delay.
	/// </summary>
	void HideInfo(){
		gagebarObject.SendMessage("HideGageBar");
		timerObject.renderer.enabled = false;
		infoObject.SetActiveRecursively(false);
	}
	/// <summary>
	/// Spawns the helpFriend prefab 135 units above the building and fills in the helping friend's
	/// id and picture.
	/// </summary>
	void HelpFriend(){
		GameObject friend = Instantiate(controller.helpFriend) as GameObject;		
		Vector3 friendPos = controller.gameObject.transform.position;
		friendPos.y +=135.0f;
		friend.transform.position = friendPos;
		SpriteText id = (SpriteText)friend.transform.FindChild("FriendID").GetComponent("SpriteText");
		id.Text = controller.friendID;
		FriendPic pic = (FriendPic)friend.transform.FindChild("FriendPic").GetComponent("FriendPic");
		pic.picUrl = controller.friendPicture; 
	}
}
