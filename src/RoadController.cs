/*
 * Manages one placed road tile in the "Level" scene: Start reports a newly placed road to the
 * server as a "create" action, and taps then let the player remove it, drag it onto ground, sea or
 * beach tiles, mirror it, or cancel back to its old position. Each change is posted as a
 * one-action JSON body by AddAction or AddActionDes, and a coroutine checks that the reply text is
 * "1". Which taps count depends on the modeRemove, modeMove and modeMoveA flags and the shared
 * raycast hit on PlayerManager. IconInit must run before Controllers uses the four icon objects,
 * because it is what creates them.
 */
using UnityEngine;
using System.Collections;

public class RoadController : MonoBehaviour
{
	/// <summary>
	/// Starts false on a freshly placed road, which makes Start send a "create" request; true skips
	/// that.
	/// </summary>
	public string id;
	/// <summary>
	/// Server-side map id for this road, sent with every rotate, move and delete request.
	/// </summary>
	public long map_ID;
	public bool isComplete;
	
	
	/// <summary>
	/// The four icons are created lazily by IconInit, parented to this road, and shown or hidden by
	/// the current mode.
	/// </summary>
	private GameObject IconConfirmPrefab;
	private GameObject IconCancelPrefab;
	private GameObject IconConfirmDePrefab;
    private GameObject IconRotatePrefab;
    public GameObject MoveItem;
		
	public enum RoadType
	{
		Straight,
		Cross,
		Three,
		End,
		Corner
	}
	
	public enum RoadDirection
	{
		North,
		South,
		East,
		West
	}
	
	[System.Serializable]
	public class Road
	{
		public RoadType type;
		public Texture[] directionTextures;
	}
	public Road[] roads;
	
	public RoadType currentType;
	public RoadDirection currentDirection;
	
	/// <summary>
	/// Set from the first child in Start and SetRoad.
	/// </summary>
	GameObject childObject;
	
	PlayerManager playerManager;
	/// <summary>
	/// Filled in Start with every TileChecker under this road; PossibleBuildCheck needs all of them
	/// to pass.
	/// </summary>
	ArrayList tileCheckers = new ArrayList();
	
	Ray ray;
	/// <summary>
	/// Set on a touch that began over a "preview" collider, cleared when the touch ends; only then
	/// does dragging move the road.
	/// </summary>
	bool moveEnable = false;
	bool moveTouch = false;
	RaycastHit hitInfo;
	bool isPossibleBuild;
	bool isNearRoad;
	
	/// <summary>
	/// Position to return to when a move is cancelled; refreshed every frame while modeMove is on.
	/// </summary>
	public Vector3 goPosition;
	
	
	private Color originalColor;
	
	public BoxCollider myCollider;
	public GameObject Mode_Move_a;
	/// <summary>
	/// Mirroring state, toggled between 1 and 2 by the rotate icon; any other value is never
	/// changed and sends no item_rotate.
	/// </summary>
	public int rotate = 1;
	public GameObject completeObject;
	
	public int buyCoin;
	public int buyCash;
	/// <summary>
	/// Removing the road credits costValue/10 coins, using integer division: 150 gives 15, 9 gives
	/// 0.
	/// </summary>
	public int costValue;
	
	/// <summary>
	/// Reset to true every frame in Update and cleared when a touch begins on a GUI-layer object,
	/// so Controllers ignores clicks that land on the UI.
	/// </summary>
	private bool panelEnable = true;
	
	void Start()
	{
		// Saved so OriginalColor can restore it after ImpossibleColor or a colour tween.
		originalColor = completeObject.renderer.material.color;
		
		TileChecker[] checkers = transform.GetComponentsInChildren<TileChecker>();
		foreach(TileChecker checker in checkers)
		{
			tileCheckers.Add(checker);
		}
		
		GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerManagerObject.GetComponent<PlayerManager>();
		
		childObject = transform.GetChild(0).gameObject;
		
		
		MoveItem.SetActiveRecursively(false);
	
		if(!isComplete){
			string transName = transform.name;
			// Unity appends "(Clone)" to instantiated objects, so stripping it leaves the prefab
			// name sent as item_id.
			transName = transName.Replace("(Clone)", string.Empty);
			// map_ID is read before AddAction advances mapSeq, so with mapSeq 42 the road keeps
			// 42, the request carries map_id 42 and the counter becomes 43.
			map_ID = playerManager.mapSeq;
			
			var dict1 = new Hashtable();
			dict1["command"] = "create";
			dict1["item_id"] = transName;
			dict1["map_x"] = this.transform.position.x;
			dict1["map_y"] = this.transform.position.y;
			dict1["map_z"] = this.transform.position.z;
			dict1["catch_exp"] = 0;
			dict1["item_rotate"] = rotate;
			
			// The purchase price is reported as a negative gain of coins and cash.
			AddAction(dict1, 0, -buyCoin, -buyCash, 0, 0);  
			
			TutorialManager tmCircle = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
			// During this tutorial step the reward popup shows a message picked by the UID
			// object's Country ("ENG", "CHN", otherwise the last branch), and the placement
			// preview is destroyed.
			if(tmCircle.TutorialReturn() == "TQ_010"){
				tmCircle.CircleOff();
				var go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward"));
				Tutorial_Reward tr = go.GetComponent<Tutorial_Reward>();
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					tr.Setting(0, "Nicely done! Roads connect buildings so that people can move from one to another", 1700, 16, 0);
				}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					tr.Setting(0, "是的！先建设道路才能建筑，人家也可以跑来跑去", 1700, 16, 0);
				}else{
					tr.Setting(0, "그래, 길이 있어야 건물들도 짓고 사람들이 돌아 다닐 수 있지.", 1700, 16, 0);
				}
				Destroy(GameObject.Find("PreviewRoad(Clone)").gameObject);
			}
		
		}
	}
	
	/// <summary>
	/// Wraps one action in a body that also holds level, gold, cash, fish and exp deltas as
	/// strings, and posts it as JSON to map.php for the current day.
	/// </summary>
	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
			if(action["command"] == "create")	action["map_id"] = playerManager.mapSeq++;
			
			var actions = new ArrayList();
			actions.Add(action);
	
			var dict = new Hashtable();
			dict["my_level"] = levelUp.ToString();
			dict["my_gold"] = getCoin.ToString();
			dict["my_cash"] = getCash.ToString();
			dict["my_fish"] = getFish.ToString();
			dict["my_exp"] = getExp.ToString();
			dict["actions"] = actions;
			
	
			var jsonString = MiniJSON.jsonEncode(dict);
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
	
			string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
	
			var headers = new Hashtable();
			headers.Add("Content-Type", "application/json");
			headers.Add("Content-Length", bytes.Length);
	
			var www = new WWW(url, bytes, headers);
			StartCoroutine(WaitRoutineOfAddAction(www));
			
			// The JSON bytes are already built, so removing the action here does not change the
			// request in flight.
			actions.Remove(action);
	}
	
	/// <summary>
	/// Any transport error, or a reply other than exactly "1", spawns the Warning_Error prefab; the
	/// road is left as it is either way.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www)
	{
		yield return www;
		// エラーチェック
		if (www.error != null)
		{
			www.Dispose();
			Instantiate(Resources.Load("Trade/Warning_Error"));
		}
		else
		{
			if(www.text != "1"){
				www.Dispose();
				Instantiate(Resources.Load("Trade/Warning_Error"));
			}else{
				
				www.Dispose();		
			}
		}
	}
	
	/// <summary>
	/// Same request as AddAction, but the reply is handled by WaitRoutineOfAddActionDes, which
	/// destroys the road on success.
	/// </summary>
	void AddActionDes(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
			if(action["command"] == "create"){
				action["map_id"] = playerManager.mapSeq++;
			}
			
			var actions = new ArrayList();
			actions.Add(action);
	
			var dict = new Hashtable();
			dict["my_level"] = levelUp.ToString();
			dict["my_gold"] = getCoin.ToString();
			dict["my_cash"] = getCash.ToString();
			dict["my_fish"] = getFish.ToString();
			dict["my_exp"] = getExp.ToString();
			dict["actions"] = actions;
			
	
			var jsonString = MiniJSON.jsonEncode(dict);
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
	
			string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
	
			var headers = new Hashtable();
			headers.Add("Content-Type", "application/json");
			headers.Add("Content-Length", bytes.Length);
	
			var www = new WWW(url, bytes, headers);
			StartCoroutine(WaitRoutineOfAddActionDes(www));
			
			actions.Remove(action);
	}
	
	/// <summary>
	/// The road is only removed, and the coin refund shown, after the server answers "1"; an error
	/// or any other reply leaves it in place.
	/// </summary>
	public IEnumerator WaitRoutineOfAddActionDes(WWW www)
	{
		yield return www;
		// エラーチェック
		if (www.error == null)
		{
			if(www.text != "1"){
			}else{
				DropCoinIcon(costValue/10);
				Destroy(this.gameObject);
			}
		}
		www.Dispose();
	}
	
	
	void Update()
	{
		if(Application.loadedLevelName == "Level") 
		{
			// Keeps the return point current until a drag moves the road away.
			if(playerManager.modeMove) goPosition = this.transform.position;
		
		
			panelEnable = true;
			if(Input.touchCount == 1){
				if(Input.GetTouch(0).phase == TouchPhase.Began){
					// The first tap on this road builds its icon set; IconCancelPrefab doubles as
					// the "already built" marker.
					if(!IconCancelPrefab && playerManager.raycastController.hit.collider == collider){
						IconInit();
					}
				}
			}
		
		
		
			if(IconCancelPrefab && IconCancelPrefab.active && Input.touchCount == 1)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began){
					if(playerManager.raycastController.guiHit.collider != null && playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
					{
						panelEnable = false;	
					}
				}
				if(Input.GetTouch(0).phase == TouchPhase.Ended){
					// Button_Back undoes a move in progress: it hides the icons, restores
					// goPosition and colour, and asks UI_Down to reactivate everything.
					if(playerManager.raycastController.guiHit.collider != null && playerManager.raycastController.guiHit.collider.name == "Button_Back")
					{
						myCollider.enabled = true;
						if(IconConfirmPrefab.active)	IconConfirmPrefab.active = false;
						IconCancelPrefab.active = false;
						IconConfirmDePrefab.active = false;
                        MoveItem.SetActiveRecursively(false);
			
						
						IconRotatePrefab.active = false;
						this.gameObject.transform.position = goPosition;
						
						GameObject.Find("UI_Down").SendMessage("ActiveBackAll");
						myCollider.enabled = true;
						OriginalColor();
						iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g",0.5, "b",0.5, "time",0.1f));
					}
				}
			}
			
			if(playerManager.modeMoveA)
			{
				if(IconCancelPrefab)
				{
					if(IconCancelPrefab.active && Input.touchCount == 1)
					{
						ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit[] hits = Physics.RaycastAll(ray);
						
						// A drag counts only if it began on a "preview" collider; the build check
						// runs at the start too so the confirm icon reflects the current spot.
						if(Input.GetTouch(0).phase == TouchPhase.Began){
							PossibleBuildCheck();
							moveEnable = false;
							foreach(RaycastHit hit in hits){
								if(((RaycastHit)hit).collider.tag == "preview"){
									moveEnable = true;
									break;
								}
							}
						}
									
						if(moveEnable){
							if(Input.GetTouch(0).phase == TouchPhase.Moved){
								foreach(RaycastHit hit2 in hits){
									// Stops when the shared hit is one of the icons, so pressing
									// them does not drag the road.
									if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab || playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab)
										break;
									// The road snaps to the position of the ground, sea or beach
									// tile under the finger, then the build check runs again.
									if(((RaycastHit)hit2).collider.tag == "GroundTile" || ((RaycastHit)hit2).collider.tag == "SeaTile" || ((RaycastHit)hit2).collider.tag == "BeachTile"){
										hitInfo = hit2;
										MovePreview();
										PossibleBuildCheck();
									}
								}
							}
						}
						if(Input.GetTouch(0).phase == TouchPhase.Ended){ 
							moveEnable = false;
						}
					}
				}
			}
			
			// Runs after the touch handling above so it sees this frame's panelEnable.
			Controllers();
		}
	}
	
	void Controllers()
	{
		if(Application.loadedLevelName == "Level"){
			if(Input.GetMouseButtonDown(0))
			{
				if(panelEnable){
					
					if(playerManager.modeRemove){
						if(playerManager.raycastController.hit.collider.gameObject == this.gameObject){
							goPosition = this.transform.position;
							// Hides icons left open on any other item, found by tag, and fades
							// that item back before opening this one.
							if(GameObject.FindWithTag("Icon_Confirm"))	GameObject.FindWithTag("Icon_Confirm").active = false;
							if(GameObject.FindWithTag("Icon_Confirm_de"))	GameObject.FindWithTag("Icon_Confirm_de").active = false;
							if(GameObject.FindWithTag("Icon_Cancel")){
								iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r",0.5, "g",0.5, "b",0.5, "time",0.1f));
								GameObject.FindWithTag("Icon_Cancel").active = false;
							}
							if(GameObject.FindWithTag("Icon_Rotate"))	GameObject.FindWithTag("Icon_Rotate").active = false;
							
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconRotatePrefab.active = false;
							// Pulses the road between its colour and light grey to mark it as
							// selected.
							iTween.ColorTo(completeObject, iTween.Hash("r",0.9, "g",0.9, "b",0.9, "time",0.5, "looptype", iTween.LoopType.pingPong));
						}
						if(playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab)
						{
							var dict1 = new Hashtable();
							dict1["command"] = "delete";
							dict1["map_id"] = map_ID;
							// Delete request; the refund of costValue/10 coins is reported as a
							// gain, and the road waits for the server before it disappears.
							dict1["item_gubun"] = 9;
							IconConfirmPrefab.active = false;
							AddActionDes(dict1, 0, costValue/10, 0, 0, 0);
						}
						if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab)
						{
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconRotatePrefab.active = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g",0.5, "b",0.5, "time",0.1f));
						}
					}
					
					if(playerManager.modeMove){
						goPosition = this.gameObject.transform.position;
						if(playerManager.raycastController.hit.collider.gameObject == this.gameObject){
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconConfirmDePrefab.active = true;
							IconRotatePrefab.active = true;
							MoveItem.SetActiveRecursively(true);
							GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
							// Switching off this road's collider stops later taps from hitting the
							// road itself while it is being moved.
							myCollider.enabled = false;
							iTween.ColorTo(completeObject, iTween.Hash("r",0.9, "g",0.9, "b",0.9, "time",0.5, "looptype", iTween.LoopType.pingPong));
						}
					}
					
					if(playerManager.modeMoveA)
					{
						if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab){
							// Flips the mesh at once; the new rotate value is then sent to the
							// server.
							ItemRotate();
							
							var dict1 = new Hashtable();
							dict1["command"] = "rotate";
			                dict1["map_id"] = map_ID;
							
							if(rotate == 1){
								dict1["item_rotate"] = 2;
								rotate = 2;
							}
							else if(rotate == 2){
								dict1["item_rotate"] = 1;
								rotate = 1;
							}
							
							AddAction(dict1, 0, 0, 0, 0, 0);
						}
						
						// Confirm keeps the new spot: it closes move mode and posts the current
						// position as a "move" action.
						if(playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab)
						{
							myCollider.enabled = true;
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
							MoveItem.SetActiveRecursively(false);
							GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
							myCollider.enabled = true;
							OriginalColor();
							
							var dict1 = new Hashtable();
							dict1["command"] = "move";
			                dict1["map_id"] = map_ID;
							dict1["map_x"] = this.transform.position.x;
							dict1["map_y"] = this.transform.position.y;
							dict1["map_z"] = this.transform.position.z;
							AddAction(dict1, 0, 0, 0, 0, 0);
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g",0.5, "b",0.5, "time",0.1f));
						}
						if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab)
						{
							myCollider.enabled = true;
							if(IconConfirmPrefab.active)	IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
							MoveItem.SetActiveRecursively(false);
							// Cancel puts the road back where it was when move mode began; no
							// request is sent.
							this.gameObject.transform.position = goPosition;
							
							GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
							myCollider.enabled = true;
							OriginalColor();
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g",0.5, "b",0.5, "time",0.1f));
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns a coin pickup 30 units up and 30 right of the road and passes it the amount.
	/// </summary>
	public void DropCoinIcon(int _value)
	{
		var temp = transform.position;
		temp = temp + transform.up*30 + transform.right*30;
		GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Drop/CoinIcon"), temp, Quaternion.identity) as GameObject;
		go.SendMessage("SetCoinValue", _value);
	}
	
	/// <summary>
	/// Records the road shape and facing and refreshes the child reference.
	/// </summary>
	public void SetRoad(RoadType _roadType, RoadDirection _direction)
	{
		childObject = transform.GetChild(0).gameObject; 
		currentType = _roadType;
		currentDirection = _direction;
	}
	

	/// <summary>
	/// Snaps to the hit tile's transform position, not to the exact hit point.
	/// </summary>
	void MovePreview()
	{
		Vector3 hitPosition = hitInfo.collider.transform.position;
		transform.position = hitPosition;
	}
	
	/// <summary>
	/// Same colour as the original with red forced to full, marking a spot where the road cannot be
	/// placed.
	/// </summary>
	public void ImpossibleColor(){
		Color imColor = originalColor;
		imColor.r = 1;
		completeObject.renderer.material.color = imColor;
	}
	public void OriginalColor(){
		completeObject.renderer.material.color = originalColor;
	}
	
	/// <summary>
	/// Placement is allowed only if every TileChecker passes; with no checkers the result stays
	/// true.
	/// </summary>
	void PossibleBuildCheck()
	{
		isPossibleBuild = true;
		foreach(TileChecker checker in tileCheckers){
			isPossibleBuild &= checker.CheckTile();
		}
		IconConfirmPrefab.active = false;
		if(isPossibleBuild){
			OriginalColor();
			IconConfirmPrefab.active = true;	
		}
		else {
			ImpossibleColor();
			IconConfirmPrefab.active = false;
		}
	}
	
	/// <summary>
	/// Each icon sits at a fixed offset from the road and is parented to it so it follows moves;
	/// all start hidden.
	/// </summary>
	void IconInit()
	{
		if(!IconCancelPrefab){
			var temp = gameObject.transform.position;
			Vector3 plus = new Vector3(temp.x + 160,temp.y + 160,temp.z + 80);
			Vector3 plus2 = new Vector3(temp.x + 159.9f,temp.y + 160,temp.z + 80);
			Vector3 plus3 = new Vector3(temp.x + 90,temp.y + 165,temp.z + 160);
			Vector3 plus4 = new Vector3(temp.x + 117,temp.y + 190,temp.z + 117);
			IconConfirmPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm"), plus, Quaternion.Euler(24.67966f,225,0)) as GameObject;
			IconConfirmDePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de"), plus2, Quaternion.Euler(24.67966f,225,0)) as GameObject;
			IconCancelPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Cancel"), plus3, Quaternion.Euler(333.2328f,45,0)) as GameObject;
            IconRotatePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Rotate"), plus4, Quaternion.Euler(24.67966f,225,0)) as GameObject;
			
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
    /// Negating the x scale mirrors the mesh, so two calls bring it back.
    /// </summary>
    void ItemRotate()
    {	
        Vector3 temp = completeObject.transform.localScale;
        temp.x *= -1;
        completeObject.transform.localScale = temp;
    }
}
