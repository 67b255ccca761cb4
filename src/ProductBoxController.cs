/*
 * Drives one product box on the sea selection panel for the ship passed in through SetShipObject.
 * Start fills the time, coin and fish labels, depending on whether the object name contains "01",
 * "10" or "Last". ClickButton charges the box's cost and hands time, coin, fish and experience to
 * the ship. The upgrade methods pay from the same CostBehaviour by temporarily swapping its price.
 * The next-ship methods spawn the next prefab at the old ship's position and queue server actions
 * on the old ship's controller.
 */
using UnityEngine;
using System.Collections;

public class ProductBoxController : MonoBehaviour {

  public int sumFish;
  /// <summary>
  /// Duration in minutes: Start formats it as hours, minutes or seconds, and ClickButton multiplies
  /// it by 60 for the ship.
  /// </summary>
  public float time;
  public int getFish;
  public GameObject selectSeaPrefab;
  public int productLevel = 1;
  CostBehaviour cost;
  GameObject ship;
  ShipController controller;
  PlayerManager playerManager;
  
  public GUITexture fishingImage;
  public int upgradeFish;
  public int upgradeCoin;
  public int upgradeCash;
  public int productExp;

  public SpriteText fishingTime;
  public SpriteText fishingCoin;
  public SpriteText fishingFish;

  Sprite lockImg;
  Sprite fishigImg;

  SpriteText fishingNameText;
  SpriteText fishingTimeText;
  SpriteText fishingCoinText;
  SpriteText fishingFishText;
  SpriteText upgradeFishText;
  SpriteText upgradeCashText;
  SpriteText upgradeCoinText;
  SpriteText upgradeNeedFishText;

  //업그레이드 배
  public GameObject nextShip;

  void Start() {
    cost = GetComponent<CostBehaviour>();
    // SetProducts on the panel sends SetShipObject right after instantiating this box, before
    // Start runs, so ship is already set here.
    controller = ship.GetComponent<ShipController>();

    // Boxes whose name contains "01" fill their labels and also cache the name label; "10" boxes
    // only cache their lock image; "Last" boxes skip label setup.
    if (gameObject.name.Contains("01")) {
      // time is in minutes. For time = 90, hour = 1 and minute = 30, shown as "1 h  30 m"; for
      // time = 0.5 both are 0, so second = 30 and the text is "30 sec".
      int hour = (int)time / 60;
      int minute = (int)(time % 60);
      int second = (int)(time * 60);
      if (time < 0) {
        fishingTime.Text = second.ToString() + "sec";
      }
      else if (hour > 0 && minute > 0) {
        fishingTime.Text = hour.ToString() + " h  " + minute.ToString() + " m";
      }
      else if (hour > 0 && minute == 0) {
        fishingTime.Text = hour.ToString() + " hour";
      }
      else if (minute == 0) {
        fishingTime.Text = second.ToString() + " sec";
      }
      else {
        fishingTime.Text = minute.ToString() + " min";
      }
      fishingCoin.Text = "-" + cost.coin.ToString();
      fishingFish.Text = getFish.ToString();
      fishingTimeText = (SpriteText)transform.FindChild("FishingTime").GetComponent("SpriteText");
      fishingCoinText = (SpriteText)transform.FindChild("FishingCoin").GetComponent("SpriteText");
      fishingFishText = (SpriteText)transform.FindChild("FishingFish").GetComponent("SpriteText");
      fishingNameText = (SpriteText)transform.FindChild("FishingName").GetComponent("SpriteText");
    }
    else if (gameObject.name.Contains("10")) {
      lockImg = (Sprite)transform.FindChild("UpgradeImage").GetComponent("Sprite");
    }
    else 
	if (!gameObject.name.Contains("Last")){
      // Same formatting as the "01" branch, but no name label is looked up, so fishingNameText
      // stays null for these boxes.
      int hour = (int)time / 60;
      int minute = (int)(time % 60);
      int second = (int)(time * 60);
      if (time < 0) {
        fishingTime.Text = second.ToString() + "sec";
      } else if (hour > 0 && minute > 0) {
        fishingTime.Text = hour.ToString() + " h  " + minute.ToString() + " m";
      } else if (hour > 0 && minute == 0) {
        fishingTime.Text = hour.ToString() + " hour";
      } else if (minute == 0) {
        fishingTime.Text = second.ToString() + " sec";
      } else {
        fishingTime.Text = minute.ToString() + " min";
      }
      fishingCoin.Text = "-" + cost.coin.ToString();
      fishingFish.Text = getFish.ToString();
      fishingTimeText = (SpriteText)transform.FindChild("FishingTime").GetComponent("SpriteText");
      fishingCoinText = (SpriteText)transform.FindChild("FishingCoin").GetComponent("SpriteText");
      fishingFishText = (SpriteText)transform.FindChild("FishingFish").GetComponent("SpriteText");
    }
    // Every box except "Last" caches its box image, which the upgrade methods and "10" boxes
    // switch back on.
    if (!gameObject.name.Contains("Last")) {
      fishigImg = (Sprite)transform.FindChild("BoxImage").GetComponent("Sprite");
    }

	GameObject PM = GameObject.FindGameObjectWithTag ("PlayerManager");
	playerManager = PM.GetComponent<PlayerManager> ();

	string objectName = controller.transform.name;
	objectName = objectName.Replace ("(Clone)", string.Empty);
	
	// 배의 현재 물고기 수 투입
	sumFish = controller.fishCount;

	if(gameObject.name.Contains("10")) { 
		fishigImg.gameObject.active = true; 
		lockImg.gameObject.active = true;
		}
  }
  // 배 설정
  public void SetShipObject(GameObject _ship) {
    ship = _ship;
  }

  // 바다 선택시
  public void ClickButton() {
	// The ShipInfo buttons are restored before the purchase check, so they return even when the
	// player cannot afford this sea.
	GameObject shipInfo = GameObject.FindGameObjectWithTag ("ShipInfo");
	ShipInfoSetter shipSetter = shipInfo.GetComponent<ShipInfoSetter>();
	shipSetter.ShowButton();
		
    if (cost.IsPossibleBuy()) {
      
      controller.useCoin = cost.coin;
      controller.getFish = getFish;
      // The ship keeps time in seconds, so minutes are multiplied by 60; the total and the
      // remaining timer start out equal.
      controller.time = time * 60;

      // 바다 타이머 설정
	  controller.remainingTime = time * 60;
	  
      // 완료시 얻을 경험치 설정
	  controller.completeExpValue = productExp;
	  
      ship.SendMessage("SelectSea");
      transform.parent.SendMessage("CloseBuildUI");
      cost.Buy();

	
	TutorialManager tm = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager>();
		// 퀘스트 진행중 0번 배 선택시에만 퀘스트 진행
		if (gameObject.name == "Shrimp01(Clone)" && tm.TutorialReturn() == "TQ_002"){
				tm.CircleOff();
				GameObject complete = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
		Tutorial_Reward completeMessage = complete.GetComponent<Tutorial_Reward>();
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
						completeMessage.Setting(3, "I'm on it!", 1500, 4, 1);
				} else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
						completeMessage.Setting(3, "航海就请交给我吧!", 1500, 4, 1);
				} else {
						completeMessage.Setting(3, "배를 타는 일은 저에게 맡겨주세요!", 1500, 4, 1);
				}
		}
		if (gameObject.name == "Shrimp03(Clone)" && tm.TutorialReturn() == "TQ_006"){
				tm.CircleOff();
				GameObject complete = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
		Tutorial_Reward completeMessage = complete.GetComponent<Tutorial_Reward>();
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
						completeMessage.Setting(3, "It will be a long wait, but you'll see that it sure is worth it", 1600, 12, 1);
				} else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
						completeMessage.Setting(3, "虽然等待时间长，不过得到的奖励也更多", 1600, 12, 1);
				} else {
						completeMessage.Setting(3, "기다리는 시간은 오래 걸리겠지만, 기다림 끝에 얻는 보상은 몇 배로 기쁘겠죠?", 1600, 12, 1);
				}
		} 
	}
  }
  
  // 선택한 배를 코인으로 업그레이드
  public void UpgradeShipCoin() {
    // The box's CostBehaviour doubles as the upgrade price: coin is saved, replaced with
    // upgradeCoin for IsPossibleBuy and Buy, then restored whether or not the upgrade went
    // through.
    int tempCoin = cost.coin;
    cost.coin = 0;
    cost.coin = upgradeCoin;
    
    if (cost.IsPossibleBuy()) {
      cost.Buy();
      controller.UpgradeShip(-upgradeCoin, 0);
      // Deactivating the whole hierarchy and then reactivating the root and selected children
      // hides the upgrade widgets but keeps the fishing image and labels visible.
      gameObject.SetActiveRecursively(false);
      gameObject.active = true;

      fishigImg.gameObject.active = true;
      fishingTimeText.gameObject.active = true;
      fishingCoinText.gameObject.active = true;
      fishingFishText.gameObject.active = true;
      // Only "01" boxes cache a name label, so it is checked before use.
      if (fishingNameText) {
        fishingNameText.gameObject.active = true;
      }
    }
    cost.coin = tempCoin;
  }

  // 선택한 배를 캐쉬로 업그레이드
  public void UpgradeShipCash() {
    // Here the price moves to cash: coin is zeroed and cash set to upgradeCash, then coin is
    // restored and cash cleared after the attempt.
    int tempCoin = cost.coin;
    cost.coin = 0;
    cost.cash = upgradeCash;
    
    if (cost.IsPossibleBuy()) {
      cost.Buy();
      controller.UpgradeShip(0, -upgradeCash);
      gameObject.SetActiveRecursively(false);
      gameObject.active = true;
      fishigImg.gameObject.active = true;
      fishingTimeText.gameObject.active = true;
      fishingCoinText.gameObject.active = true;
      fishingFishText.gameObject.active = true;
      if (fishingNameText) {
        fishingNameText.gameObject.active = true;
      }
    }
    cost.coin = tempCoin;
    cost.cash = 0;
  }

  // 다음 단계 배를 건조(코인)
  // 건조 조건이 충족되지 않으면 함수 미실행
  public void UpgradeNextShipCoin() {
    int tempCoin = cost.coin;
    cost.coin = 0;
    cost.coin = upgradeCoin;
    
    Vector3 shipPos = controller.gameObject.transform.position;
    CostBehaviour nextShipCost = nextShip.GetComponent("CostBehaviour") as CostBehaviour;
    // The next ship prefab's CostBehaviour receives this price and the player's current level
    // before it judges the purchase.
    nextShipCost.cash = cost.cash;
    nextShipCost.coin = cost.coin;
    nextShipCost.requireLevel = playerManager.level;
    if (nextShipCost.IsPossibleBuy()) {
      // The new ship spawns at the old ship's position with no rotation and is marked complete.
      GameObject obj = (GameObject)Instantiate(nextShip, shipPos, Quaternion.identity);
      ShipController moveAction = (ShipController)obj.GetComponent("ShipController");
	  moveAction.isComplete = true;
	  
	  
	  string objectName = moveAction.transform.name;
	  objectName = objectName.Replace ("(Clone)", string.Empty);
	  
	  // 새로 건조되는 배에 대한 정보 입력
	  if(moveAction.level==1) moveAction.item_id = objectName + "_01";
      if(moveAction.level==2) moveAction.item_id = objectName + "_02";
      if(moveAction.level==3) moveAction.item_id = objectName + "_03";
      if(moveAction.level==4) moveAction.item_id = objectName + "_04";
      if(moveAction.level==5) moveAction.item_id = objectName + "_05";
      if(moveAction.level==6) moveAction.item_id = objectName + "_06";
	  moveAction.map_ID = playerManager.mapSeq;
	  // 입력한 정보들을 hashtable에 저장
	  Hashtable tempHashtable_1 = new Hashtable();
	  tempHashtable_1["command"] = "create";
	  tempHashtable_1["item_id"] = moveAction.item_id;
	  tempHashtable_1["map_x"] = moveAction.transform.position.x;
	  tempHashtable_1["map_y"] = moveAction.transform.position.y;
	  tempHashtable_1["map_z"] = moveAction.transform.position.z;
	  tempHashtable_1["item_rotate"] = moveAction.rotate;
	  tempHashtable_1["catch_exp"] = 0;
	 
	  // 기존 배에 대한 정보입력
	  Hashtable tempHashtable_2 = new Hashtable();
	  tempHashtable_2["command"] = "delete";
	  tempHashtable_2["map_id"] = controller.map_ID;
	  tempHashtable_2["item_gubun"] = 1;
	  // Both actions go through the old ship's controller; the create carries the negative coin
	  // and cash, while the delete for the old map id carries no amounts.
	  controller.AddAction(tempHashtable_1, 0, -cost.coin, -cost.cash, 0, 0);
	  controller.AddActionDes(tempHashtable_2, 0, 0, 0, 0, 0);

      // 배 업그레이드 가격 지불
      nextShipCost.Buy();
    }
    cost.coin = tempCoin;
    // The panel closes whether or not the purchase succeeded.
    transform.parent.SendMessage("CloseBuildUI");
  }

  // 다음 단계 배를 건조(캐쉬)
  // 건조 조건이 충족되지 않으면 함수 미실행
  public void UpgradeNextShipCash() {
	// The ShipInfo clone gets its buttons restored and is then destroyed before the purchase
	// check, so it is gone even when the upgrade fails.
	GameObject shipInfo = GameObject.Find("ShipInfo(Clone)").gameObject;
	ShipInfoSetter shipSetter = shipInfo.GetComponent<ShipInfoSetter>();
	shipSetter.ShowButton();
	Destroy(GameObject.Find ("ShipInfo(Clone)").gameObject);
    int tempCoin = cost.coin;
    cost.coin = 0;
    cost.cash = upgradeCash;
    
    Vector3 shipPos = controller.gameObject.transform.position;
    CostBehaviour nextShipCost = nextShip.GetComponent("CostBehaviour") as CostBehaviour;
    nextShipCost.cash = cost.cash;
    nextShipCost.coin = cost.coin;
    nextShipCost.requireLevel = playerManager.level;
    if (nextShipCost.IsPossibleBuy()) {
      GameObject obj = (GameObject)Instantiate(nextShip, shipPos, Quaternion.identity);
      ShipController moveAction = (ShipController)obj.GetComponent("ShipController");
      moveAction.isComplete = true;
	  // Unlike the coin path, the new ship keeps the old map id and is sent as a single update to
	  // level 1 with the fish reset, instead of a create plus a delete.
	  moveAction.map_ID = controller.map_ID;
	  
	  string objectName = moveAction.transform.name;
	  objectName = objectName.Replace ("(Clone)", string.Empty);
	  moveAction.item_id = objectName + "_01";
	  
	  // 새로 건조되는 배에 대한 정보 입력
	  Hashtable tempHashtable_1 = new Hashtable();
	  tempHashtable_1["command"] = "update";
	  tempHashtable_1["map_id"] = moveAction.map_ID;
	  tempHashtable_1["item_level"] = 1;
	  tempHashtable_1["next_item_id"] = moveAction.item_id;
	  tempHashtable_1["is_fish_reset"] = "true";
	  
	  controller.AddActionDes(tempHashtable_1, 0, -cost.coin, -cost.cash, 0, 0);
      // 배 업그레이드 가격 지불
      nextShipCost.Buy();
    }
    cost.coin = tempCoin;
    cost.cash = 0;
    transform.parent.SendMessage("CloseBuildUI");
  }
  
  /// <summary>
  /// Posts one action to map.php for the current day id as JSON: the action is wrapped in an
  /// actions list beside the stat changes, sent as strings. A create action first takes the next
  /// map id from playerManager.mapSeq and advances it.
  /// </summary>
  void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList arr = new ArrayList ();
		arr.Add (action);
		
		Hashtable test= new Hashtable ();
		test ["my_level"] = levelUp.ToString ();
		test ["my_gold"] = getCoin.ToString ();
		test ["my_cash"] = getCash.ToString ();
		test ["my_fish"] = getFish.ToString ();
		test ["my_exp"] = getExp.ToString ();
		test ["actions"] = arr;
		string jsonString = MiniJSON.jsonEncode(test); 

		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		//set host
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;

		Hashtable headers = new Hashtable ();
		headers.Add ("Content-Type", "application/json");
		headers.Add ("Content-Length", postData.Length);
		
		WWW w = new WWW (url, postData, headers);
		
		StartCoroutine(WaitRoutineOfAddAction(w));
		
		// The body was already encoded into bytes, so removing the action here does not change
		// what is sent.
		arr.Remove (action);
		
	}
  
  /// <summary>
  /// Waits for the request; the response is disposed only when it succeeds with the body "1".
  /// </summary>
  IEnumerator WaitRoutineOfAddAction(WWW www) {
		
		yield return www;

		if(www.error == null) {
			if(www.text == "1") {
				www.Dispose();
			}
		}
	}
  
  /// <summary>
  /// Builds the same request as AddAction for the first action, and hands the second action to the
  /// wait routine, to be sent only after the first succeeds.
  /// </summary>
  void AddAction2(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList arr = new ArrayList ();
		arr.Add (action);
		
		Hashtable test= new Hashtable ();
		test ["my_level"] = levelUp.ToString ();
		test ["my_gold"] = getCoin.ToString ();
		test ["my_cash"] = getCash.ToString ();
		test ["my_fish"] = getFish.ToString ();
		test ["my_exp"] = getExp.ToString ();
		test ["actions"] = arr;
		string jsonString = MiniJSON.jsonEncode(test); 

		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		//set host
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;

		Hashtable headers = new Hashtable ();
		headers.Add ("Content-Type", "application/json");
		headers.Add ("Content-Length", postData.Length);
		
		WWW w = new WWW (url, postData, headers);
		
		StartCoroutine(WaitRoutineOfAddAction2(w, action2));
		
		arr.Remove (action);
		
	}
  
  /// <summary>
  /// On a "1" response the follow-up action is posted and the old ship's object is destroyed, so
  /// the removal depends on the server accepting the first action.
  /// </summary>
  IEnumerator WaitRoutineOfAddAction2(WWW www, Hashtable action) {
    
    yield return www;
    
    if(www.error == null) {
		if(www.text == "1") {
			AddAction(action, 0, 0, 0, 0, 0);
			Destroy(controller.gameObject);
			www.Dispose();
		}
	}
  }
}
