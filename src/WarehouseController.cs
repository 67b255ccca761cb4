/*
 * A warehouse building on the map, which reports itself to the server when placed and then lets
 * the player remove, move or mirror it through touch icons. Start either finishes the building at
 * once or waits buildTime seconds before CompleteBuild, and sends a create action for a new
 * placement. Update reads touches and clicks against playerManager's raycast results and the
 * current mode flags. It shows or hides four icon objects that IconInit creates once and parents
 * to this building. Each change goes to map.php as a JSON request through AddAction or
 * AddActionDes, whose coroutines read the server's reply.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;

public class WarehouseController : MonoBehaviour
{
	public string id;
	/// <summary>
	/// Set from playerManager.mapSeq in SendComplete and sent as map_id in the delete, rotate and
	/// move requests.
	/// </summary>
	public double map_ID;
	public int useFish;
	public int completeCoin;
	/// <summary>
	/// Seconds that Start waits before CompleteBuild runs for a new building.
	/// </summary>
	public float buildTime = 5f;
	public float productionTime;
	public int expValue = 1;
	public int completeExpValue = 1;
	/// <summary>
	/// Amount passed to playerManager.AddWarehouse when building finishes and to DeleteWarehouse
	/// when removal succeeds.
	/// </summary>
	public int addWarehouse;
	public GameObject gagebarPrefab_Info;
	public GameObject completeObject;
	public GameObject buildingObject;
	public GameObject expIconPrefab;
	public GameObject coinIconPrefab;
	public GameObject situationIconPrefab;
	public GameObject timerPrefab;
	[HideInInspector]
	public GameObject gagebarObject;
	private PlayerManager playerManager;
	public float time;
	public bool isComplete = false;	// false: 건축중, true: 건축 완료

	/// <summary>
	/// The four icon objects stay null until the first touch on the building calls IconInit, so
	/// Update tests IconCancelPrefab before reading them.
	/// </summary>
	private GameObject IconConfirmPrefab;
	private GameObject IconCancelPrefab;
	private GameObject IconConfirmDePrefab;
	private GameObject IconRotatePrefab;
	public GameObject MoveItem;
	private GameObject MoveItemPrefab;
	private Ray ray;
	private bool isPossibleBuild;
	private bool isNearRoad;
	/// <summary>
	/// Position restored when a move is cancelled or backed out; refreshed every frame while move
	/// mode is on.
	/// </summary>
	public Vector3 goPosition;

	private Color originalColor;
	/// <summary>
	/// 1 is the normal facing and 2 is mirrored through ItemRotate; the rotate icon toggles between
	/// the two.
	/// </summary>
	public int rotate = 1;
	public BoxCollider myCollider;
	private bool moveEnable;
	private bool moveTouch;
	public GameObject Mode_Move_a;

	/// <summary>
	/// Holds every child TileChecker; placement is allowed only when all of them pass.
	/// </summary>
	private System.Collections.ArrayList tileCheckers = new System.Collections.ArrayList();
	private RaycastHit hitInfo;
	private Vector3 hitPosi;

	public int buyCoin = 0;
	public int buyCash = 0;
	/// <summary>
	/// costValue and cashValue set the removal refund: coins of costValue/10 when cashValue is 0,
	/// otherwise cashValue in cash.
	/// </summary>
	public int costValue;
	public int cashValue;

	void Start()
	{
		// Captured before any tint is applied, so OriginalColor can always restore the untinted
		// color.
		originalColor = completeObject.renderer.material.color;
		
		// Collected once here; checkers added under the building later are not checked.
		TileChecker[] tilecheckers = transform.GetComponentsInChildren<TileChecker>();
		foreach(TileChecker tileChecker in tilecheckers) {
			tileCheckers.Add(tileChecker);
		}

		if(GameObject.FindGameObjectWithTag("PlayerManager")) {
			GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = go.GetComponent<PlayerManager>();
		}

		// The move preview starts hidden and is shown only while the move icons are up.
		MoveItem.SetActiveRecursively(false);

		// Re-applies the mirror for a building saved with rotate 2, since the mirror lives only in
		// the local scale.
		if (rotate == 2) {
			ItemRotate();
		}

		// A building that is already complete is shown finished and not reported again; a new one
		// goes through SendComplete, which needs the playerManager found above.
		if(isComplete) { CompleteBuild(); }
		else
		{
			// Invoke는 지정 시간 뒤 설정된 함수 실행
			Invoke("CompleteBuild", buildTime);

			SendComplete();

			completeObject.active = false;
		}
}
	
	private void CompleteBuild()
	{
		// 건설 완료
		buildingObject.active = false;		
		completeObject.active = true;
		
		if(GameObject.Find("PlayerManager")) {
			GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = go.GetComponent<PlayerManager>();
			// The warehouse count grows only when construction ends, not when the building is
			// placed.
			playerManager.AddWarehouse(addWarehouse);
		}	

		
		// 공사 중 진행 풀 바는 파괴
		Destroy( gagebarObject );
	}


	private void SendComplete()
	{
		// 경험치는 아이콘이 보일 때 지급 (IconValueController.DisplayValue)
		DropExpIcon(expValue);
		
		// The instance name without Unity's "(Clone)" suffix becomes item_id, so "Box(Clone)" is
		// sent as "Box".
		string fresh = transform.name;
		fresh = fresh.Replace("(Clone)", string.Empty);
		
		// Read before AddAction post-increments mapSeq, so map_ID matches the map_id sent with the
		// create action. For example, mapSeq 7 gives map_ID 7 and map_id 7, and leaves mapSeq at
		// 8.
		map_ID = playerManager.mapSeq;
		
		Hashtable sendData = new Hashtable();
		
		sendData["command"] = "create";
		sendData["item_id"] = fresh;
		sendData["map_x"] = transform.position.x;
		sendData["map_y"] = transform.position.y;
		sendData["map_z"] = transform.position.z;
		sendData["item_rotate"] = rotate;
		sendData["catch_exp"] = expValue;
		sendData["before"] = 1;
		
		// The purchase price is passed negated as the currency change, so buyCoin 300 is sent as
		// my_gold "-300".
		AddAction( sendData, 0, -buyCoin, -buyCash, 0, expValue );
	}





	/// <summary>
	/// Wraps one action in the request envelope. The my_* fields carry changes as strings, and
	/// actions is a one-item list. The JSON body is posted to map.php with the day id, and the
	/// reply is handled by WaitRoutineOfAddAction.
	/// </summary>
	void AddAction( Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// map_id 수정
		// 최초에 DB로부터 읽어온 mapSeq를 가지고 계산해서 map_id를 정해주는 식
		if(action["command"] == "create") {
			// Only a create action takes a new id here; delete, rotate and move carry map_ID
			// themselves.
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList list = new ArrayList();
		
		// action 배열로 묶음
		list.Add(action);
		
		// 다음으로 서버에 보낼 명령에 대한 문구(request) 작성
		// 배열로 묶어 둔 actions를 목록에 추가
		Hashtable requestData = new Hashtable();	
		requestData["my_level"] = levelUp.ToString();
		requestData["my_gold"] = getCoin.ToString();					// 보유한 골드
		requestData["my_cash"] = getCash.ToString();					// 보유한 캐시
		requestData["my_fish"] = getFish.ToString();						// 생선							
		requestData["my_exp"] = getExp.ToString();						// 경험치

		requestData["actions"] = list;									// list 구조로 만들어둔 action 내용


		string fresh = MiniJSON.jsonEncode(requestData);				// 서버에서 처리하기 쉽게 JSON으로 변환
		
		
		byte[] body = System.Text.Encoding.UTF8.GetBytes(fresh);		// 문자열로 전환된 자료 UTF-8 형식으로 다시 전환
		
		// COMMAND map
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;

		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");							// 헤더에 담길 Content-Type
		headers.Add("Content-Length", body.Length);

		// Passing a body makes WWW send a POST with these headers.
		WWW www = new WWW(url, body, headers);
		StartCoroutine(WaitRoutineOfAddAction(www));

		// The JSON is already encoded in body, so emptying the list does not change the request in
		// flight.
		list.Remove(action);
	}
	
	/// <summary>
	/// A reply other than exactly "1", or a network error, puts up the warning prefab. The local
	/// changes already made, such as a new position or mirror, stay as they are.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		yield return www;

		if (www.error != null || www.text != "1")
			Instantiate(Resources.Load("Trade/Warning_Error"));
		www.Dispose();
	}

	/// <summary>
	/// Builds the same request as AddAction, but hands the reply to WaitRoutineOfAddActionDes,
	/// which performs the removal.
	/// </summary>
	void AddActionDes( Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// map_id 수정
		// 최초에 DB로부터 읽어온 mapSeq를 가지고 계산해서 map_id를 정해주는 식
		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}
		
		ArrayList list = new ArrayList();
		
		// action 배열로 묶음
		list.Add(action);
		
		// 다음으로 서버에 보낼 명령에 대한 문구(request) 작성
		// 배열로 묶어 둔 actions를 목록에 추가
		Hashtable requestData = new Hashtable();	
		requestData["my_level"] = levelUp.ToString();
		requestData["my_gold"] = getCoin.ToString();					// 보유한 골드
		requestData["my_cash"] = getCash.ToString();					// 보유한 캐시
		requestData["my_fish"] = getFish.ToString();						// 생선							
		requestData["my_exp"] = getExp.ToString();						// 경험치
		
		requestData["actions"] = list;									// list 구조로 만들어둔 action 내용
		
		string fresh = MiniJSON.jsonEncode(requestData);				// 서버에서 처리하기 쉽게 JSON으로 변환
		
		
		byte[] body = System.Text.Encoding.UTF8.GetBytes(fresh);		// 문자열로 전환된 자료 UTF-8 형식으로 다시 전환

		// COMMAND map
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");							// 헤더에 담길 Content-Type
		headers.Add("Content-Length", body.Length);
		
		WWW www = new WWW(url, body, headers);
		StartCoroutine(WaitRoutineOfAddActionDes(www));
	
		list.Remove(action);
	}
	
	/// <summary>
	/// The building is removed only after the server replies "1". On an error or any other reply
	/// nothing is shown and the building stays in place.
	/// </summary>
	public IEnumerator WaitRoutineOfAddActionDes(WWW www) {
		yield return www;
		
		if(www.error == null) {
			if(www.text == "1") 
			{
				playerManager.DeleteWarehouse(addWarehouse);
				if(cashValue == 0) {
					// Integer division, so a costValue of 255 refunds 25 coins.
					DropCoinIcon((int)(costValue/10));
				} else {
					DropCashIcon(cashValue);
				}
				
				Destroy(gameObject);
			} 
		}
		www.Dispose();
	}





	// 내부 처리 부분
	//
	// 이펙트 표시 부분(설정 값에 따라 달라지는 항목들)
	public void DropExpIcon(int _value)
	{
		// The icon appears 10 units along the building's up axis. The value reaches it by
		// SendMessage, so the prefab must have a SetExpValue receiver.
		Vector3 dropPosi = transform.position + ( transform.up * 10f );
		
		GameObject drop = Instantiate(expIconPrefab, dropPosi, Quaternion.identity) as GameObject;
		drop.SendMessage("SetExpValue", _value);
	}
	public void DropCoinIcon(int _value)
	{
		// The coin icon appears 5 units up and takes its value through SetCoinValue.
		Vector3 dropPosi = transform.position + ( transform.up * 5f );
		
		GameObject drop = Instantiate(coinIconPrefab, dropPosi, Quaternion.identity) as GameObject;
		drop.SendMessage("SetCoinValue", _value);		
	}
	
	public void DropCashIcon(int _value)
	{
		// Offset up and to the right. Unlike the other drops, this prefab is loaded from Resources
		// on each call.
		Vector3 dropPosi = transform.position + (transform.up * 30f) + (transform.right * 30f);

		GameObject drop = Instantiate(Resources.Load("Prefab/Drop/CashIcon") as GameObject, dropPosi, Quaternion.identity) as GameObject;
		drop.SendMessage("SetCashValue", _value);			
	}

	private void Update()
	{
			// All input handling below runs only in the scene named "Level".
			if(Application.loadedLevelName == "Level") {

				if(playerManager.modeMove) {
					goPosition = gameObject.transform.position;
				}	
				
				
				// 건물 터치시 버튼 4개 생성
				bool mouseEvent = true;

				// A single touch that begins on this building's collider creates the icon set;
				// IconInit does nothing after the first time.
				if(Input.touchCount == 1) {
					if(
						(Input.GetTouch(0).phase == TouchPhase.Began) && 
						( playerManager.raycastController.hit.collider == collider )
					) {
						IconInit();
					}
				}
				
				
				// 돌림판 버튼 눌림 체크
				if(IconCancelPrefab && IconCancelPrefab.active && Input.touchCount == 1) {
					
					// A touch starting on the GUI layer marks the event as a GUI one rather than a
					// world one.
					if(
						Input.GetTouch(0).phase == TouchPhase.Began && 
						( playerManager.raycastController.guiHit.collider != null ) && 
						( playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI") )
					) {
						mouseEvent = false;
					}
					
					// 뒤로 버튼을 누르면 돌림판 항목 clear
					if(
						Input.GetTouch(0).phase == TouchPhase.Ended && 
						( playerManager.raycastController.guiHit.collider != null ) && 
						playerManager.raycastController.guiHit.collider.name == "Button_Back"
					) {
						myCollider.enabled = true;
						if(IconConfirmPrefab.active) 
						{
							IconConfirmPrefab.active = false;
						}
						IconCancelPrefab.active = false;
						IconConfirmDePrefab.active = false;
						IconRotatePrefab.active = false;
						
						MoveItem.SetActiveRecursively(false);

						transform.position = goPosition;

						GameObject.Find("UI_Down").SendMessage("ActiveBackAll");

						myCollider.enabled = true;
						OriginalColor();
						iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
					}
				}
				
				
				// 이동 모드이면서 돌림판 버튼이 존재할 때
				if(playerManager.modeMoveA && IconCancelPrefab && IconCancelPrefab.active) {
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit[] cubeHit = Physics.RaycastAll(ray);
					
					if(Input.touchCount == 1) 
					{
						// A drag starts only when the touch begins over a collider tagged
						// "preview"; the placement check also runs at once.
						if(Input.GetTouch(0).phase == TouchPhase.Began) 
						{
							PossibleBuildCheck();
							moveEnable = false;
							
							hitPosi = Input.GetTouch(0).position;
							// tag 기준으로 처리
							foreach(RaycastHit r in cubeHit) 
							{
								if(r.transform.tag == "preview") 
								{						
									moveEnable = true;
									break;
								}
							}
						}
						
						if(moveEnable) 
						{
								// While dragging, the building snaps onto each ground, sea or
								// beach tile hit, and the check runs again. The loop stops when
								// the raycast controller is over one of the icons, so pressing an
								// icon does not move the building.
								if(Input.GetTouch(0).phase == TouchPhase.Moved) { //move
								foreach(RaycastHit r in cubeHit) {
									if(
										( playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ) |
										( playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ) |
										( playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab ) 
									) {
										break;
									}
									if(
										( r.collider.tag == "GroundTile" ) |
										( r.collider.tag == "SeaTile" ) |
										( r.collider.tag == "BeachTile" ) 
									) {
										hitInfo = r;
										MovePreview();
										PossibleBuildCheck();
									}
								}
							}
						}
						
						// When the touch ends, the distance from the start decides whether it was
						// a tap. For example, from (100,100) to (110,105) is about 11.2 pixels,
						// under 20, so the building snaps to the first tile hit.
						if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						
						moveEnable = false;
						
						Vector3 firstTouch = hitPosi;
						Vector3 lastTouch;

						lastTouch = Input.GetTouch(0).position;
						
						float Length;
						Length = Vector3.Distance(firstTouch, lastTouch);
						
						foreach(RaycastHit r in cubeHit) 
						{
							if(
								( playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ) |
								( playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ) |
								( playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab ) 
							) {
								break;
							}
							if
							( 
							    ( r.collider.tag == "GroundTile" ) |
							    ( r.collider.tag == "SeaTile" ) |
							    ( r.collider.tag == "BeachTile" ) 
							) 
							{
								if(Length < 20f) 
								{
									hitInfo = r;
									MovePreview();
									PossibleBuildCheck();
									break;
								}
							}
						}
						}
					}
				}

				// Click handling casts from the second entry of Camera.allCameras, so at least two
				// cameras must exist.
				if( Input.GetMouseButtonDown(0) ) {
				
				Camera[] cams = Camera.allCameras;
				ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			
				mouseEvent = true;
				
				if( Physics.Raycast(ray, out hitInfo) ) {
					// upper gui layermask
					if( hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") ) {
						mouseEvent = false;
					}
				}
				
				if(mouseEvent) {
				
				// In remove mode, tapping this building first hides any icons found by tag. It
				// also greys the parent of the cancel icon, then shows only confirm and cancel
				// with a pulsing tint.
				if(playerManager.modeRemove) {
						if(
							playerManager.raycastController.hit.collider.gameObject == this.gameObject 
						) {
							goPosition = transform.position;						// 원래 위치로 돌아갈 필요가 있을 경우에 활용
							
							if(GameObject.FindWithTag("Icon_Confirm")) {
								GameObject.FindWithTag("Icon_Confirm").active = false;
							}
							
							if(GameObject.FindWithTag("Icon_Confirm_de")) {							
								GameObject.FindWithTag("Icon_Confirm_de").active = false;
							}
							
							if(GameObject.FindWithTag("Icon_Cancel")) {								
								iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));	// speed, time 설정
								GameObject.FindWithTag("Icon_Cancel").active = false;
							}
							
							if(GameObject.FindWithTag("Icon_Rotate")) {	
								GameObject.FindWithTag("Icon_Rotate").active = false;
							}
							
							IconConfirmPrefab.active = true;									// v 모양(체크)
							IconCancelPrefab.active = true;										// x 모양
							IconRotatePrefab.active = false;									// 방향 전환 버튼
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
						}
							
						// Confirming sends a delete request with the refund as a positive currency
						// change. The building itself is destroyed only in
						// WaitRoutineOfAddActionDes.
						if(
							playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab 
						) {
							Hashtable requestData = new Hashtable();			
							
							
							requestData["command"] = "delete";
							requestData["map_id"] = map_ID;
							requestData["item_gubun"] = 5;								// 아이템 종류
							
							requestData["before"] = 1;
							
							IconConfirmPrefab.active = false;
							
							if(cashValue == 0) {
							AddActionDes( requestData, 0, (int)(costValue/10), 0, 0, 0);
							} else {
							AddActionDes( requestData, 0, 0, cashValue, 0, 0);
							}

							
						}
							

							
						// Cancelling a removal hides both icons and returns the tint to grey.
						if(
							playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab
						) {
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));	// speed, time 설정
						}					
					}

				// In move mode, tapping the building shows all four icons and the move preview.
				// Its own collider is turned off so later raycasts reach the tiles and icons
				// beneath it.
				if(playerManager.modeMove) {
						goPosition = gameObject.transform.position;
					
						if(
							playerManager.raycastController.hit.collider.gameObject == this.gameObject 
						) {
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;										// x 모양
							IconConfirmDePrefab.active = true;
							IconRotatePrefab.active = true;
							
							MoveItem.SetActiveRecursively(true);
							
							GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");

							myCollider.enabled = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
						}
					}

				
				// The rotate icon mirrors the model and sends the new facing; any other value of
				// rotate is left alone and no item_rotate is set.
				if(playerManager.modeMoveA) {
					
						if(
							playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab 
						) {
							// 뒤집기
							ItemRotate();
							
							
							Hashtable requestData = new Hashtable();		
							requestData["command"] = "rotate";		// 무슨 명령인지
							requestData["map_id"] = map_ID;				// 해당 배치 오브젝트의 고유번호
							if(rotate == 1) {							// 방향 토글
								requestData["item_rotate"] = 2;
								rotate = 2;
							} else if(rotate == 2) {
								requestData["item_rotate"] = 1;
								rotate = 1;
							}
							AddAction(requestData, 0, 0, 0, 0, 0);
						}
					
	//********************
	//(4)COMFIRM  ICON
	//********************

						if( 
							playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab 
						) {				
							myCollider.enabled = true;
							
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
							
							MoveItem.SetActiveRecursively(false);
							
							GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");

							myCollider.enabled = true;
							OriginalColor();
							
							// 이동 명령 데이터 전송
							Hashtable requestData = new Hashtable();
							requestData["command"] = "move";
							requestData["map_id"] = map_ID;
							requestData["map_x"] = transform.position.x;
							requestData["map_y"] = transform.position.y;
							requestData["map_z"] = transform.position.z;
							requestData["before"] = 1;
							
							AddAction(requestData, 0, 0, 0, 0, 0);
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
						}
						
	//********************
	//(5)CANCEL  ICON
	//********************		
					
						if( 
							playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab 
						) {
							myCollider.enabled = true;
							
							if(IconConfirmPrefab.active) 
							{
								IconConfirmPrefab.active = false;
							}
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
							
							MoveItem.SetActiveRecursively(false);
							// 원래 있던 자리로 돌려보냄
							transform.position = goPosition;

							GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
							
							myCollider.enabled = true;
							OriginalColor();
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
						}
					}
				}
				}
			}
		
	}

	/// <summary>
	/// Mirrors the model by negating its local x scale, so two calls bring back the original
	/// facing.
	/// </summary>
	private void ItemRotate() {
		Vector3 rotation = completeObject.transform.localScale;
		rotation.x *= -1.0f;
		
		completeObject.transform.localScale = rotation;
	}
	
	/// <summary>
	/// Creates the icons once and parents them to the building so they follow it. Buildings whose
	/// name contains "cash_02" or "2x2" get icons 40 units higher. Confirm and Confirm_de sit 0.1
	/// apart on x, and all icons start hidden until a mode shows them.
	/// </summary>
	private void IconInit() {
		
		if(!IconCancelPrefab) {
			
			if(gameObject.name.Contains("cash_02")|gameObject.name.Contains("2x2")) {
				// 아이콘 위치
				Vector3 prefabLocation = gameObject.transform.position;
				prefabLocation.x += 160f;
				prefabLocation.y += 200f;
				prefabLocation.z += 80f;

				Vector3 prefabLocation2 = gameObject.transform.position;
				prefabLocation2.x += 159.9f;
				prefabLocation2.y += 200f;
				prefabLocation2.z += 80f;
				
				Vector3 prefabLocation3 = gameObject.transform.position;
				prefabLocation3.x += 90f;
				prefabLocation3.y += 205f;
				prefabLocation3.z += 160f;
				
				Vector3 prefabLocation4 = gameObject.transform.position;
				prefabLocation4.x += 117f;
				prefabLocation4.y += 224;
				prefabLocation4.z += 117f;

				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, prefabLocation, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, prefabLocation2, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, prefabLocation3, Quaternion.Euler(333.2328f, 45f, 0)) as GameObject;			
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, prefabLocation4, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;			
				
				IconConfirmPrefab.transform.parent = gameObject.transform;
				IconConfirmDePrefab.transform.parent = gameObject.transform;
				IconCancelPrefab.transform.parent = gameObject.transform;
				IconRotatePrefab.transform.parent = gameObject.transform;
				
				IconConfirmPrefab.active = false;
				IconCancelPrefab.active = false;
				IconConfirmDePrefab.active = false;
				IconRotatePrefab.active = false;
			}else {
				// 아이콘 위치
				Vector3 prefabLocation = gameObject.transform.position;
				prefabLocation.x += 160f;
				prefabLocation.y += 160f;
				prefabLocation.z += 80f;
				
				Vector3 prefabLocation2 = gameObject.transform.position;
				prefabLocation2.x += 159.9f;
				prefabLocation2.y += 160f;
				prefabLocation2.z += 80f;
				
				Vector3 prefabLocation3 = gameObject.transform.position;
				prefabLocation3.x += 90f;
				prefabLocation3.y += 165f;
				prefabLocation3.z += 160f;
				
				Vector3 prefabLocation4 = gameObject.transform.position;
				prefabLocation4.x += 117f;
				prefabLocation4.y += 190f;
				prefabLocation4.z += 117f;

				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, prefabLocation, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, prefabLocation2, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, prefabLocation3, Quaternion.Euler(333.2328f, 45f, 0)) as GameObject;			
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, prefabLocation4, Quaternion.Euler(24.67966f, 225f, 0)) as GameObject;			
				
				IconConfirmPrefab.transform.parent = gameObject.transform;
				IconConfirmDePrefab.transform.parent = gameObject.transform;
				IconCancelPrefab.transform.parent = gameObject.transform;
				IconRotatePrefab.transform.parent = gameObject.transform;
				
				IconConfirmPrefab.active = false;
				IconCancelPrefab.active = false;
				IconConfirmDePrefab.active = false;
				IconRotatePrefab.active = false;
			}
		}
	}
	
	/// <summary>
	/// Creates one hidden, parented copy of MoveItem at a fixed offset, only if none exists yet.
	/// </summary>
	private void MoveItemInit() {
		
		if(!MoveItemPrefab) {
			
			// 아이콘 위치
			Vector3 prefabLocation = gameObject.transform.position;
			prefabLocation.x += 1268.717f;
			prefabLocation.y += 117.2686f;
			prefabLocation.z += 1418.318f;
			
			MoveItemPrefab = Instantiate(MoveItem, prefabLocation, Quaternion.identity) as GameObject;
			
			MoveItemPrefab.transform.parent = gameObject.transform;
			
			MoveItemPrefab.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Snaps the building to the position of the tile collider saved in hitInfo by the caller, not
	/// to the exact hit point.
	/// </summary>
	private void MovePreview() {
		Vector3 hitPosition = hitInfo.collider.transform.position;
		
		// 타일에 붙게 처리.
		transform.position = hitPosition; 
	}
	
	/// <summary>
	/// Keeps the original green, blue and alpha but forces red to 1, so (0.5,0.5,0.5) becomes
	/// (1,0.5,0.5).
	/// </summary>
	public void ImpossibleColor() 
	{
		Color c = originalColor;
		c.r = 1;

		
		completeObject.renderer.material.color = c;	
	}
	public void OriginalColor() {
		
		completeObject.renderer.material.color = originalColor;
	}
	
	/// <summary>
	/// ANDs the results of all tile checkers, and &amp;= still calls every checker after a failure.
	/// With no checkers, placement counts as possible. The confirm icon is shown only when
	/// placement is allowed, and IconInit must already have run.
	/// </summary>
	private void PossibleBuildCheck() {

		isPossibleBuild = true;
		
		foreach(TileChecker tileChecker in tileCheckers) 
		{
			isPossibleBuild &= tileChecker.CheckTile();
		}	
		
		IconConfirmPrefab.active = false;
		
		if(isPossibleBuild) 
		{
			OriginalColor();
			IconConfirmPrefab.active = true;
		} 
		else 
		{
			ImpossibleColor();	
			IconConfirmPrefab.active = false;
		}
	}	

}
