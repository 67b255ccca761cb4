/*
 * Runs a harbor building: a short tap on its own collider opens the info panel, closes competing
 * windows, fills in a random tip in the player's language and the ship count, and plays the harbor
 * sound. The close button, hit through the GUI camera, hides the panel again. UpgradeButton spends
 * the upgrade cost, spawns nextHarbor and posts an "update" action to the server through
 * AddAction; its coroutine destroys this harbor only when the server answers "1". Start caches the
 * player manager, cost component, quest manager and country that Update, UpgradeButton and
 * AddAction rely on.
 */
using UnityEngine;
using System.Collections;

public class HarborController : MonoBehaviour {
	
	/// <summary>
	/// Set from outside; nothing in this class reads it.
	/// </summary>
	public string id;
	/// <summary>
	/// Sent as "map_id" in the upgrade request, so it must hold this building's server-side map id
	/// before UpgradeButton is pressed.
	/// </summary>
	public long map_ID;
	
	/// <summary>
	/// Overwritten by UpgradeButton with the id of the next level before it is sent.
	/// </summary>
	public string item_id;
	
	public GameObject informationBGPrefab;
	public GameObject upgradeButton;
	public GameObject completeObject;
	public GameObject closeButton;
	GameObject gageBarObject;
	PlayerManager playerManager;
	QuestManager qm;
	
	public SpriteText tip_text;
	
	public float buildTime = 5.0f;
	public int expValue = 1;
	public float gagebarXPosition = 50.0f;
	
	public int rotate = 1;
	
	GameObject fishingObject;
	private RaycastHit hitInfo;
	
	GameObject infoObject;
	
	/// <summary>
	/// Set only by CompleteBuild; the tap logic checks completeObject.active instead.
	/// </summary>
	public bool isComplete = false;
	
	float startTime;
	Vector3 hitPosi;
	
	/// <summary>
	/// The prefab spawned on upgrade; it is instantiated at the prefab's own position and rotation.
	/// </summary>
	public GameObject nextHarbor;
	
	CostBehaviour cost;
	
	private bool harborEnable;
	
	public int harborLevel;

	/// <summary>
	/// Copied into shipLimit once in Start, so later changes to it are not shown.
	/// </summary>
	public int maxShipCount;
	
	public SpriteText shipLimit;
	public SpriteText shipCount;
			
	private AudioSource harborSound;
	
	/// <summary>
	/// "ENG" selects English text, "CHN" selects Chinese, and any other value selects Korean.
	/// </summary>
	private string MyCountry;
	
	void Start () {

		// GameObject.Find returns null when no object named UID exists, and reading Country then
		// throws, so the scene must contain one.
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;
		
		// If nothing is tagged PlayerManager, playerManager stays null; AddAction reads the server
		// URL and day id from it.
		if( GameObject.FindWithTag("PlayerManager") ) {
			playerManager = (PlayerManager)GameObject.FindWithTag("PlayerManager").GetComponent("PlayerManager");
		}
		
		shipLimit.Text = maxShipCount.ToString();

		cost = GetComponent<CostBehaviour>();

		// The panel, upgrade button and close button start hidden. Update opens the panel only
		// while completeObject is active.
		completeObject.active = true;
		informationBGPrefab.SetActiveRecursively(false);
		upgradeButton.active = false;
		closeButton.active = false;
		
		GameObject qm_obj = GameObject.Find("QuestManager");
		qm = qm_obj.GetComponent<QuestManager>();
		harborSound = gameObject.GetComponent<AudioSource>();
	}
	
	public void UpgradeButton() {

		// When the player cannot afford the upgrade, nothing happens: no coins are spent, no
		// object is spawned and nothing is sent.
		if( cost.IsPossibleBuy() ) {
			
			cost.Buy();
			
			// The new harbor exists from this point on, before the server replies. This object is
			// removed only inside WaitRoutineOfAddAction.
			GameObject nextObject = Instantiate( nextHarbor ) as GameObject;
			nextObject.GetComponent<HarborController>().map_ID = map_ID;
			
			string item_name = transform.name;
			// Unity appends "(Clone)" to instantiated objects, so it is stripped to recover the
			// prefab-style id.
			item_id = item_name.Replace("(Clone)",string.Empty);
			
			// Reads the single character at index 8 as the level and adds one. For example,
			// "Harbor_01" has '1' at index 8, which gives 2, and swapping the last character gives
			// "Harbor_02". A level of 9 would become 10 and give "Harbor_010".
			int item = int.Parse(item_id.Substring(8,1)) + 1;
			item_id = item_id.Substring(0, item_id.Length - 1) + item.ToString();

			Hashtable action = new Hashtable();
			action["command"] = "update";
			action["map_id"] = map_ID;
			// The item level is always sent as 1, whatever the current level is.
			action["item_level"] = 1;
			action["next_item_id"] = item_id;

			// Only the coin change is reported, as the negative of the cost. The level, cash, fish
			// and exp deltas are all zero.
			AddAction(action, 0, -cost.coin, 0, 0, 0);


			// Both trade windows are looked up by their clone names and closed once the upgrade is
			// paid for.
			if( GameObject.Find("TradeButtonWindow(Clone)") ) {
				Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
			}

			if( GameObject.Find("TradeWindow(Clone)") ) {
				Destroy( GameObject.Find("TradeWindow(Clone)").gameObject );
			}
			
			
		}
	}
	
	/// <summary>
	/// Wraps one action in an "actions" list beside the player stat deltas, all sent as strings. It
	/// encodes the whole table with MiniJSON, sends it as UTF-8 bytes in a POST to map.php (passing
	/// the current day id in the query), and hands the request to the coroutine.
	/// </summary>
	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		
		ArrayList arr = new ArrayList();
		arr.Add(action);

		Hashtable _hashtable = new Hashtable();
		_hashtable["my_level"] = levelUp.ToString();
		_hashtable["my_gold"] = getCoin.ToString();
		_hashtable["my_cash"] = getCash.ToString();
		_hashtable["my_fish"] = getFish.ToString();
		_hashtable["my_exp"] = getExp.ToString();		
		_hashtable["actions"] = arr;

		string data = MiniJSON.jsonEncode(_hashtable);
		byte[] byteData = System.Text.Encoding.UTF8.GetBytes(data);
		
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable header = new Hashtable();
		header.Add("Content-Type", "application/json");
		// The length is the byte count of the UTF-8 data, so non-ASCII text is measured correctly.
		header.Add("Content-Length", byteData.Length);
		WWW connection = new WWW(url, byteData, header);
		StartCoroutine(WaitRoutineOfAddAction(connection));
		// The payload is already serialized, so removing the action here does not change what is
		// sent.
		arr.Remove(action);
	}
	
	/// <summary>
	/// Waits for the request to finish. The harbor is destroyed only when there is no error and the
	/// body is exactly "1"; any other reply leaves this object in place and still disposes of the
	/// request.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		
		yield return www;
		if(www.error == null) {
			
			if( www.text == "1" ) {
				www.Dispose();
				Destroy(gameObject);
				yield break;
			}
			
		}
		www.Dispose();
	}	
	
	/// <summary>
	/// Builds the same payload as AddAction. For a "create" command, it first stamps map_id from
	/// playerManager.mapSeq, using the current value and then incrementing the shared counter.
	/// </summary>
	void AddAction2(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		
		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList arr = new ArrayList();
		arr.Add(action);

		Hashtable _hashtable = new Hashtable();
		_hashtable["my_level"] = levelUp.ToString();
		_hashtable["my_gold"] = getCoin.ToString();
		_hashtable["my_cash"] = getCash.ToString();
		_hashtable["my_fish"] = getFish.ToString();
		_hashtable["my_exp"] = getExp.ToString();		
		_hashtable["actions"] = arr;

		string data = MiniJSON.jsonEncode(_hashtable);
		byte[] byteData = System.Text.Encoding.UTF8.GetBytes(data);
		
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable header = new Hashtable();
		header.Add("Content-Type", "application/json");
		header.Add("Content-Length", byteData.Length);
		WWW connection = new WWW(url, byteData, header);
		StartCoroutine(WaitRoutineOfAddAction2(connection));
		arr.Remove(action);
	}
	
	/// <summary>
	/// Never removes anything; it only disposes of the request.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction2(WWW www) {
		
		yield return www;
		www.Dispose();
	}		
	
	void Update() {

		// Taps are handled only while the scene named "Level" is loaded.
		if(Application.loadedLevelName == "Level") {
			if(Input.GetMouseButtonDown(0)) {
				// The press time and screen position are recorded so that the release can be
				// tested as a tap and not a drag.
				startTime = Time.time;
				hitPosi = Input.mousePosition;
			}
			if(Input.GetMouseButtonUp(0)) {
				// A release counts as a tap only when it comes less than 0.5 seconds after the
				// press.
				if(Time.time - startTime < 0.5f) {
					
					Ray ray;
					bool isCheckRaycast = true;

					// Only the camera named GuiCamera is raycast. A hit on the GUI layer blocks
					// the world tap, and a hit on the close button hides the panel and blocks it
					// too. The break below stops the loop after that camera whether it hit
					// anything or not.
					foreach(Camera c in Camera.allCameras) {

						if(c.gameObject.name == "GuiCamera") {
							ray = c.ScreenPointToRay(Input.mousePosition);
							isCheckRaycast = true;
							if (Physics.Raycast(ray, out hitInfo)) {

								if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")) {
									isCheckRaycast = false;
									break;
								}
								else {
									if(hitInfo.collider.gameObject == closeButton) {
										isCheckRaycast = false;
										informationBGPrefab.SetActiveRecursively(false);
										upgradeButton.active = false;
										closeButton.active = false;
										break;
									}
								}
							}
							break;
						}
					}

					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(completeObject.active == true) {
						// Measured in screen pixels: a finger that moved 20 pixels or more between
						// press and release is treated as a drag.
						float validMove = Vector3.Distance(hitPosi, Input.mousePosition);
						// The tap opens the panel only if the main-camera ray's first hit is this
						// harbor's own collider.
						if(isCheckRaycast && Physics.Raycast(ray, out hitInfo) && validMove < 20.0f && hitInfo.collider == collider) {

							informationBGPrefab.SetActiveRecursively(true);
							
							// Closes or hides every competing window so that only this harbor's
							// panel shows.
							if( GameObject.Find("TradeBackgroundTimer(Clone)") ) {
								Destroy(GameObject.Find("TradeBackgroundTimer(Clone)").gameObject);
							}
							if( GameObject.FindGameObjectWithTag("ShipInfo") ) {
								GameObject shipInfoWindow = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
								ShipInfoSetter script = shipInfoWindow.GetComponent<ShipInfoSetter>();
								script.HideMe();
							}
							// A visible building info window is hidden, and the renderers of its
							// sibling timer text and progress bar are turned off with it.
							if( GameObject.Find("Info(Clone)") ) {
								GameObject prevWindow = GameObject.Find("Info(Clone)");
								prevWindow.SetActiveRecursively(false);
								GameObject progressBar = prevWindow.transform.parent.gameObject.transform.FindChild("TimerText(Clone)").gameObject;
								GameObject timeText = prevWindow.transform.parent.gameObject.transform.FindChild("ProgressBar(Clone)").gameObject;
								progressBar.renderer.enabled = false;
								timeText.renderer.enabled = false;
							}
							
							GameObject tradeWindowObject = Instantiate(Resources.Load("Trade/TradeButtonWindow")) as GameObject;
							// Random.Range with int arguments excludes the upper bound, so this
							// gives 1 to 12, one tip per value.
							int tip_num = Random.Range(1, 13);
							switch (tip_num) {
								case 1:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "What's going on";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "最近过得好吗？";
									}
									else {
										tip_text.Text = "자네 밥은 먹고 다니나";
									}
									
									break;
								case 2:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "You can instantly finish construction using complete button in the building info box";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "点击建筑信息窗的‘完成’按键可以即时完成";
									}
									else {
										tip_text.Text = "건물 정보창에 있는 complete를 누르면 생산을 바로 끝낼 수 있지";
									}
									
									break;
								case 3:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Cannot store more fish? Try increasing storage capacity";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "无法增高捕捞量？请你尝试增加仓库";
									}
									else {
										tip_text.Text = "어획량이 더 이상 올라가지 않는다고? 그럼 창고를 늘려보게";
									}
									
									break;
								case 4:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Buildings can only be built next to roads";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "只能建筑在公路周边";
									}
									else {
										tip_text.Text = "길 주변에만 건물을 지을 수 있다네";
									}
									
									break;
								case 5:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Upgrading ships will help you catch more fish with less price than buying a new one";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "升级船舶比造船又便宜又捕捞量也更多";
									}
									else {
										tip_text.Text = "선박을 업그레이드 하면 새로 배를 건조 하는 것보다 싸고 많은 물고기를 잡을 수 있지";
									}
									
									break;
								case 6:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Number above the fish icon is the maximum number of fish you can store";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "鱼图标上面的数字是最大捕捞量";
									}
									else {
										tip_text.Text = "상단 물고기 아이콘 위의 숫자는 내가 가질 수 있는 최대 물고기 수량 이라네";
									}
									
									break;
								case 7:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Build more ships by upgrading your port";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "升级港口可增加造船量";
									}
									else {
										tip_text.Text = "항구를 업그레이드 하면 더 많은 배를 건조할 수 있지";
									}
									
									break;
								case 8:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Try expanding your land or ocean";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "请你开展土地或海洋";
									}
									else {
										tip_text.Text = "지상이나 해상을 확장해 보게";
									}
									
									break;
								case 9:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "You'll get rewarded by helping your friend clean up polluted area";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "帮助好友的污染海洋净化可以得到奖励";
									}
									else {
										tip_text.Text = "친구에게 가서 오염 지역을 정화해주면 보상을 받을 수 있지";
									}
									
									break;
								case 10:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Try shaking your phone to collect coin or fish";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "硬币或鱼掉下去时，请你摇一摇手机";
									}
									else {
										tip_text.Text = "코인이나 물고기등이 떨어졌을 때 폰을 흔들어보게나";
									}
									
									break;
								case 11:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Ships purchased with cash are not limited by max ship count";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "用现金买的船舶没有最大拥有量";
									}
									else {
										tip_text.Text = "캐시로 구매할 수 있는 배는 배 제한 수에 걸리지 않지";
									}
									
									break;
								case 12:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "Buildings with water drop icon can only be built on ocean";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "‘水珠’图标的建筑只能建在海上。";
									}
									else {
										tip_text.Text = "건물을 건설할 때 물방울 아이콘이 있으면 해상에 지을 수 있다네";
									}
									
									break;
								case 13:
									if(MyCountry == "ENG") {
									  	tip_text.Text = "What's going on";
									}
									else if(MyCountry == "CHN") {
									 	tip_text.Text = "最近过得好吗？";
									}
									else {
										tip_text.Text = "자네 밥은 먹고 다니나";
									}
									
									break;			
							}
							
							// Counts every Ship-tagged object in the scene, not only the ships
							// tied to this harbor.
							GameObject[] shipObject = GameObject.FindGameObjectsWithTag("Ship");
							shipCount.Text = shipObject.Length.ToString();
							
							upgradeButton.active = true;
							closeButton.active = true;
							
							harborSound.Play();
							
						}

					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// Marks the build as finished and shows completeObject, which lets taps open the panel.
	/// </summary>
	void CompleteBuild() {
		completeObject.active = true;
		isComplete = true;
	}
	
	/// <summary>
	/// Hides this harbor's panel and restores the trade and ship-info state. If the trade timer
	/// still has time left, a background timer is started with that time. During tutorial steps
	/// TQ_015 or TQ_016, it also shows a hint and a pointer.
	/// </summary>
	public void CloseButton() {

		// Requires an object named Remain_Trade_Time that carries a TimeCalc.
		GameObject timerDataObject = GameObject.Find("Remain_Trade_Time");
		TimeCalc remainDataCalc = timerDataObject.GetComponent<TimeCalc>();
		
		if(remainDataCalc.ReturnCurrentTime() > 0.0f) {
			GameObject backgroundTimerObject = Instantiate(Resources.Load("Trade/TradeBackgroundTimer")) as GameObject;
			TimeCalc backgroundTimerCalc = backgroundTimerObject.GetComponent<TimeCalc>();
			
			backgroundTimerCalc.StartTimer(remainDataCalc.ReturnCurrentTime());
		}

		if( GameObject.Find("TradeButtonWindow(Clone)") ) {
			Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
		}
		
		if( GameObject.Find("TradeWindow(Clone)") ) {
			Destroy( GameObject.Find("TradeWindow(Clone)").gameObject );
		}

		if( GameObject.FindGameObjectWithTag("ShipInfo") ) {
			GameObject shipInfoWindow = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter script = shipInfoWindow.GetComponent<ShipInfoSetter>();
			script.ShowMe();
		}

		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		
		if (tm.TutorialReturn () == "TQ_015" || tm.TutorialReturn() == "TQ_016") {
			if (qm.isQuesting) {
					tm.CircleOff();

									
					// A tooltip is created only when none exists. The Find that follows works
					// either way, because Instantiate names the new object
					// "Tutorial_Message(Clone)".
					if (GameObject.Find ("Tutorial_Message(Clone)") == null) {
						GameObject tutorial_tooltip = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
					}
	
					Tutorial_ToolTipController tutorial_tooltip_script = GameObject.Find ("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController> ();
	
					if (GameObject.Find ("UID").GetComponent<UID_Info>().Country == "ENG") {
						tutorial_tooltip_script.ChangeText ("Press 'Port' for port menu");
					} else if (GameObject.Find ("UID").GetComponent<UID_Info>().Country == "CHN") {
						tutorial_tooltip_script.ChangeText ("点击‘港口’的按钮的话，可以打开港口的菜单");
					} else {
						tutorial_tooltip_script.ChangeText ("항구를 눌러 항구 메뉴를 불러 올 수 있습니다.");
					}
					
					tm.CircleOff();

					GameObject pointer = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
			    	// The pointer is attached to the object named Harbor_01(Clone), not to this
			    	// harbor, then placed at an offset of -60, +50, -30 from it in world space.
			    	pointer.transform.parent = GameObject.Find("Harbor_01(Clone)").gameObject.transform;
			    	pointer.transform.localScale = new Vector3 (2, 2, 2);
			    	pointer.transform.position = new Vector3 (pointer.transform.parent.gameObject.transform.position.x - 60, pointer.transform.parent.gameObject.transform.position.y + 50, pointer.transform.parent.gameObject.transform.position.z - 30);
			}
		}
		
		// Only the background is hidden here; the upgrade and close buttons are not deactivated by
		// this method.
		informationBGPrefab.SetActiveRecursively(false);
	}
}
