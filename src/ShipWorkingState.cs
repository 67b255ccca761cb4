/*
 * Runs a ship's fishing phase as a Unity state component. On Start it works out how long the work
 * still has to run, builds a progress bar, timer text, fishing model and info panel as children of
 * the ship, hides them, and starts a ProcessTicker that calls EndWork by name when the time runs
 * out. Update turns a short click or tap on the ship into showing or hiding those children; in the
 * "LevelFriend" scene the tap is instead a one-time help action. EndWork and ImmEndWork destroy
 * the four child objects and switch to ShipWorkEndState, while ImmEndWork2 settles the catch on
 * the spot and switches to ShipWorkReadyState. The child fields are set only by Start's Create
 * calls, so every end and hide path relies on Start having run first.
 */
using System;
using System.Collections;
using UnityEngine;

public class ShipWorkingState : State {

	/// <summary>
	/// ShipController on the same GameObject, fetched in Start; nearly every method reads its
	/// timing, fish and friend fields.
	/// </summary>
	public ShipController controller;
	/// <summary>
	/// Progress bar, timer text and info panel below are created in Start, parented to this ship,
	/// kept hidden until a tap shows them, and destroyed when the work ends.
	/// </summary>
	GameObject gagebarObject;
	GameObject timerObject;
	GameObject infoObject;
	/// <summary>
	/// Filled by Update's raycast from the second camera in Camera.allCameras.
	/// </summary>
	RaycastHit hitInfo;
	/// <summary>
	/// Fishing model picked by ship name and heading in CreateFisingObject; stays null for names
	/// that method does not list.
	/// </summary>
	GameObject fishingObject;
	/// <summary>
	/// Set in Start only in the "Level" scene, and looked up again by the parameterless drop
	/// methods; Update's "Level" branch and the cash-end methods depend on it.
	/// </summary>
	PlayerManager playerManager;

	/// <summary>
	/// Press time and screen position from mouse-down, kept so mouse-up can measure how long the
	/// press lasted and how far it moved.
	/// </summary>
	float startTime = 0f;
	Vector3 hitPosi;
	GameObject playerObject;
	GameObject qgo;
	/// <summary>
	/// pmc and fmm are set only in the "LevelFriend" scene and used only by that scene's branches.
	/// </summary>
	PlayerManagerC pmc;
	FriendMapManager fmm;
	GameObject info;
	/// <summary>
	/// Read once in Start and used by CreateInformationBG to choose the language of the name label.
	/// </summary>
	string MyCountry;
	

	void Start () {
		// Must be read before CreateInformationBG runs further down, since that method branches on
		// this value.
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;
		controller = transform.GetComponent<ShipController>();
		// Sets the inherited transition list to the single state name that EndWork and ImmEndWork
		// later pass to SetState.
		transition = new string[1]{"ShipWorkEndState"};

		// The situation icon is hidden on entry; the friend-scene branch below may show it again
		// with the help icon.
		controller.situationIcon.active = false;
		// The scene name picks which manager objects are looked up; in any other scene
		// playerManager, pmc and fmm all stay null.
		if(Application.loadedLevelName == "Level") {
			playerObject = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = playerObject.GetComponent<PlayerManager>();
		} else if (Application.loadedLevelName == "LevelFriend") {
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
			fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");

			// A friend visitor sees the help icon only while the map still has help left and
			// nobody has helped this ship yet ("N"); "Y" means help was already given, so the
			// heart from HelpFriend is shown instead.
			if(fmm.helpCount > 0 && controller.friendYN == "N") {
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
			}
			if(controller.friendYN == "Y") {
				HelpFriend();
			}
		}

		// Full controller.time is used unless isComplete is true and catch_yn is "N"; only then
		// does the saved remainingTime apply. Example: isComplete true, catch_yn "N", time 600,
		// remainingTime 240 gives a 240-second run; with catch_yn "Y" it would be 600.
		float _remain = 0f;
		if(!controller.isComplete || controller.catch_yn != "N") {
			_remain = controller.time;
		} else {
			_remain = controller.remainingTime;
		}

		// A false isComplete marks freshly started work, so the quest counter and the working
		// sound fire only then and not again when the state is rebuilt for work already under way.
		if(!controller.isComplete) {
			GameObject questManager_ = GameObject.FindGameObjectWithTag("QuestManager");
			Sub_QuestManager qm_ = questManager_.GetComponent<Sub_QuestManager>();
			qm_.QuestCountUp("fishwork", 1);

			Instantiate(controller.shipWorkingSound);
			// Removes whatever object carries the ShipFishingSound tag four seconds from now,
			// found at the moment of this call.
			Destroy(GameObject.FindWithTag("ShipFishingSound"), 4f);
		}
		

		// Work already under way starts its gauge from controller.startTime, fresh work from zero;
		// both use the same _remain length.
		if(controller.isComplete == true) {
			CreateGagebar(controller.startTime, _remain);
		} else {
			CreateGagebar(0f, _remain);
		}

		// isComplete is cleared only after the _remain choice and the gauge start have read it;
		// moving this reset earlier would always take the fresh-work paths.
		controller.isComplete = false;
		controller.system_id = 0;

		// The four UI objects must exist before the hide calls below and before Update or any end
		// method touches them.
		CreateTimer(_remain);
		CreateFisingObject();	
		CreateInformationBG();

		// Everything starts hidden; Update shows it when the ship itself is tapped.
		gagebarObject.SendMessage("HideGageBar");
		timerObject.renderer.enabled = false;
		infoObject.SetActiveRecursively(false);
		
		// The ticker runs for _remain seconds and then calls EndWork on this GameObject by name.
		ProcessTicker.StartTicker(gameObject, _remain, "EndWork");
		controller.OriginalColor();
	}

	/// <summary>
	/// Reached when the ticker runs out: removes the four children, then asks the state machine
	/// through the SetState message to move to ShipWorkEndState.
	/// </summary>
	public void EndWork() {
		Destroy(gagebarObject);
		Destroy(timerObject);
		Destroy(fishingObject);
		Destroy(infoObject);

		SendMessage("SetState", "ShipWorkEndState");		
		controller.isComplete = false;
	}

	/// <summary>
	/// Ends the work early for cash. It destroys the children, switches to ShipWorkEndState,
	/// charges immCash through playerManager, records an "end_cash" action, and calls EndTicker on
	/// this GameObject's ProcessTicker last. playerManager is only set in the "Level" scene, so
	/// this call needs that scene.
	/// </summary>
	public void ImmEndWork(int immCash) {
		ProcessTicker _ticker = this.GetComponent<ProcessTicker>();

		Destroy (gagebarObject);
		Destroy (timerObject);
		Destroy (fishingObject);
		Destroy (infoObject);
		
		// The Hashtable carries the command name and map id to controller.AddAction; the numeric
		// arguments are zero apart from the cash, which is passed negated, so 30 cash becomes -30.
		Hashtable _hs = new Hashtable();
		_hs["command"] = "end_cash";
		_hs["map_id"] = controller.map_ID;

		SendMessage("SetState", "ShipWorkEndState");	
		controller.isComplete = false;

		playerManager.UseCash(immCash);
		controller.AddAction(_hs, 0, 0, - immCash, 0, 0);

		_ticker.EndTicker();
	}

	/// <summary>
	/// Finishes the work and collects the catch in one step for cash, moving to ShipWorkReadyState
	/// instead of ShipWorkEndState. The fish are first added through AddFishBG, then the warehouse
	/// is compared with the fish count that AddFishBG leaves behind.
	/// </summary>
	void ImmEndWork2(int immCash) {
		ProcessTicker _ticker = this.GetComponent<ProcessTicker>();
		
		transition = new string[1] {"ShipWorkReadyState"};
		controller.isComplete = false;
		playerManager.AddFishBG(controller.getFish);

		//어창이 찬 경우와 그렇지 못한 경우
		if(playerManager.hasWarehouse >= playerManager.hasFish) {
			Destroy(gagebarObject);
			Destroy(timerObject);
			Destroy(fishingObject);
			Destroy(infoObject);

			//경험치 얻기
			int _tempExp = 0;
			// The experience icon drops only while current experience is below maxExp, but
			// AddAction further down is passed completeExpValue whether or not this branch runs.
			if(playerManager.maxExp > playerManager.currentExperience) {
				_tempExp = controller.completeExpValue;	
				controller.DropExpIcon(_tempExp);						
			}

			//SeaRefresh
			GameObject _tempSeaRefresh = Instantiate(controller.seaRefreshPrefab) as GameObject;
			SeaRefreshController _tempSeaController = _tempSeaRefresh.GetComponent("SeaRefreshController") as SeaRefreshController;
			_tempSeaController.time = controller.time * 2f;
			Vector3 _seaPos = transform.position;
			_seaPos.x -= 50f;
			_seaPos.z -= 50f;
			_tempSeaRefresh.transform.position = _seaPos;

			Hashtable _hs = new Hashtable();
			_hs["command"] = "end";
			_hs["map_id"] = controller.map_ID;
			// A ship whose GameObject name contains "cash" is reported with item_gubun "3", every
			// other ship with "1".
			if(gameObject.name.Contains("cash")) {
				_hs["item_gubun"] = "3";
			} else {
				_hs["item_gubun"] = "1";
			}
			_hs["fish_count"] = controller.getFish.ToString();
			// fishCount is a running total on the controller; this work's getFish is added to it
			// and also sent as fish_count.
			controller.fishCount += controller.getFish;
			
			SendMessage("SetState", "ShipWorkReadyState");

			// Friend fields are cleared so the next round of work starts with no helper recorded.
			controller.friendYN = string.Empty;
			controller.friendID = string.Empty;
			controller.friendPicture = string.Empty;

			controller.DropFishIcon(controller.getFish);

			// The cash is charged here and AddAction receives -immCash along with getFish and
			// completeExpValue, so the whole completion is recorded as one action.
			playerManager.UseCash(immCash);
			controller.AddAction(_hs, 0, 0, - immCash, controller.getFish, controller.completeExpValue);
			
			_ticker.EndTicker();
		} else if (playerManager.hasWarehouse < playerManager.hasFish) {
			//창고를 늘리세요.
			GameObject _obj = Instantiate(controller.warningWarehouse) as GameObject;
			playerManager.UseFishBG(controller.getFish);
		}
		// The ship's colour is restored on both branches.
		controller.OriginalColor();
	}

	/// <summary>
	/// Spawns a fish icon to the upper right of the ship, then adds fish to PlayerManager, capped
	/// by the free warehouse space. Example: hasWarehouse 50, hasFish 45, getFish 10 gives _addFish
	/// 5; 5 is not greater than 10, so AddFish(5) runs. With getFish 3, AddFish(3) runs.
	/// </summary>
	void DropFishIcon() {
		//생선 아이콘
		Vector3 _pos = transform.position + transform.up*5 + transform.right*10;
		GameObject _fishIcon = Instantiate(controller.fishIconPrefab, _pos, Quaternion.identity) as GameObject;
		_fishIcon.SendMessage ("SetFishValue", controller.getFish);	

		// Looks PlayerManager up again by tag instead of relying on the field set in Start.
		playerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerObject.GetComponent<PlayerManager>();

		int _addFish = playerManager.hasWarehouse - playerManager.hasFish;
		if(_addFish > controller.getFish) {
			playerManager.AddFish(controller.getFish);
		} else {
			playerManager.AddFish(_addFish);
		}
	}

	/// <summary>
	/// Always grants a single experience point, both on the icon and through AddExp.
	/// </summary>
	void DropExpIcon() {
		Vector3 _pos = transform.position + transform.up*10;
		GameObject expIcon = Instantiate(controller.expIconPrefab, _pos, Quaternion.identity) as GameObject;
		expIcon.SendMessage ("SetExpValue", 1);
		
		playerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerObject.GetComponent<PlayerManager>();

		playerManager.AddExp(1);
	}

	/// <summary>
	/// Turns a short press into a tap. Mouse-down records the time and position; a mouse-up within
	/// 0.5 seconds raycasts from the second camera. If that ray hits an object on the "GUI" or
	/// "FriendGUI" layer, isBool is cleared and the ship ignores the tap.
	/// </summary>
	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}

		if(Input.GetMouseButtonUp(0) && (Time.time - startTime < 0.5f)) {
			Ray ray;
			bool isBool = true;
			
			ray = Camera.allCameras[1].ScreenPointToRay (Input.mousePosition);
			isBool = true;
			if (Physics.Raycast (ray, out hitInfo)) {
				// In "Level", a tap on one of these named buttons hides the panel when the
				// player's own raycast controller last hit the sea decoration or the BuyIcon.
				if(hitInfo.transform.gameObject.name == "ButtonFriendRequest(Clone)" ||  hitInfo.transform.gameObject.name == "ButtonQuest(Clone)" || hitInfo.transform.gameObject.name == "CashButton(Clone)" || hitInfo.transform.gameObject.name == "Button_Arrow") {
					if(Application.loadedLevelName == "Level") {
						if(playerManager.raycastController.hit.collider.gameObject.name == "FishingDeco_sea(Clone)" || playerManager.raycastController.hit.collider.gameObject.name == "BuyIcon") {
							HideInfo();
							controller.OriginalColor();
						}
					}
					
				}

  				if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI") ) {
					isBool = false;
				}
			}
			if(isBool) {
				// Distance in screen pixels between press and release; only moves under 20 pixels
				// count as a tap on the ship rather than a drag.
				float _mousedistance = Vector3.Distance(hitPosi, Input.mousePosition);
				if(Application.loadedLevelName == "Level") {
					// ControllerRemove runs on every accepted tap in "Level", before the check on
					// what was hit.
					controller.ControllerRemove();
					// The ship counts as tapped when the player's raycast hit its collider or the
					// collider of the Sleep child of its situation icon.
					if(playerManager.raycastController.hit.collider.gameObject == controller.collider || playerManager.raycastController.hit.collider ==	controller.situationIcon.transform.FindChild("Sleep").collider) {
						// The panel opens only when no move or remove mode is active, no ShipInfo
						// or Icon_Cancel object exists, and the press moved less than 20 pixels.
						if(!playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove && !GameObject.FindWithTag("ShipInfo") && !GameObject.FindWithTag("Icon_Cancel") &&_mousedistance < 20f) {
							gagebarObject.SendMessage ("ShowGageBar");
							timerObject.renderer.enabled = true;
							infoObject.SetActiveRecursively(true);

							controller.SelectedShipColor();
							
							TutorialManager _tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
							QuestManager _qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
							// Tutorial step "TQ_007" on Ship_01 during an active quest swaps the
							// tooltip text and moves the tutorial pointer onto CompleteButton.
							if(_tm.TutorialReturn() == "TQ_007"  && gameObject.name == "Ship_01(Clone)" && _qm.isQuesting && Application.loadedLevelName == "Level") {
								Tutorial_ToolTipController message = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

								// "ENG" and "CHN" get their own text; any other country code falls
								// through to the Korean line.
								if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
									message.ChangeText("Press 'Complete' button to finish fishing");
								} else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
									message.ChangeText("点击‘完成’按钮，就可以完成");
								} else {
									message.ChangeText("Complete버튼을 눌러 어업을 바로 완료 시킬 수 있습니다.");
								
								}
								_tm.CircleOff();
								GameObject circle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
								circle.transform.parent = GameObject.Find("CompleteButton").gameObject.transform;
								circle.transform.position = circle.transform.parent.transform.position;
							}
							// The return skips the delayed HideInfo below, so the panel just shown
							// stays open.
							return;
						}
					}

					// Any other accepted tap, on this ship or anywhere else, hides this ship's
					// panel after 0.1 seconds and restores its colour.
					Invoke("HideInfo", 0.1f);
					controller.OriginalColor();
				} else if (Application.loadedLevelName == "LevelFriend") {
					// In the friend's map a tap on this ship counts as help only when help
					// remains, this ship has not been helped ("N"), and the press moved under 20
					// pixels.
					if(fmm.raycastController.hit.collider.gameObject == controller.collider	|| fmm.raycastController.hit.collider ==	controller.situationIcon.transform.FindChild("Sleep").collider) {
						if(_mousedistance < 20f && fmm.helpCount > 0 && controller.friendYN == "N"){
							// Fades the Sleep icon's alpha to zero over 0.5 seconds through
							// iTween, then calls HideIcon on this GameObject.
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject, iTween.Hash("a", 0, "time", 0.5, "oncomplete", "HideIcon", "oncompletetarget", gameObject));
							// Setting "Y" at once blocks a second help on this ship, both here and
							// in Start's icon check.
							controller.friendYN = "Y";

							// The reward is three times the visitor's level, used both for the
							// recorded action and for the icon; a level-4 player gives 12.
							pmc.AddAction(controller.item_id, controller.map_ID, 0, pmc.level*3);
							fmm.HelpCountM();
							fmm.HelpCount();
							DropFishIcon(pmc.level*3);

							// The help quest counter is on the object tagged QuestManager00, not
							// the QuestManager tag used by Start.
							GameObject questManager_ = GameObject.FindGameObjectWithTag("QuestManager00");
							Sub_QuestManager qm_ = questManager_.GetComponent<Sub_QuestManager>();
							qm_.QuestCountUp("help", 1);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only shows an icon with the given number above the ship; it changes no player counts.
	/// </summary>
	public void DropFishIcon(int _value) {
		//생선 아이콘
		Vector3 _pos = transform.position + transform.up*5;
		GameObject _fishIcon = Instantiate(controller.fishIconPrefab, _pos, Quaternion.identity) as GameObject;
		_fishIcon.SendMessage ("SetFishValue", _value);	
	}

	/// <summary>
	/// Also resets the tutorial buttons; it is called directly and by name through Invoke, so
	/// renaming it breaks the delayed call in Update.
	/// </summary>
	void HideInfo() {
		TutorialManager _tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		_tm.ResetButton();
		gagebarObject.SendMessage("HideGageBar");
		timerObject.renderer.enabled = false;
		infoObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// Attaches the fishing model for this ship type. East and West headings use fishingPrefabs[1],
	/// the other headings fishingPrefabs[0]. The model is parented to the ship and placed with
	/// fixed local position and rotation values for each ship name. Names not listed leave
	/// fishingObject unset.
	/// </summary>
	void CreateFisingObject() {
		switch(gameObject.name) {
			case "Ship_01(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					// _pos starts as the ship's local position, but all three components are
					// overwritten, so only the constants below take effect; the same goes for _qua
					// and _scale.
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -13.77966f;
					_pos.y = -11.59868f;
					_pos.z = 20.68103f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(20.63135f, 264.0640f, 24.2339f));

					fishingObject.transform.localRotation = _qua;
					
					// Only Ship_01 and Ship_cash_01 set a local scale; the other ship types keep
					// the prefab's own scale once parented.
					Vector3 _scale = this.transform.localScale;
					_scale.x = 0.37f;
					_scale.y = 0.37f;
					_scale.z = 0.5000001f;
					fishingObject.transform.localScale = _scale;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 13.22656f;
					_pos.y = -12.62835f;
					_pos.z = -23.54102f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(39.66243f, 248.5913f, 355.4266f));

					fishingObject.transform.localRotation = _qua;
					
					Vector3 _scale = this.transform.localScale;
					_scale.x = 0.37f;
					_scale.y = 0.37f;
					_scale.z = 0.5f;
					fishingObject.transform.localScale = _scale;
				}
				break;
			// Uses the same heading rule as Ship_01; the non-East/West values here match Ship_01's
			// exactly.
			case "Ship_cash_01(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -15.18457f;
					_pos.y = -11.33122f;
					_pos.z = 20.76660f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 18.83102f));
					
					fishingObject.transform.localRotation = _qua;
					
					Vector3 _scale = this.transform.localScale;
					_scale.x = 0.37f;
					_scale.y = 0.37f;
					_scale.z = 0.5000001f;
					fishingObject.transform.localScale = _scale;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 13.22656f;
					_pos.y = -12.62835f;
					_pos.z = -23.54102f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(39.66243f, 248.5913f, 355.4266f));
					
					fishingObject.transform.localRotation = _qua;
					
					Vector3 _scale = this.transform.localScale;
					_scale.x = 0.37f;
					_scale.y = 0.37f;
					_scale.z = 0.5f;
					fishingObject.transform.localScale = _scale;
				}
				break;
			// From this case on, only position and rotation are set for each heading.
			case "Ship_02(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -14.34607f;
					_pos.y = -12.13208f;
					_pos.z = 20.19592f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(36.29845f, 250.3427f, 25.11581f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					// This non-East/West placement and its rotation are repeated unchanged for
					// Ship_06 below.
					_pos.x = 16;
					_pos.y = -17f;
					_pos.z = -21f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 358.6845f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_cash_02(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -12.34595f;
					_pos.y = -12.57819f;
					_pos.z = 16.06958f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2770f, 14.13760f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 16.98376f;
					_pos.y = -12.54314f;
					_pos.z = -24.51013f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 4.631303f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_03(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -14.83398f;
					_pos.y = -7.684265f;
					_pos.z = 16.00842f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(39.68982f, 213.5921f, -0.00101482f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 14.74512f;
					_pos.y = -10.05189f;
					_pos.z = -25.46399f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 8.51279f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_04(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -16.17603f;
					_pos.y = -11.58304f;
					_pos.z = 23.95313f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2770f, 22.81935f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 18.41821f;
					_pos.y = -12.67838f;
					_pos.z = -26.52234f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 353.6873f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_cash_03(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -11.38733f;
					_pos.y = -18.8937f;
					_pos.z = 28.01099f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(37.79804f, 249.6718f, 14.19566f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 27.84778f;
					_pos.y = -20.31199f;
					_pos.z = -12.27405f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 12.1405f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_05(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -14.18457f;
					_pos.y = -13.13006f;
					_pos.z = 23.21082f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(29.93213f, 251.6686f, 20.26106f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 16.54248f;
					_pos.y = -17.71392f;
					_pos.z = -20.81104f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(37.91304f, 249.6135f, 2.386254f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			// Shares the non-East/West values of Ship_02.
			case "Ship_06(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -15.41931f;
					_pos.y = -10.25623f;
					_pos.z = 21.53870f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(30.38291f, 251.6441f, 19.22256f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 16;
					_pos.y = -17f;
					_pos.z = -21f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 358.6845f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_07(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -6.414551f;
					_pos.y = -28.39964f;
					_pos.z = 36.19958f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(37.90545f, 251.2949f, 15.43662f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 29.86072f;
					_pos.y = -32.65570f;
					_pos.z = -22.39319f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(38.53994f, 249.2771f, 13.98785f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_08(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -9.895996f;
					_pos.y = -25.18258f;
					_pos.z = 36.39905f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 24.85925f;
					_pos.y = -28.39232f;
					_pos.z = -22.45605f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			// This rotation pair (32.53265 / 32.62604 sets) is reused by Ship_08, Ship_09 and the
			// later cash ships; only the positions differ.
			case "Ship_09(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -6.484497f;
					_pos.y = -25.54589f;
					_pos.z = 26.99316f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 24.14771f;
					_pos.y = -30.43736f;
					_pos.z = -16.24585f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_cash_04(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -11.72583f;
					_pos.y = -13.28827f;
					_pos.z = 18.05786f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 20.21033f;
					_pos.y = -21.31682f;
					_pos.z = -22.84509f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_cash_05(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -5.959351f;
					_pos.y = -29.12444f;
					_pos.z = 32.58704f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 31.17249f;
					_pos.y = -27.11847f;
					_pos.z = -15.80188f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			case "Ship_cash_06(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -9.401489f;
					_pos.y = -28.39346f;
					_pos.z = 41.34937f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 26.39294f;
					_pos.y = -33.38200f;
					_pos.z = -17.00574f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
			// Ship_10 reuses the same rotation pair as Ship_08; only its positions are its own.
			case "Ship_10(Clone)" :
				if(controller.currentDirection == ShipController.ShipDirection.East || controller.currentDirection == ShipController.ShipDirection.West) {
					fishingObject = Instantiate(controller.fishingPrefabs[1]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = -9.678101f;
					_pos.y = -20.46208f;
					_pos.z = 26.31641f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.53265f, 251.3916f, 14.17543f));
					
					fishingObject.transform.localRotation = _qua;
				} else {
					fishingObject = Instantiate(controller.fishingPrefabs[0]) as GameObject;
					fishingObject.transform.parent = this.transform;
					Vector3 _pos = this.transform.localPosition;
					_pos.x = 27.19580f;
					_pos.y = -23.41582f;
					_pos.z = -11.48560f;
					fishingObject.transform.localPosition = _pos;
					
					Quaternion _qua = this.transform.localRotation;
					_qua = Quaternion.Euler(new Vector3(32.62604f, 251.3753f, 13.95199f));
					
					fishingObject.transform.localRotation = _qua;
				}
				break;
		}
	}

	/// <summary>
	/// Builds the info panel from the Info prefab. The Name label is set from the ship name and
	/// MyCountry; only "KOR", "ENG" and "CHN" are handled, and any other code or name keeps the
	/// prefab's own text.
	/// </summary>
	void CreateInformationBG() {
		infoObject = Instantiate(Resources.Load("Prefab/GUI/Info/Info")as GameObject) as GameObject;
		SpriteText _textName = (SpriteText)infoObject.transform.FindChild("Name").GetComponent("SpriteText");

		switch(gameObject.name) {
			// Basic ships Ship_01 to Ship_10 come first, then the Ship_cash_ variants; each case
			// sets one label per supported country.
			case "Ship_01(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "새우잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Shrimp Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "捕虾船";
				}
				
				break;
			case "Ship_02(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "꽁치잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Saury Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "秋刀鱼船";
				}
				break;
			case "Ship_03(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "멸치잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Anchovy Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "鳀鱼船";
				}
				break;
			case "Ship_04(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "대구잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Cod Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "鳕鱼船";
				}
				break;
			case "Ship_05(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "가자미잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Flatfish Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "跌渔船";
				}
				break;
			case "Ship_06(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "고등어잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Mackerel Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "青花鱼船";
				}
				break;
			case "Ship_07(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "오징어잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Squid Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "鱿鱼船";
				}
				break;
			case "Ship_08(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "삼치잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Spanish Mackerel Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "鲅鱼船";
				}
				break;
			case "Ship_09(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "뱅어잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Icefish Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "银鱼船";
				}
				break;
			case "Ship_10(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "명태잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Pollack Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "明太鱼船";
				}
				break;
			// Cash ships get their own names even where their fishing model placement matches a
			// basic ship.
			case "Ship_cash_01(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "대하잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Prawn Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "明虾船";
				}
				break;
			case "Ship_cash_02(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "킹크랩 잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "King Crab Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "帝王蟹船";
				}
				break;
			case "Ship_cash_03(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "연어잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Salmon Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "三文鱼船";
				}
				break;
			case "Ship_cash_04(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "갈치잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Hairtail Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "带渔船";
				}
				break;
			case "Ship_cash_05(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "줄돔잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Boarfish Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "帆鳍鱼船";
				}
				break;
			case "Ship_cash_06(Clone)" :
				if(MyCountry == "KOR") {
					_textName.Text = "가오리잡이 배";
				} else if(MyCountry == "ENG") {
					_textName.Text = "Ray Boat";
				} else if(MyCountry == "CHN") {
					_textName.Text = "鳐鱼船";
				}
				break;
		}

		// The friend ID and picture are shown only when a friend has helped ("Y"); otherwise both
		// components are disabled and left blank.
		SpriteText _textFriendID = (SpriteText)infoObject.transform.FindChild("FriendID").GetComponent("SpriteText");
		FriendPic _friendPic = (FriendPic)infoObject.transform.FindChild("FriendPic").GetComponent("FriendPic");

		if(controller.friendYN == "Y") {
			_textFriendID.Text = controller.friendID;
			_friendPic.picUrl = controller.friendPicture;
		} else {
			_textFriendID.enabled = false;
			_friendPic.enabled = false;
		}

		// Parented last, after its content is filled in, so the panel follows the ship and is
		// destroyed with the explicit Destroy calls.
		infoObject.transform.parent = gameObject.transform;
	}

	/// <summary>
	/// Starts the progress bar at _start and runs it over _time seconds, with 18.7 passed as the
	/// middle argument of StartGageBar. Start passes controller.startTime for work already under
	/// way and zero for fresh work.
	/// </summary>
	public void CreateGagebar(float _start, float _time) {
		gagebarObject = Instantiate(Resources.Load("Prefab/GUI/Info/ProgressBar")as GameObject) as GameObject;
		ProgressBarController _pbscript = gagebarObject.GetComponent<ProgressBarController>();
		_pbscript.StartGageBar(_start, 18.7f, _time);
		gagebarObject.transform.parent = gameObject.transform;
	}

	/// <summary>
	/// The timer text receives the remaining seconds through a SetTime message and is parented to
	/// the ship like the other UI objects.
	/// </summary>
	void CreateTimer(float _Time){
		timerObject = Instantiate(Resources.Load("Prefab/GUI/Info/TimerText")as GameObject) as GameObject;
		timerObject.SendMessage("SetTime", _Time);
		timerObject.transform.parent = gameObject.transform;
	}

	/// <summary>
	/// Shows the heart for a ship a friend has already helped, 70 units above the ship in world y.
	/// It carries the friend's ID and picture and is not parented to the ship.
	/// </summary>
	void HelpFriend() {
		//하트
		GameObject _helpObject = Instantiate(controller.helpFriend) as GameObject;
		Vector3 _pos = gameObject.transform.position;
		_pos.y += 70f;
		_helpObject.transform.position = _pos;

		SpriteText _textFriendID = (SpriteText)_helpObject.transform.FindChild("FriendID").GetComponent("SpriteText");
		_textFriendID.Text = controller.friendID;
		FriendPic _friendPic = (FriendPic)_helpObject.transform.FindChild("FriendPic").GetComponent("FriendPic");
		_friendPic.picUrl = controller.friendPicture;
	}
}
