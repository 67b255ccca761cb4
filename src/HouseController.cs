/*
 * Drives one placed building on the map: Start either plays a timed construction (scaffolding, a
 * hidden or half-transparent model, then CompleteBuild after buildTime) or finishes at once. A new
 * placement is reported to the server as a create action followed by a start action. While the
 * scene named Level runs, Update and the Controller methods handle moving, rotating and removing
 * the building through lazily created confirm, cancel and rotate icons, checking placement against
 * child tile checkers. Changes are posted as JSON to map.php through AddAction, AddActionDes or
 * AddAction2, whose coroutines react to the reply text "1". Whether the building counts as a sea
 * building is decided by "sea" or "Sea" in its name.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class HouseController : MonoBehaviour
{
	public string id = null;
	/// <summary>
	/// Server map id of this building; SendComplete copies it from playerManager.mapSeq, and the
	/// move, rotate, delete, start and end actions send it.
	/// </summary>
	public long map_ID = 0;
	/// <summary>
	/// Copied from playerManager.system_Id in SendComplete; ProcessEnd sends an "end" action when
	/// it is non-zero and a fresh "start" action when it is zero.
	/// </summary>
	public long system_id = 0;
	/// <summary>
	/// Seconds of construction, used both as the scaffolding's lifetime and as the delay before
	/// CompleteBuild.
	/// </summary>
	public float buildTime = 5f;
	public int useFish = 0;
	public int completeCoin = 0;
	public float productionTime;
	public int expValue = 1;
	public int completeExpValue = 1;
	/// <summary>
	/// Start copies _remainingTime here, narrowing the double to float.
	/// </summary>
	public float remainingTime = 0;
	public float startTime = 0;

	public GameObject completeObject;
	public GameObject buildingObject;
	private GameObject buildingPrefab;	// 공사 스케폴딩

	public GameObject expIconPrefab;
	public GameObject coinIconPrefab;
	public GameObject situationIconPrefab;

	/// <summary>
	/// Holds TileChecker or TileCheckerSea components depending on the name; PossibleBuildCheck
	/// casts every element to the type its own name test picks, so the list must hold one type
	/// only.
	/// </summary>
	private ArrayList tileCheckers = new ArrayList();

	public double _remainingTime = 0;
	public GameObject situationIcon;
	public GameObject gagebarObject;

	private PlayerManager playerManager;

	public float time = 0;

	public bool isComplete = false;

	private GameObject IconConfirmPrefab;
	private GameObject IconCancelPrefab;
	private GameObject IconConfirmDePrefab;
	private GameObject IconRotatePrefab;
	public GameObject MoveItem;
	private GameObject MoveItemPrefab;

	private Ray ray;
	private bool moveEnable = false;
	private bool moveTouch = false;
	private RaycastHit hitInfo;
	private bool isPossibleBuild = false;
	private bool isNearRoad = false;
	private float currentVelocityColor = 0.1f;

	/// <summary>
	/// Position that Cancel and Button_Back return the building to; it is refreshed from the
	/// current position whenever playerManager.modeMove is set (Update, ControllerMove and
	/// ControllerRotate).
	/// </summary>
	public Vector3 goPosition;

	/// <summary>
	/// 1 or 2; 2 means the model is mirrored by ItemRotate, and the value is sent to the server as
	/// item_rotate.
	/// </summary>
	public int rotate = 1;

	/// <summary>
	/// Material colour of completeObject taken in Start, and for sea buildings again in
	/// CompleteBuild; the red placement tint and OriginalColor are both derived from it.
	/// </summary>
	private Color originalColor;

	public BoxCollider myCollider;

	public GameObject Mode_Move_a;

	private Vector3 forwardPosition;
	private Vector3 gagebarPosition;

	private float m_height;

	private string transName;

	public FSMLoader fsm;

	public string friendYN;
	public string friendPicture = null;
	public string friendID = null;
	public GameObject helpFriend;
	public GameObject citizen;
	public GameObject destroySound;
	public GameObject crowdedSound;

	private GameObject citizenPrefab;

	public GameObject imageWing;

	public GameObject smoke;

	public int buyCoin;
	public int buyCash;
	private Vector3 hitPosi;

	/// <summary>
	/// Removal refund: when cashValue is 0 the refund is costValue/10 coins, otherwise cashValue
	/// cash.
	/// </summary>
	public int costValue;
	public int cashValue;

	/// <summary>
	/// Set by SelectedColor so that OriColor only tweens back after a pulse was actually started.
	/// </summary>
	private bool itweenValue = false;

	void Start () {

		// Smoke starts hidden and is reparented under completeObject so that it follows that
		// model's activation and its mirroring by ItemRotate.
		if(smoke) {
			smoke.active = false;
			smoke.transform.parent = completeObject.transform;
		}

		if(imageWing) {
			imageWing.transform.parent = completeObject.transform;
		}

		fsm = GetComponent<FSMLoader> ();

		transName = transform.name;

		remainingTime = (float)_remainingTime;
		// Captured before any tint, so OriginalColor and the red placement tint start from the
		// untouched material colour.
		originalColor = completeObject.renderer.material.color;

		if(transName == "Facilities_sea_01"){
			imageWing.active = false;
		}

		// Needs an object tagged PlayerManager in the scene; SendComplete, PossibleBuildCheck's
		// callers and the controller methods all read it.
		GameObject PlayerManagerGO = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = PlayerManagerGO.GetComponent<PlayerManager>();

		// The icon is created and immediately hidden, so HideIcon and ShowIcon always have an
		// object to toggle.
		CreateSituationIcon();
		HideIcon();

		// A stored rotate of 2 is applied by mirroring once, which matches what ControllerRotate
		// does when the rotate icon is used.
		if(rotate == 2) {
			ItemRotate();
		}

		// A building that is not yet built runs the construction sequence and reports the
		// placement; an already built one just completes.
		if (isComplete == false){
			// Only these instance names add one to the "build" quest counter.
			if(gameObject.name == "House_01(Clone)" || gameObject.name == "House_02(Clone)" || gameObject.name == "House_03(Clone)" || gameObject.name == "House_04(Clone)" || gameObject.name == "House_05(Clone)" || gameObject.name == "House_cash_01(Clone)"){
				GameObject questManagerGO = GameObject.FindGameObjectWithTag("QuestManager");
				Sub_QuestManager qm = questManagerGO.GetComponent<Sub_QuestManager>();
				qm.QuestCountUp("build",1);
			}

			// Sea buildings get no scaffolding; instead the model stays visible at 70 % opacity
			// until CompleteBuild restores full alpha.
			if(transName.Contains("sea") || transName.Contains("Sea")){
				originalColor = completeObject.renderer.material.color;
				originalColor.a = 0.7f;
				completeObject.renderer.material.color = originalColor;

				TileCheckerSea[] tmpTileCheckers = gameObject.transform.GetComponentsInChildren<TileCheckerSea>();
				foreach(TileCheckerSea tileChecker in tmpTileCheckers){
					tileCheckers.Add(tileChecker);
				}
			}else{

				//scaffolding objct creation
				Vector3 buildingPos = gameObject.transform.position;
				// Fixed offset from the building position at which the scaffolding prefab is
				// placed.
				buildingPos.x += 39.60681f;
				buildingPos.y += -0.09460449f;
				buildingPos.z += 40.34033f;
				buildingPrefab = Instantiate(buildingObject, buildingPos, Quaternion.identity) as GameObject;
				// The scaffolding removes itself after buildTime, at the same moment the Invoke
				// below shows completeObject.
				Destroy(buildingPrefab, buildTime);

				completeObject.active = false;

				TileChecker[] tmpTileCheckers = gameObject.transform.GetComponentsInChildren<TileChecker>();
				foreach(TileChecker tileChecker in tmpTileCheckers){
					tileCheckers.Add(tileChecker);
				}
			}

			// CompleteBuild is delayed by buildTime, while SendComplete posts the placement
			// immediately.
			Invoke ("CompleteBuild", buildTime);
			SendComplete();
		}
		else{
			CompleteBuild();
		}
	}

	/// <summary>
	/// Both FSM setters fetch FSMLoader again, so they work even if called before Start has filled
	/// fsm.
	/// </summary>
	public void FsmWorking() {
		fsm = GetComponent<FSMLoader> ();
		fsm.curruntStateString = "HouseWorkingState";
	}

	public void FsmWorkReady() {
		fsm = GetComponent<FSMLoader> ();
		fsm.curruntStateString = "HouseWorkReadyState";
	}

	/// <summary>
	/// Shared end of construction: shows the model and restores full opacity for sea buildings. It
	/// re-captures originalColor with alpha 1, so later OriginalColor calls keep the model opaque.
	/// It then spawns a citizen and puts the building into its working state.
	/// </summary>
	private void CompleteBuild(){
		completeObject.active = true;
		if(transName == "Facilities_sea_01"){
			imageWing.active = true;
		}
		if (transName.Contains("sea") || transName.Contains("Sea")) {
			originalColor = completeObject.renderer.material.color;
			originalColor.a = 1f;
			completeObject.renderer.material.color = originalColor;
		}

		if(citizen){
			StartCoroutine(CitizenInit(citizen));
		}

		// A building loaded as complete has its FSM state string set directly; a newly finished
		// one goes through the SetState message in Working.
		if (isComplete) {
			fsm.curruntStateString = "HouseWorkingState";
		}else{
			Working();
		}
	}

	/// <summary>
	/// Yielding the prefab object waits one frame before spawning; the citizen is placed 1, 4 and 1
	/// units off the building position.
	/// </summary>
	private  IEnumerator CitizenInit(GameObject go) {
		yield return go;

		Vector3 citizenPos = gameObject.transform.position;
		citizenPos.x +=1;
		citizenPos.y +=4f;
		citizenPos.z +=1;

		citizenPrefab = Instantiate(go) as GameObject;
		citizenPrefab.transform.position = citizenPos;
	}

	/// <summary>
	/// Builds two actions from this placement. "create" is posted first by AddAction2, and "start",
	/// the production timer with its gold and exp rewards, is posted only after the server answers
	/// "1".
	/// </summary>
	private void SendComplete(){
		//player exp check
		if(playerManager.maxExp > playerManager.currentExperience){
			DropExpIcon(expValue);
		}else{
			expValue = 0;
		}

		// The server item id is the instance name without the "(Clone)" suffix, e.g.
		// "House_01(Clone)" becomes "House_01".
		string item_id = transform.name;
		item_id = item_id.Replace("(Clone)", string.Empty);

		// map_ID takes the current mapSeq, and AddAction2 stamps the same value into the create
		// action before post-incrementing mapSeq; e.g. mapSeq 41 gives both actions map id 41 and
		// leaves mapSeq at 42.
		map_ID = playerManager.mapSeq;
		system_id = playerManager.system_Id;

		Hashtable ta1 = new Hashtable();
		ta1["command"] = "create";
		ta1["item_id"] = item_id;
		ta1["map_x"] = transform.position.x;
		ta1["map_y"] = transform.position.y;
		ta1["map_z"] = transform.position.z;

		ta1["item_rotate"] = rotate;
		ta1["catch_exp"] = expValue;

		// 완료시 
		Hashtable ta2 = new Hashtable();
		ta2["command"] = "start";
		ta2["map_id"] = map_ID;
		ta2["item_id"] = item_id;
		ta2["end_time"] = (float)productionTime;
		ta2["catch_gold"] = completeCoin;
		ta2["catch_exp"] = completeExpValue;
		ta2["catch_fish"] = 0;
		ta2["item_type"] = item_id;
		// The purchase price is reported as negative gold and cash deltas.
		AddAction2(ta1, ta2, 0, -buyCoin, -buyCash, 0, expValue);
	}

	private void Working(){
		// SendMessage needs a component on this GameObject with a SetState method, or Unity logs
		// an error.
		SendMessage ("SetState", "HouseWorkingState");
	}

	/// <summary>
	/// The status icon floats 100 units above the building and is parented to it, so it moves with
	/// the building.
	/// </summary>
	public void CreateSituationIcon(){
		situationIcon = Instantiate(situationIconPrefab) as GameObject;
		Vector3 situationIconPos = transform.position;
		situationIconPos.y +=100f;
		situationIconPos.x -=9f;
		situationIconPos.z -=9f;
		situationIcon.transform.position = situationIconPos;
		situationIcon.transform.localScale = new Vector3(1.6f,1.6f,1.6f);
		situationIcon.transform.parent = transform;

	}
	/// <summary>
	/// Drop icons spawn up and to the right of the building along its own axes; the value is pushed
	/// with a RequireReceiver message, so the icon prefab must handle that message.
	/// </summary>
	public void DropCashIcon(int _value){
		Vector3 position = transform.position + transform.up * 30f +  transform.right * 30f;

		GameObject cashIcon = Instantiate(Resources.Load("Prefab/Drop/CashIcon") as GameObject, position, Quaternion.identity) as GameObject;
		cashIcon.SendMessage("SetCashValue", _value, SendMessageOptions.RequireReceiver);
	} 

	public void DropExpIcon(int _value){
		Vector3 position = transform.position + transform.up * 30f +  transform.right * 30f;

		GameObject expIcon = Instantiate(expIconPrefab, position, Quaternion.identity) as GameObject;
		expIcon.SendMessage("SetExpValue", _value, SendMessageOptions.RequireReceiver);
	} 
	
	/// <summary>
	/// Unlike DropExpIcon, this waits one frame and spawns the icon directly above the building.
	/// </summary>
	private IEnumerator WaintingExpIcon(GameObject go,int _value){
		yield return go;
		Vector3 position = transform.position + transform.up * 10f;

		GameObject expIcon = Instantiate(go, position, Quaternion.identity) as GameObject;
		expIcon.SendMessage("SetExpValue", _value, SendMessageOptions.RequireReceiver);
	}

	public void DropCoinIcon(int _value){
		Vector3 position = transform.position + transform.up * 20f + transform.right * 30f;

		GameObject coinIcon = Instantiate(coinIconPrefab, position, Quaternion.identity) as GameObject;
		coinIcon.SendMessage("SetCoinValue", _value, SendMessageOptions.RequireReceiver);
	}

	private IEnumerator WaintingCoinIcon(GameObject go,int _value){
		yield return go;

		Vector3 position = transform.position + transform.up * 20f;

		GameObject coinIcon = Instantiate(go, position, Quaternion.identity) as GameObject;
		coinIcon.SendMessage("SetCoinValue", _value, SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Needs CreateSituationIcon to have run, which Start does.
	/// </summary>
	public void HideIcon(){
		situationIcon.active = false;
	}

	public void ShowIcon(){
		situationIcon.active = true;
	}	

	/// <summary>
	/// Repositions the existing confirm and cancel icons at the same offsets IconInit uses; it does
	/// not create them, so IconInit must have run first.
	/// </summary>
	public void BuildIcon(){
		Vector3 iconConfirm;
		Vector3 iconConfirm_de;
		Vector3 iconCancel;
		
		iconConfirm = transform.position;
		
		iconConfirm.x += 160;
		iconConfirm.y += 200;
		iconConfirm.z += 80;
		
		iconConfirm_de = transform.position;
		
		iconConfirm_de.x += 159.9f;
		iconConfirm_de.y += 200;
		iconConfirm_de.z += 80;
		
		iconCancel = transform.position;
		
		iconCancel.x += 90;
		iconCancel.y += 205;
		iconCancel.z += 160;
		
		IconConfirmPrefab.transform.position = iconConfirm;
		IconConfirmPrefab.transform.parent = transform;
		
		IconConfirmDePrefab.transform.position = iconConfirm_de;
		IconConfirmDePrefab.transform.parent = transform;
		
		IconCancelPrefab.transform.position = iconCancel;
		IconCancelPrefab.transform.parent = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// All per-frame input handling is limited to the scene named Level.
		if(Application.loadedLevelName == "Level"){
			if (!playerManager) {
				GameObject PlayerManagerGO = GameObject.FindGameObjectWithTag("PlayerManager");
				playerManager = PlayerManagerGO.GetComponent<PlayerManager>();
			}
			
			// While modeMove is set, the return point keeps tracking the current position.
			if (playerManager.modeMove) {
				goPosition = transform.position;
			}
			
			// Cleared when a touch begins on a GUI-layer object, so the drag code below ignores
			// touches meant for the interface.
			bool guiTouchFree = true;
			if (IconCancelPrefab && IconCancelPrefab.active == true) {
				// touch control (check touch Phase) 
				if(Input.touchCount==1) {
					if(Input.GetTouch(0).phase == TouchPhase.Began && playerManager.raycastController.guiHit.collider != null && playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI")){
						guiTouchFree = false;
					}
					
					// Button_Back while the icons are shown undoes the move: every icon is hidden,
					// the building returns to goPosition, colour and collider are restored, and
					// ActiveBackAll is sent to UI_Down.
					if(Input.GetTouch(0).phase == TouchPhase.Ended && playerManager.raycastController.guiHit.collider != null) {
						if(playerManager.raycastController.guiHit.collider.name == "Button_Back"){
							myCollider.enabled = true;
							if(IconConfirmPrefab && IconConfirmPrefab.active == true) {
								IconConfirmPrefab.active = false;
							}
							if(IconCancelPrefab) {
								IconCancelPrefab.active = false;
							}
							
							if(IconConfirmDePrefab) {
								IconConfirmDePrefab.active = false;
							}
							if(IconRotatePrefab) {
								IconRotatePrefab.active = false;
							}
							if(MoveItemPrefab) {
								MoveItemPrefab.SetActiveRecursively(false);
							}
							gameObject.transform.position = goPosition;
							GameObject.Find("UI_Down").SendMessage("ActiveBackAll");
							myCollider.enabled = true;
							this.OriginalColor();
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
					}
						
					}
				}
			}
			
			// IconInit only creates icons while IconCancelPrefab is missing, so calling it every
			// frame creates them once.
			if (playerManager.modeMoveA) {
				IconInit();

				// touch control (check touch Phase) 
				if(guiTouchFree && IconCancelPrefab.active == true && Input.touchCount==1) {
					ray = Camera.main.ScreenPointToRay(Input.mousePosition); 

					RaycastHit[] hits = Physics.RaycastAll(ray);
					// Placement is re-evaluated on every touch frame, not only after the building
					// has moved.
					PossibleBuildCheck();

					// A drag starts only when the touch begins on something tagged "preview"; both
					// name branches test the same tag.
					if(Input.GetTouch(0).phase == TouchPhase.Began){
						PossibleBuildCheck();
						moveEnable = false;
						hitPosi = Input.GetTouch(0).position;
						foreach(RaycastHit hit in hits){
							if (transName.Contains("sea")) {
								if(hit.transform.tag == "preview"){
									moveEnable = true;
									break;
								}
							} else {
								if(hit.transform.tag == "preview"){
									moveEnable = true;
									break;
								}
							}
						}
					}
					
					// While the raycast controller's hit is one of the icons, nothing moves.
					// Otherwise each ground, sea or beach tile under the touch moves the building
					// onto it in turn, and with no break the last such hit in the array decides.
					if(Input.GetTouch(0).phase == TouchPhase.Moved && moveEnable == true) {
						foreach(RaycastHit hit in hits){
							if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab) {
								
							} else {
								if(hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" ||hit.collider.tag == "BeachTile" ){
									hitInfo = hit;
									MovePreview ();
									PossibleBuildCheck();
								}
							}
						}
					}
					
					// A release within 20 screen pixels of the press counts as a tap and snaps the
					// building to the first tile in the hits array; e.g. a press at (100, 200) and
					// a release at (110, 205) are about 11.2 pixels apart, so it snaps.
					if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						float dis = Vector3.Distance(hitPosi, Input.GetTouch(0).position);
						moveEnable = false;
						foreach(RaycastHit hit in hits){
							if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab) {
								break;
							}
							if(hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile"){
								if(dis < 20){
									hitInfo = hit;
									MovePreview ();
									PossibleBuildCheck();
									break;
								}
							}
						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// When the list is empty, as for buildings that were already complete in Start, the tile
	/// checkers are gathered here. The model is then tinted, and Confirm is shown only when
	/// placement is allowed.
	/// </summary>
	public void PossibleBuildCheck() {

		if (tileCheckers.Count == 0){
			if(transName.Contains("sea") || transName.Contains("Sea")){
				TileCheckerSea[] tmpTileCheckers = gameObject.transform.GetComponentsInChildren<TileCheckerSea>();
				foreach(TileCheckerSea tileChecker in tmpTileCheckers){
					tileCheckers.Add(tileChecker);
				}
			} else {
				TileChecker[] tmpTileCheckers = gameObject.transform.GetComponentsInChildren<TileChecker>();
				foreach(TileChecker tileChecker in tmpTileCheckers){
					tileCheckers.Add(tileChecker);
				}
			}
		}

		// Sea rule: every TileCheckerSea must pass CheckTile.
		if(transName.Contains("sea") || transName.Contains("Sea")){	
			isPossibleBuild = true;
			foreach(TileCheckerSea tileChecker in tileCheckers){
				isPossibleBuild &= tileChecker.CheckTile();
			}

			IconConfirmPrefab.active = false;

			if (isPossibleBuild){
				completeObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active = true;
			}else{
				// The red tint is the original colour with red forced to 1, keeping green, blue
				// and alpha.
				Color _color = originalColor;
				_color.r = 1;
				completeObject.renderer.material.color = _color;
				IconConfirmPrefab.active = false;
			}
		}else{
			// Land rule: every tile must pass CheckTile and at least one must be next to a road;
			// with no checkers at all isNearRoad stays false and placement is refused.
			isPossibleBuild = true;
			isNearRoad = false;
			foreach(TileChecker tileChecker in tileCheckers){
				isPossibleBuild &= tileChecker.CheckTile();
				isNearRoad |= tileChecker.CheckNearRoad();
			}
			
			IconConfirmPrefab.active = false;
			
			if (isPossibleBuild == true && isNearRoad == true){
				completeObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active = true;
			}else{
				Color _color = originalColor;
				_color.r = 1;
				completeObject.renderer.material.color = _color;
				IconConfirmPrefab.active = false;
			}
		}
	}

	/// <summary>
	/// Snaps the building to the hit tile's transform position; sea buildings are shifted 88 units
	/// on x and z from it.
	/// </summary>
	private void MovePreview() {

		if(hitInfo.collider != null){
			Vector3 hitPosition = hitInfo.collider.transform.position;

			if (transName.Contains("sea") || transName.Contains("Sea")) {
				hitPosition.x += 88;
				hitPosition.z += 88;
			}
			transform.position = hitPosition;
		}
	}

	/// <summary>
	/// Applies the same red tint as a refused placement, on demand.
	/// </summary>
	public void ImpossibleColor() {

		Color _color = originalColor;
		_color.r = 1;
		completeObject.renderer.material.color = _color;
		
	}

	public void OriginalColor() {
		completeObject.renderer.material.color = originalColor;
	}

	/// <summary>
	/// Remove-mode handler for a tap on this building or on one of its icons.
	/// </summary>
	public void ControllerDel() {
		if(Application.loadedLevelName == "Level"){
		
			if(playerManager.raycastController.hit.collider == collider)
			{
				IconInit();
	
			}
		
			if(playerManager.modeRemove){
				if(playerManager.raycastController.hit.collider == collider) {
					goPosition = transform.position;
					
					// FindWithTag returns one active object, so this hides one visible icon of
					// each tag found anywhere in the scene before this building's own icons are
					// shown.
					if(GameObject.FindWithTag("Icon_Confirm")) {
						GameObject.FindWithTag("Icon_Confirm").active = false;
					}
					if(GameObject.FindWithTag("Icon_Confirm_de")) {
						GameObject.FindWithTag("Icon_Confirm_de").active = false;
					}
					if(GameObject.FindWithTag("Icon_Cancel")) {
						iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r",0.5f, "g",0.5f, "b",0.5f, "time",0.1f));
						GameObject.FindWithTag("Icon_Cancel").active = false;
					}
					if(GameObject.FindWithTag("Icon_Rotate")) {
						GameObject.FindWithTag("Icon_Rotate").active = false;
					}
					
					// Only Confirm and Cancel are shown in remove mode; the ping-pong tween marks
					// the building as selected.
					IconConfirmPrefab.active = true;
					IconCancelPrefab.active = true;
					IconRotatePrefab.active = false;
					
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 
				
				}
				
				// Confirm sends a delete. With cashValue 0 the refund is costValue/10 coins by
				// integer division, so costValue 250 refunds 25 and 9 refunds 0; otherwise the
				// full cashValue is refunded as cash.
				if(playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab)	{

					Hashtable ta1 = new Hashtable();
					ta1["command"] = "delete";
					ta1["map_id"] = map_ID;
					ta1["item_gubun"] = 2;// 건물-->2
					if(cashValue == 0){
						AddActionDes(ta1, 0, costValue/10, 0, 0, 0);
					}else{
						AddActionDes(ta1, 0, 0, cashValue, 0, 0);
					}
				} 
				
				// Cancel hides both icons and tweens the model back to mid grey.
				if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab){
				
					IconConfirmPrefab.active = false;
					IconCancelPrefab.active = false;
					
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 
				}
			}
		}
	}

	/// <summary>
	/// Move-mode handler: a tap on the building selects it, and then Confirm or Cancel on its icons
	/// ends the move.
	/// </summary>
	public void ControllerMove() {
		
		if(Application.loadedLevelName == "Level"){

			if(playerManager.raycastController.hit.collider == collider)
			{
				IconInit();
				
			}
			
			if(playerManager.modeMove){
				goPosition = gameObject.transform.position;
				if(playerManager.raycastController.hit.collider == collider) {
					IconConfirmPrefab.active = true;
					IconCancelPrefab.active = true;
					IconConfirmDePrefab.active = true;
					IconRotatePrefab.active = true;
					
					MoveItemInit();
					MoveItemPrefab.SetActiveRecursively(true);
					
					GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
					
					// The building's own collider is turned off while it is being moved; Confirm
					// and Cancel turn it back on.
					myCollider.enabled = false;
					
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 
					
				}
			}
			
			if (playerManager.modeMoveA && IconCancelPrefab.active == true) {
				
				// Confirm posts the new position as a "move" action with no resource changes.
				if(playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab) {
					myCollider.enabled = true;
					IconConfirmPrefab.active = false;
					IconCancelPrefab.active = false;
					IconConfirmDePrefab.active = false;
					IconRotatePrefab.active = false;
					MoveItemPrefab.SetActiveRecursively(false);
					
					GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
					
					myCollider.enabled = true;
					
					OriginalColor();

					Hashtable ta1 = new Hashtable();
						ta1["command"] = "move";
						ta1["map_id"] = map_ID;
						ta1["map_x"] = transform.position.x;
						ta1["map_y"] = transform.position.y;
						ta1["map_z"] = transform.position.z;
					AddAction(ta1, 0, 0, 0, 0, 0);
					
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 
					
				}
				
				if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab) {
					myCollider.enabled = true;
					if(IconConfirmPrefab.active == true) {
						IconConfirmPrefab.active = false;
					}
					IconCancelPrefab.active = false;
					IconConfirmDePrefab.active = false;
					IconRotatePrefab.active = false;
					MoveItemPrefab.SetActiveRecursively(false);
					// Cancel returns the building to goPosition and sends nothing to the server.
					gameObject.transform.position = goPosition;
					GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
					myCollider.enabled = true;
					OriginalColor();
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 
				}
			}
		}
	}

	/// <summary>
	/// Selection works as in ControllerMove; the rotate icon mirrors the model and posts the new
	/// rotate value.
	/// </summary>
	public void ControllerRotate() {
		if(Application.loadedLevelName == "Level"){
			
			if(playerManager.raycastController.hit.collider == collider)
			{
				IconInit();
				
			}
			
			if(playerManager.modeMove){
				goPosition = gameObject.transform.position;
				if(playerManager.raycastController.hit.collider == collider) {
					IconConfirmPrefab.active = true;
					IconCancelPrefab.active = true;
					IconConfirmDePrefab.active = true;
					IconRotatePrefab.active = true;
					
					MoveItemInit();
					MoveItemPrefab.SetActiveRecursively(true);
					
					GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
					
					myCollider.enabled = false;
					
					iTween.ColorTo (completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 
					
				}
			}
			
			if (playerManager.modeMoveA && IconCancelPrefab.active == true ){
				if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
						ItemRotate();

						Hashtable ta1 = new Hashtable();
						ta1["command"] = "rotate";
						ta1["map_id"] = map_ID;
						// rotate toggles between 1 and 2; any other value leaves rotate unchanged
						// and sends no item_rotate.
						if(rotate == 1) {
							ta1["item_rotate"] = 2;
							rotate = 2;
						}else if(rotate == 2){
							ta1["item_rotate"] = 1;
							rotate = 1;
						}
						AddAction(ta1, 0, 0, 0, 0, 0);
				}
			}
		}
	}

	/// <summary>
	/// Mirrors the model by negating completeObject's x scale; two calls restore the original, so
	/// the visual state matches rotate only while every flip also toggles rotate.
	/// </summary>
	private void ItemRotate() {
		Vector3 _locale = completeObject.transform.localScale;
		_locale.x = (_locale.x * -1);
		completeObject.transform.localScale = _locale;
	}

	/// <summary>
	/// Reports a finished production cycle with its coin, exp and cash. A building with a system_id
	/// gets an "end" action; one without gets a fresh "start" action carrying its reward settings.
	/// </summary>
	public void ProcessEnd(int coin, int exp, int cash){
		if(system_id != 0){
			Hashtable ta1 = new Hashtable();
			ta1["command"] = "end";
			ta1["map_id"] = map_ID;
			ta1["item_gubun"] = 2;
			ta1["end_time"] = productionTime;
			AddAction(ta1, 0 , coin, cash, 0, exp);
		}else{
			string item_id = transform.name;
			item_id = item_id.Replace("(Clone)", string.Empty);

			Hashtable ta1 = new Hashtable();
			ta1["command"] = "start";
			ta1["map_id"] = map_ID;
			ta1["item_id"] = item_id;
			ta1["end_time"] = (float)productionTime;
			ta1["catch_gold"] = completeCoin;
			ta1["catch_exp"] = completeExpValue;
			ta1["catch_fish"] = 0;
			ta1["item_type"] = item_id;
			AddAction(ta1, 0 , coin, cash, 0, exp);
		}
	}

	/// <summary>
	/// Creates the four move and remove icons once, using IconCancelPrefab as the marker; each is
	/// parented to the building at a fixed offset and starts hidden.
	/// </summary>
	private void IconInit() {
		

		if(!IconCancelPrefab) {
			Vector3 iconConfirm;
			Vector3 iconConfirm_de;
			Vector3 iconCancel;
			Vector3 iconRotate;
			
			iconConfirm = gameObject.transform.position;
			
			iconConfirm.x += 160;
			iconConfirm.y += 200;
			iconConfirm.z += 80;
			
			iconConfirm_de = gameObject.transform.position;
			
			iconConfirm_de.x += 159.9f;
			iconConfirm_de.y += 200;
			iconConfirm_de.z += 80;
			
			iconCancel = gameObject.transform.position;
			
			iconCancel.x += 90;
			iconCancel.y += 205;
			iconCancel.z += 160;
			
			iconRotate = gameObject.transform.position;
			
			iconRotate.x += 117;
			iconRotate.y += 224;
			iconRotate.z += 117;
			
			
			IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, iconConfirm, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
			IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, iconConfirm_de, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
			IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, iconCancel, Quaternion.Euler(333.2328f,45f, 0)) as GameObject;
			IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, iconRotate, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
			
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

	/// <summary>
	/// Same create-once pattern for the move indicator object, which starts hidden.
	/// </summary>
	private void MoveItemInit() {
		if(!MoveItemPrefab) {
			Vector3 moveItem = gameObject.transform.position;
			
			moveItem.x += 1268.717f;
			moveItem.y += 117.2686f;
			moveItem.z += 1418.318f;
			
			MoveItemPrefab	= Instantiate(MoveItem, moveItem, Quaternion.identity)as GameObject;
			MoveItemPrefab.transform.parent = gameObject.transform;
			
			
			MoveItemPrefab.SetActiveRecursively(false);
		}
	}
		
	/// <summary>
	/// Wraps one action and the resource deltas, as strings, in a JSON body and posts it to map.php
	/// for the current day; WaitRoutineOfAddAction checks the reply.
	/// </summary>
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){

		if(action["command"] == "create") {
			// A create action gets its map_id from mapSeq, which is then post-incremented.
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList tmpLst = new ArrayList ();
		tmpLst.Add (action);
		
		Hashtable ta = new Hashtable();
		ta["my_level"] = levelUp.ToString();
		ta["my_gold"] = getCoin.ToString();
		ta["my_cash"] = getCash.ToString();
		ta["my_fish"] = getFish.ToString();
		ta["my_exp"] = getExp.ToString();
		ta["actions"] = tmpLst;
		
		string jsonString = MiniJSON.jsonEncode(ta);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		string urlMap = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable postHeader = new Hashtable();
		postHeader.Add("Content-Type", "application/json");
		postHeader.Add("Content-Length", postData.Length);

		WWW www = new WWW(urlMap, postData, postHeader);
		
		StartCoroutine(WaitRoutineOfAddAction(www));
		
		// The JSON string was already built above, so removing the action from the list does not
		// change the posted body.
		tmpLst.Remove (action);
	}

	/// <summary>
	/// A network error or any reply other than "1" spawns the Trade/Warning_Error prefab.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
		yield return www;
		if (www.error != null || www.text != "1")
			Instantiate(Resources.Load("Trade/Warning_Error"));
		www.Dispose();
	}

	/// <summary>
	/// Sends the same request as AddAction, but its reply handler carries out the local removal.
	/// </summary>
	private void AddActionDes(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){

		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList tmpLst = new ArrayList ();
		tmpLst.Add (action);
		
		Hashtable ta = new Hashtable();
		ta["my_level"] = levelUp.ToString();
		ta["my_gold"] = getCoin.ToString();
		ta["my_cash"] = getCash.ToString();
		ta["my_fish"] = getFish.ToString();
		ta["my_exp"] = getExp.ToString();
		ta["actions"] = tmpLst;
		
		string jsonString = MiniJSON.jsonEncode(ta);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		string urlMap = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable postHeader = new Hashtable();
		postHeader.Add("Content-Type", "application/json");
		postHeader.Add("Content-Length", postData.Length);
		
		WWW www = new WWW(urlMap, postData, postHeader);
		
		StartCoroutine(WaitRoutineOfAddActionDes(www));
		
		tmpLst.Remove (action);
	}

	/// <summary>
	/// The building is destroyed only after the server replies "1". The handler plays a two-second
	/// destroy sound, removes the citizen, drops the refund icon by the same rule as ControllerDel
	/// and destroys this GameObject. Any other reply or an error only disposes the request.
	/// </summary>
	public IEnumerator WaitRoutineOfAddActionDes(WWW www) {
		yield return www;
		
		if (www.error == null) {

			if(www.text != "1") {
				
			} else {
				
				GameObject destroy =  Instantiate(destroySound) as GameObject;
				Destroy(destroy, 2f);
				Destroy(citizenPrefab);

				if(cashValue == 0){
					DropCoinIcon(costValue/10);
				}else{
					DropCashIcon(cashValue);
				}
				
				Destroy(this.gameObject);
			}
		}
		www.Dispose();
	}

	/// <summary>
	/// Posts only the first action; action2 goes to the coroutine and is sent through AddAction
	/// after a successful reply, so "start" is never posted for a failed "create".
	/// </summary>
	private void AddAction2(Hashtable action, Hashtable action2, int levelUp, int getCoin, int getCash, int getFish, long getExp){

		if(action["command"] == "create") {
			action["map_id"] = playerManager.mapSeq++;
		}

		ArrayList tmpLst = new ArrayList ();
		tmpLst.Add (action);
		
		Hashtable ta = new Hashtable();
		ta["my_level"] = levelUp.ToString();
		ta["my_gold"] = getCoin.ToString();
		ta["my_cash"] = getCash.ToString();
		ta["my_fish"] = getFish.ToString();
		ta["my_exp"] = getExp.ToString();
		ta["actions"] = tmpLst;
		
		string jsonString = MiniJSON.jsonEncode(ta);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		string urlMap = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable postHeader = new Hashtable();
		postHeader.Add("Content-Type", "application/json");
		postHeader.Add("Content-Length", postData.Length);
		
		WWW www = new WWW(urlMap, postData, postHeader);
		
		StartCoroutine(WaitRoutineOfAddAction2(www, action2));
		
		tmpLst.Remove (action);
	}

	/// <summary>
	/// An error or a reply other than "1" shows the warning prefab and drops the second action.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction2(WWW www, Hashtable action) {
		yield return www;
		
		if (www.error == null) {
			if(www.text != "1") {
				Instantiate(Resources.Load("Trade/Warning_Error"));
			} else {
				AddAction(action, 0, 0,0,0,0);
			}
		}
		else
			Instantiate(Resources.Load("Trade/Warning_Error"));
		www.Dispose();
	}

	/// <summary>
	/// Starts a ping-pong pulse towards light grey on the model, and on smoke and imageWing when
	/// they are present.
	/// </summary>
	public void SelectedColor() {

		iTween.ColorTo (completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 

		if(smoke) {
			iTween.ColorTo (smoke, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 
		}
		if(imageWing) {
			iTween.ColorTo (imageWing, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong)); 
		}
		itweenValue = true;
	}

	/// <summary>
	/// Tweens back to mid grey only after SelectedColor has run, then clears the flag so repeated
	/// calls do nothing.
	/// </summary>
	public void OriColor() {

		if(itweenValue) {
			iTween.ColorTo (completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 

			if(smoke) {
				iTween.ColorTo (smoke, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 
			}
			if(imageWing) {
				iTween.ColorTo (imageWing, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f)); 
			}
			itweenValue = false;
		}
	}

}
