/*
 * Runs a factory while it is producing. On entry it picks a duration, builds a progress bar, a
 * countdown and a name panel as hidden children of the factory, and starts a ticker that is handed
 * WorkEnd as its finishing call. In the player's own map it also reports the production start to
 * the server. Update reads the mouse every frame: in the main level a short tap on the factory
 * shows the three panels, and in the friend level a tap can spend one of the friend map's helps to
 * mark the factory as helped and award coins. WorkEnd and ImmWorkEnd both destroy the panels and
 * clear controller.isComplete; the second also pays out at once and charges cash.
 */
using UnityEngine;
using System.Collections;

public class FactoryWorkingState : State {

	public FactoryController	controller;
	/// <summary>
	/// Countdown text built by CreateTimer; only its renderer is toggled to show or hide it, and
	/// HideInfo checks it to see whether the panels still exist.
	/// </summary>
	private GameObject			timerObject;
	private RaycastHit			hitInfo;
	/// <summary>
	/// Name panel built by CreateInformationBG and shown or hidden as a whole with
	/// SetActiveRecursively.
	/// </summary>
	private GameObject			infoObject;
	private PlayerManager		playerManager;
	/// <summary>
	/// Progress bar built by CreateGagebar, shown and hidden through the ShowGageBar and
	/// HideGageBar messages.
	/// </summary>
	public GameObject			gagebarObject;
	/// <summary>
	/// Its fish value is sent, negated, as the player's fish change when the start is reported.
	/// </summary>
	private CostBehaviour		cost;
	private Ray					ray;

	private Vector3 goPosition;
	private Vector3 forwardPosition;
	private Vector3 infoPosition;
	private Vector3 timerPosition;

	/// <summary>
	/// Time.time of the last press; a release counts as a tap only if it comes less than 0.5
	/// seconds later, e.g. press at 10.0 and release at 10.3 gives 0.3.
	/// </summary>
	private float startTime = 0.0f;
	/// <summary>
	/// Screen position of the last press; a release less than 20 pixels away from it counts as a
	/// tap rather than a drag.
	/// </summary>
	private Vector3 hitPosi;

	private PlayerManagerC pmc;
	private FriendMapManager fmm;
	private GameObject info;
	/// <summary>
	/// Read once in Start and used only to choose the language of the name panel.
	/// </summary>
	private string MyCountry;

	/// <summary>
	/// The order matters: cost and the scene's manager must be set before working() reports the
	/// start, and the panels must exist before they are hidden.
	/// </summary>
	void Start(){
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;
		cost = this.GetComponent<CostBehaviour>();
		// Only one manager is looked up per scene: playerManager in "Level", pmc in "LevelFriend";
		// code that uses the other one expects the matching scene.
		if(Application.loadedLevelName == "Level"){	// 메인 레벨에서 멤버 변수 초기화
			GameObject pmG = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = pmG.GetComponent<PlayerManager>();
		}
		else if(Application.loadedLevelName == "LevelFriend"){
			pmc = ((PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC"));
		}
		
		// The single state this one may move to; ImmWorkEnd replaces it with the ready state.
		transition	= new string[1];
		transition[0]	= "FactoryWorkEndState";
		controller	= this.GetComponent<FactoryController>();
		
		controller.HideIcon();
		if(controller.isComplete){
			controller.HideIcon();
		}

		// Production visuals are switched on and the idle marker off while this state runs.
		if(controller.smoke)
			controller.smoke.active = true;
		if(controller.neonSign)
			controller.neonSign.active = true;

		// work off
		if(controller.workOff)
			controller.workOff.active = false;

		// 가게바와 타이머를 만든다
		float product = (controller.isComplete && controller.system_id != 0) ? controller.remainingTime : controller.productionTime;
		// Resumed work starts the gauge from controller.startTime and new work from zero. For
		// resumed work with a nonzero system_id the countdown uses remainingTime, e.g.
		// productionTime 600 and remainingTime 240 give a 240 second countdown and ticker.
		if(controller.isComplete)
		{
			CreateGagebar(controller.startTime, product, 100.0f);
		}
		else
		{
			CreateGagebar(0, product, 100.0f);
		}
		CreateTimer(product);
		CreateInformationBG();
		
		// The ticker receives the same duration as the timer, together with the name WorkEnd, so
		// renaming WorkEnd means changing this string too.
		ProcessTicker.StartTicker(this.gameObject, product, "WorkEnd");

		// All three panels start hidden until a tap on the factory shows them.
		gagebarObject.SendMessage("HideGageBar");
		timerObject.renderer.enabled = false;
		infoObject.SetActiveRecursively(false);
		
		if(Application.loadedLevelName == "LevelFriend"){
			fmm = ((FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager"));
			// The help icon appears only while the friend map has helps left and this factory has
			// not been helped yet ("N").
			if(fmm.helpCount > 0 && controller.friendYN == "N"){
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
			}
			// A factory that was already helped shows the helper's name and picture above it
			// instead.
			if(controller.friendYN == "Y"){
				HelpFriend();
			}
		}
		
		// The start is reported for new work and for resumed work whose system_id is 0; in both
		// cases product equals productionTime, so end_time matches the countdown.
		if((!controller.isComplete) || (controller.isComplete && controller.system_id == 0)){
			// 작업 시작 기록 저장
			working();
		}
	}

	void working(){
		// Removing "(Clone)" turns an object named "Factory_03(Clone)" into "Factory_03", which is
		// sent as both item_id and item_type.
		string type = this.transform.name;
		type=type.Replace("(Clone)",string.Empty);

		long map = controller.map_ID;
		Hashtable work = new Hashtable ();
		work["command"] = "start";
		work["map_id"] = map.ToString();
		work["item_id"] = type.ToString(); //system_id
		work["end_time"] = controller.productionTime.ToString();
		work["catch_gold"] = controller.completeCoin.ToString();
		work["catch_exp"] = controller.completeExpValue.ToString();
		work["catch_fish"] = "0";
		work["item_type"] = type; //system_type

		// Only the fish total changes in this report, e.g. cost.fish 30 is sent as my_fish "-30",
		// with level, gold, cash and exp at zero.
		AddAction(work, 0, 0, 0, -cost.fish, 0);
	}

	void CreateInformationBG() {
		// 정보 배경을 만든다.
		infoObject = Instantiate(Resources.Load("Prefab/GUI/Info/Info") as GameObject) as GameObject;

		// 정보 배경 이름을 설정한다.
		SpriteText text = (SpriteText)infoObject.transform.FindChild("Name").GetComponent("SpriteText");

		// Matching is on the full instance name, so an unlisted name leaves the Name text as the
		// prefab has it. Within each case the else-if chain sets at most one language, and a
		// country other than KOR, ENG or CHN also leaves the prefab text.
		switch (gameObject.name) {
		case "Factory_01(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 건조 공장";	else
							if (MyCountry == "ENG")		text.Text = "Dried Fish Factory";	else
							if (MyCountry == "CHN")		text.Text = "鱼干加工厂";		break;
		case "Factory_02(Clone)":	if (MyCountry == "KOR")		text.Text = "사료 공장";			else
									if (MyCountry == "ENG")		text.Text = "Fish Feed Factory";	else
									if (MyCountry == "CHN")		text.Text = "鱼饲料厂";			break;
		case "Factory_03(Clone)":	if (MyCountry == "KOR")		text.Text = "어묵 공장";				else 
									if (MyCountry == "ENG")		text.Text = "Fish Cake Factory";	else
									if (MyCountry == "CHN")		text.Text = "鱼丸加工厂";		break;
		case "Factory_04(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 까스 공장";		else
									if (MyCountry == "ENG")		text.Text = "Fish Katsu Factory";	else
									if (MyCountry == "CHN")		text.Text = "炸鱼排加工厂";		break;
		case "Factory_05(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 비늘 공장";		else
									if (MyCountry == "ENG")		text.Text = "Fish Scale Factory";	else
									if (MyCountry == "CHN")		text.Text = "鱼鳞厂";				break;
		case "Factory_06(Clone)":	if (MyCountry == "KOR")		text.Text = "통조림 공장";		else
									if (MyCountry == "ENG")		text.Text = "Canned Food Factory";	else
									if (MyCountry == "CHN")		text.Text = "罐头食品厂";			break;
		case "Factory_07(Clone)":	if (MyCountry == "KOR")		text.Text = "새우 버거 공장";		else
									if (MyCountry == "ENG")		text.Text = "Shrimp Burger Factory";	else
									if (MyCountry == "CHN")		text.Text = "虾汉堡厂";			break;
		case "Factory_08(Clone)":	if (MyCountry == "KOR")		text.Text = "젓갈 공장";			else
									if (MyCountry == "ENG")		text.Text = "";					else
									if (MyCountry == "CHN")		text.Text = "鱼酱加工厂";			break;
		case "Factory_09(Clone)":	if (MyCountry == "KOR")		text.Text = "문어 공장";			else
									if (MyCountry == "ENG")		text.Text = "Canned Octopus Factory";	else
									if (MyCountry == "CHN")		text.Text = "章鱼罐头厂";			break;
		case "Factory_10(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 소스 공장";		else
									if (MyCountry == "ENG")		text.Text = "Fish Sauce Factory";	else
									if (MyCountry == "CHN")		text.Text = "鱼酱油厂";			break;
		case "Factory_11(Clone)":	if (MyCountry == "KOR")		text.Text = "비료 공장";			else
									if (MyCountry == "ENG")		text.Text = "Fertilizer Factory";	else
									if (MyCountry == "CHN")		text.Text = "肥料厂";				break;
		case "Factory_12(Clone)":	if (MyCountry == "KOR")		text.Text = "마른 오징어 공장";	else
									if (MyCountry == "ENG")		text.Text = "Dried Squid Factory";	else
									if (MyCountry == "CHN")		text.Text = "干鱿鱼加工厂";		break;
		case "Factory_13(Clone)":	if (MyCountry == "KOR")		text.Text = "냉동 식품 공장";		else
									if (MyCountry == "ENG")		text.Text = "Frozen Food Factory";	else
									if (MyCountry == "CHN")		text.Text = "冷冻食品厂";			break;
		case "Factory_14(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 기름 공장";		else
									if (MyCountry == "ENG")		text.Text = "Fish Oil Factory";	else
									if (MyCountry == "CHN")		text.Text = "鱼油厂";				break;
		case "Factory_15(Clone)":	if (MyCountry == "KOR")		text.Text = "제약 공장";			else
									if (MyCountry == "ENG")		text.Text = "Pharmaceutical Factory";	else
									if (MyCountry == "CHN")		text.Text = "制药厂";				break;
		case "Factory_16(Clone)":	if (MyCountry == "KOR")		text.Text = "해산물 완자 공장";	else
									if (MyCountry == "ENG")		text.Text = "Fish Nuggets Factory";	else
									if (MyCountry == "CHN")		text.Text = "海鲜丸加工厂";		break;
		case "Factory_17(Clone)":	if (MyCountry == "KOR")		text.Text = "전기 뱀장어 공장";	else
									if (MyCountry == "ENG")		text.Text = "Electric Eel Generator";	else
									if (MyCountry == "CHN")		text.Text = "电鳗电站";				break;
		case "Factory_18(Clone)":	if (MyCountry == "KOR")		text.Text = "먹물 제조 공장";		else
									if (MyCountry == "ENG")		text.Text = "Squid Ink Factory";	else
									if (MyCountry == "CHN")		text.Text = "乌贼墨制造厂";		break;
		case "Factory_19(Clone)":	if (MyCountry == "KOR")		text.Text = "크라제 버거 공장";	else
									if (MyCountry == "ENG")		text.Text = "";					else
									if (MyCountry == "CHN")		text.Text = "疯狂汉堡厂";			break;
		case "Factory_20(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 커피 공장";		else
									if (MyCountry == "ENG")		text.Text = "Fish Coffee Shop";	else
									if (MyCountry == "CHN")		text.Text = "鱼咖啡厅";	break;
		case "Factory_21(Clone)":	if (MyCountry == "KOR")		text.Text = "오징어 순대 공장";	else
									if (MyCountry == "ENG")		text.Text = "Stuffed Squid Factory";	else
									if (MyCountry == "CHN")		text.Text = "乌贼灌肠加工厂 ";		break;
		case "Factory_22(Clone)":	if (MyCountry == "KOR")		text.Text = "키토산 정제 공장";	else
									if (MyCountry == "ENG")		text.Text = "Chitosan Processing Factory";	else
									if (MyCountry == "CHN")		text.Text = "甲壳质加工厂";		break;
		case "Factory_23(Clone)":	if (MyCountry == "KOR")		text.Text = "해파리 가공 공장";	else
									if (MyCountry == "ENG")		text.Text = "Jellyfish Processing Factory";	else
									if (MyCountry == "CHN")		text.Text = "水母加工厂";			break;
		case "Factory_24(Clone)":	if (MyCountry == "KOR")		text.Text = "게장 공장";				else
									if (MyCountry == "ENG")		text.Text = "Crab Processing Factory";	else
									if (MyCountry == "CHN")		text.Text = "蟹加工厂";	break;
		case "Factory_25(Clone)":	if (MyCountry == "KOR")		text.Text = "펫 식품 공장";		else
									if (MyCountry == "ENG")		text.Text = "Pet Food Factory";	else
									if (MyCountry == "CHN")		text.Text = "从无食品厂";	break;
		case "Factory_26(Clone)":	if (MyCountry == "KOR")		text.Text = "고둥 공장";				else
									if (MyCountry == "ENG")		text.Text = "";					else
									if (MyCountry == "CHN")		text.Text = "海螺厂";								break;

		case "Factory_cash_01(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 와인 공장";		else
										if (MyCountry == "ENG")		text.Text = "Fish Wine Factory";	else
										if (MyCountry == "CHN")		text.Text = "鱼葡萄酒厂";			break;
		case "Factory_cash_02(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 주스 공장";		else
										if (MyCountry == "ENG")		text.Text = "Fish Juice Factory";	else
										if (MyCountry == "CHN")		text.Text = "鱼果汁加工厂";		break;
		case "Factory_cash_03(Clone)":	if (MyCountry == "KOR")		text.Text = "진주 공장";				else
										if (MyCountry == "ENG")		text.Text = "Pearl Factory";		else
										if (MyCountry == "CHN")		text.Text = "珍珠厂";				break;
		case "Factory_cash_04(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 아이스크림 공장";	else
										if (MyCountry == "ENG")		text.Text = "Fish Icecream Factory";	else
										if (MyCountry == "CHN")		text.Text = "鱼冰淇淋加工厂";	break;
		case "Factory_cash_05(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 사탕 공장";		else
										if (MyCountry == "ENG")		text.Text = "Fish Candy Factory";	else
										if (MyCountry == "CHN")		text.Text = "鱼糖果厂";			break;
		case "Factory_cash_06(Clone)":	if (MyCountry == "KOR")		text.Text = "해산물 쿠키 공장";	else
										if (MyCountry == "ENG")		text.Text = "Fish Cookie Factory";	else
										if (MyCountry == "CHN")		text.Text = "海鲜饼干加工厂";	break;
		case "Factory_cash_07(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 뼈악기 공장";	else
										if (MyCountry == "ENG")		text.Text = "Ocean Shell Horn Factory";	else
										if (MyCountry == "CHN")		text.Text = "螺号厂";	break;
		case "Factory_cash_08(Clone)":	if (MyCountry == "KOR")		text.Text = "타우린 정제 공장";	else
										if (MyCountry == "ENG")		text.Text = "";	else
										if (MyCountry == "CHN")		text.Text = "牛磺酸加工厂";	break;
		case "Factory_cash_09(Clone)":	if (MyCountry == "KOR")		text.Text = "타코야키 공장";		else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "章鱼小丸子厂";	break;
		case "Factory_cash_10(Clone)":	if (MyCountry == "KOR")		text.Text = "어포 공장";				else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "干鱼片加工厂";	break;
		case "Factory_cash_11(Clone)":	if (MyCountry == "KOR")		text.Text = "생선 발효 공장";		else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "鱼发酵加工厂"; break;
		case "Factory_cash_12(Clone)":	if (MyCountry == "KOR")		text.Text = "관상어 공장";			else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "观赏鱼工厂";		break;
		case "Factory_cash_13(Clone)":	if (MyCountry == "KOR")		text.Text = "지느러미 가공 공장";	else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "鳍片加工厂";		break;
		case "Factory_cash_14(Clone)":	if (MyCountry == "KOR")		text.Text = "오메가3 정제 공장";	else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "欧米伽3加工厂";		break;
		case "Factory_cash_tg12(Clone)":if (MyCountry == "KOR")		text.Text = "물레 방아";				else
										if (MyCountry == "ENG")		text.Text = "";					else
										if (MyCountry == "CHN")		text.Text = "水碓";					break;
		}

		// 정보 배경 친구 정보를 설정한다.
		SpriteText idText = (SpriteText)infoObject.transform.FindChild("FriendID").GetComponent("SpriteText");
		FriendPic pictureSpr = (FriendPic)infoObject.transform.FindChild("FriendPic").GetComponent("FriendPic");

		// The helper's id and picture are filled in only when the factory was helped; otherwise
		// both parts are disabled so the panel shows just the name.
		if (controller.friendYN == "Y") {
			idText.Text = controller.friendID;
			pictureSpr.picUrl = controller.friendPicture;
		} else {
			idText.enabled = false;
			pictureSpr.enabled = false;
		}

		// 위치 조정
		forwardPosition = controller.completeObject.transform.forward * 30.0f;
		infoPosition = controller.completeObject.transform.position + forwardPosition;
		infoPosition.y += 138.0f;
		infoPosition.z -= 10.0f;
		// Being a child of the factory lets Update find the panel by its clone name, and it goes
		// away when the factory is destroyed.
		infoObject.transform.parent = this.gameObject.transform;
	}
	
	public void CreateGagebar (float _start, float _time, float _height){
		// 게이지바를 만든다.
		gagebarObject = Instantiate(Resources.Load("Prefab/GUI/Info/ProgressBar") as GameObject) as GameObject;
		
		// 게이지바 시간을 설정한다.
		ProgressBarController gageBarScript = gagebarObject.GetComponent<ProgressBarController>();
		// Passes the start offset, a fixed 18.7 and the total duration, in that order, to the
		// bar's controller.
		gageBarScript.StartGageBar(_start, 18.7f, _time);
		
		// Parented to the factory so Update can find it by the name "ProgressBar(Clone)".
		gagebarObject.transform.parent = this.gameObject.transform;
	}
	
	private void CreateTimer (float _Time){
		// 타이머를 만든다.
		timerObject = Instantiate(Resources.Load("Prefab/GUI/Info/TimerText") as GameObject) as GameObject;
		// 타이머를 설정한다.
		timerObject.SendMessage("SetTime", _Time);

		// Parented for the same reason, under the name "TimerText(Clone)".
		timerObject.transform.parent = this.gameObject.transform;
	}
	
	
	/// <summary>
	/// Clearing isComplete means the next time this state starts, it treats the work as new: it
	/// uses productionTime, starts the gauge at zero and reports the start again.
	/// </summary>
	public void WorkEnd(){
		
		Destroy(gagebarObject);
		Destroy(timerObject);
		Destroy(infoObject);

		// 작업 완료 상태로 변경
		SendMessage("SetState", "FactoryWorkEndState");
		
		// 공장 작업 완료 변수 초기화
		controller.isComplete = false;
	}
	
	/// <summary>
	/// Finishes production at once for immCash premium currency; it expects playerManager, which
	/// Start sets only in the "Level" scene.
	/// </summary>
	public void ImmWorkEnd(int immCash){
		Destroy(gagebarObject);
		Destroy(timerObject);
		Destroy(infoObject);
		
		// end ticker
		ProcessTicker ticker = this.GetComponent<ProcessTicker>();
		// Stopping the ticker keeps it from later calling WorkEnd on panels that are already gone.
		ticker.EndTicker();
		
		// 작업 완료 상태로 변경
		transition = new string[1];
		transition[0] = "FactoryWorkReadyState";

		// 공장 작업 완료 변수 초기화
		controller.isComplete = false;
		
		// Experience is granted only while the player is below the maximum, e.g. maxExp 1000 and
		// currentExperience 1000 give dropExp 0.
		if(playerManager.maxExp > playerManager.currentExperience)
			controller.dropExp = controller.completeExpValue;
		else
			controller.dropExp = 0;

		// 수령 아이콘을 비활성화 한다.
		controller.HideIcon();
		
		// Coins, experience and the negated cash cost are handed to the controller together.
		controller.ProcessEnd(controller.completeCoin, controller.dropExp, -immCash);
		// Clearing the help fields lets the next production cycle start as unhelped.
		controller.friendYN		= "";
		controller.friendID		= "";
		controller.friendPicture = "";
		controller.OriColor();
		playerManager.UseCash(immCash);
	}

	/// <summary>
	/// Each frame has three steps: a press records the time and position, holding drives
	/// ControllerMove, and a short release decides whether to show or hide the panels or to help.
	/// </summary>
	void Update (){
		if(Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		
		if(Input.GetMouseButton(0)){
			bool isTouched = true;
			
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			isTouched = true;
			if (Physics.Raycast(ray,out hitInfo)){
				// When one of these HUD buttons is hit and the main level's last raycast was on
				// the sea decoration or the buy icon, the panels close and the factory loses its
				// highlight.
				if(hitInfo.transform.gameObject.name == "ButtonFriendRequest(Clone)" || 
				   hitInfo.transform.gameObject.name == "ButtonQuest(Clone)" ||
				   hitInfo.transform.gameObject.name == "CashButton(Clone)" ||
				   hitInfo.transform.gameObject.name == "Button_Arrow" ){
					
					if(Application.loadedLevelName == "Level"){
						if(playerManager.raycastController.hit.collider.gameObject.name == "FishingDeco_sea(Clone)" ||
						   playerManager.raycastController.hit.collider.gameObject.name == "BuyIcon"){
							HideInfo();
							controller.OriColor();
						}
					}
				}
				
				// A hit on the GUI or FriendGUI layer belongs to the interface, so the factory
				// ignores this touch.
				if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
					isTouched = false;
				}
			}
			
			// While held over the world in the main level, ControllerMove is called every frame.
			if(isTouched == true) {
				float startHitDistance = Vector3.Distance(hitPosi, Input.mousePosition);
				if(Application.loadedLevelName == "Level"){
					// 건설 부지 표시 메소드를 호출한다.
					controller.ControllerMove();
				}
			}
		}
		
		// Only a release within 0.5 seconds of the press is treated as a tap.
		if ((Input.GetMouseButtonUp(0)) && ((Time.time - startTime) < 0.5f)){
			bool isTouched = true;
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			isTouched = true;
			if (Physics.Raycast(ray,out hitInfo)){
				if(hitInfo.transform.gameObject.name == "ButtonFriendRequest(Clone)" || 
					hitInfo.transform.gameObject.name == "ButtonQuest(Clone)" ||
					hitInfo.transform.gameObject.name == "CashButton(Clone)" ||
					hitInfo.transform.gameObject.name == "Button_Arrow" ){
					
					if(Application.loadedLevelName == "Level"){
						if(playerManager.raycastController.hit.collider.gameObject.name == "FishingDeco_sea(Clone)" ||
						   playerManager.raycastController.hit.collider.gameObject.name == "BuyIcon"){
							HideInfo();
							controller.OriColor();
						}
					}
				}
				
				if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
					isTouched = false;
				}
			}
			
			if(isTouched == true) {
				float endHitDistance = Vector3.Distance(hitPosi, Input.mousePosition);
				
				if(Application.loadedLevelName == "Level"){
					// 건설 부지 숨김 메소드를 호출한다.
					controller.ControllerDel();
					// These run on every qualifying tap in the main level, before the check for
					// whether this factory was the target.
					controller.ControllerRotate();
	
					// The panels open only if the last raycast hit this factory or its Sleep icon,
					// no move or remove mode is on, no ShipInfo or Icon_Cancel object exists, and
					// the pointer moved under 20 pixels. A 35 pixel drag goes to the hide branch.
					if( (playerManager.raycastController.hit.collider == this.collider || 
					    playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider )
						&& playerManager.modeMoveA == false && playerManager.modeMove == false
						&& playerManager.modeRemove == false
						&& !GameObject.FindWithTag("ShipInfo") && !GameObject.FindWithTag("Icon_Cancel") && endHitDistance < 20.0f) {
						
						// Each panel is looked up by its clone name under this factory and moved
						// to a fixed position before being shown.
						if(this.gameObject.transform.FindChild("TimerText(Clone)")){
							this.gameObject.transform.FindChild("TimerText(Clone)").gameObject.transform.position
									= new Vector3(-671.7164f,-211,-51.38342f);
						}
						if(this.gameObject.transform.FindChild("Info(Clone)")){
							this.gameObject.transform.FindChild("Info(Clone)").gameObject.transform.position
									= new Vector3(-584.4214f,-213.0759f,-49.38342f);
						}
						if(this.gameObject.transform.FindChild("ProgressBar(Clone)")){
							this.gameObject.transform.FindChild("ProgressBar(Clone)").gameObject.transform.position
									= new Vector3(-760.7219f,-212,-50.38342f);
						}	
						if(this.gameObject.transform.FindChild("Warning_Panel_Imm(Clone)")){
							this.gameObject.transform.FindChild("Warning_Panel_Imm(Clone)").gameObject.transform.position
									= new Vector3(-597.2965f,-80.15349f,-24);
						}
						
						gagebarObject.SendMessage("ShowGageBar");
						timerObject.renderer.enabled = true;
						infoObject.SetActiveRecursively(true);
						controller.SelectedColor();
					}
					else{
						// The hide is delayed by 0.1 seconds, and HideInfo checks first that the
						// timer still exists.
						this.Invoke("HideInfo", 0.1f);
						controller.OriColor();
					}
				}
				else if(Application.loadedLevelName == "LevelFriend"){	// 친구 맵에서 
					// 구조물 클릭 상황(정보창과 도움주기기 아이콘)을 구분하여 처리한다.
					if(fmm.raycastController.hit.collider == this.collider ||
					   fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider){
						// 도움 주기가 가능한 상황이면 도움주기를 한다.
						if(endHitDistance < 20.0f && fmm.helpCount > 0 && controller.friendYN == "N"){
							// Marking the factory as helped first means a second tap fails the "N"
							// check and cannot help twice.
							controller.friendYN = "Y";
							// Fades the Sleep icon to transparent over 0.5 seconds, then calls
							// HideIcon on this game object.
							iTween.ColorTo(controller.situationIcon.transform.FindChild ("Sleep").gameObject,
										iTween.Hash("a", 0, "time", 0.5, "oncomplete", "HideIcon", "oncompletetarget", gameObject));
							// The reward is three times the visitor's level, e.g. level 7 gives 21
							// coins; the same amount is shown by DropCoinIcon.
							pmc.AddAction(controller.id, controller.map_ID, pmc.level*3, 0);
							fmm.HelpCountM();
							fmm.HelpCount();
							controller.DropCoinIcon(pmc.level*3);
		
							// 퀘스트 호출
							Sub_QuestManager Quest = GameObject.FindGameObjectWithTag ("QuestManager00").GetComponent<Sub_QuestManager>();
							// Each successful help raises the "help" quest counter by one.
							Quest.QuestCountUp ("help", 1);
						}
					}
				}
			}	
		}
	}

	/// <summary>
	/// The timer check keeps a delayed call from touching panels that WorkEnd or ImmWorkEnd already
	/// destroyed.
	/// </summary>
	private void HideInfo() {
		if (timerObject != null && timerObject.active) {
			gagebarObject.SendMessage("HideGageBar");
			timerObject.renderer.enabled = false;
			infoObject.SetActiveRecursively(false);
		}
	}

	
	/// <summary>
	/// Spawns the controller's help effect 135 units above the factory and fills in the helper's id
	/// and picture.
	/// </summary>
	private void HelpFriend() {
		GameObject helpEect = Instantiate( controller.helpFriend ) as GameObject ;
		Vector3 helpPosi	= this.gameObject.transform.position;
		helpPosi.y += 135.0f;
		helpEect.transform.position = helpPosi;
		
			
		SpriteText idText = (SpriteText)helpEect.transform.FindChild("FriendID").GetComponent("SpriteText");
		idText.Text = controller.friendID;
		
		FriendPic pictureSpr = (FriendPic)helpEect.transform.FindChild("FriendPic").GetComponent("FriendPic");
		pictureSpr.picUrl = controller.friendPicture;
	}
	
	/// <summary>
	/// Wraps the one action in a list inside a table of player changes, encodes it with MiniJSON,
	/// and posts the UTF-8 bytes to map.php with the player's day_id.
	/// </summary>
	void AddAction (Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		// 서버에 시설 올리기 데이터를 보낸다.
		ArrayList items = new ArrayList();
		items.Add(action);

		Hashtable drop = new Hashtable();

		drop["my_level"] = levelUp.ToString();
		drop["my_gold"] = getCoin.ToString();
		drop["my_cash"] = getCash.ToString();
		drop["my_fish"] = getFish.ToString();
		drop["my_exp"] = getExp.ToString();
		drop["actions"] = items;
		
		string jsonString = MiniJSON.jsonEncode(drop);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		string serverUrlMine = playerManager.dioUrl + "map.php?day_id="+playerManager.dayId;
		Hashtable head = new Hashtable();
		head.Add("Content-Type", "application/json");
		// Content-Length is set from the encoded byte count, not from the string length, so
		// multibyte text is counted correctly.
		head.Add("Content-Length", postData.Length);
		WWW www = new WWW(serverUrlMine,postData, head);
		// The request runs in a coroutine, so this method returns before the server replies.
		StartCoroutine(WaitRoutineOfAddAction(www));
		items.Remove(action);
	}
	
	/// <summary>
	/// The request is disposed only when there is no error and the reply body is exactly "1"; any
	/// other outcome is left as it is and not retried.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		yield return www;
		if(www.error == null) {
			if(www.text == "1"){
				www.Dispose();
			}
		}
	}
}
