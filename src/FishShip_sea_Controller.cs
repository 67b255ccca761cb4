/*
 * Controls a placed map item, either a sea item or a land item, in the "Level" scene. When it is
 * new it registers itself with the server. Touch and mouse input let the player remove, move or
 * mirror it through four icon objects it spawns as children. Start collects the tile checkers and
 * the PlayerManager that Update depends on, and IconInit creates the icons on the first touch on
 * the item. While moving, the item snaps to tiles through MovePreview and PossibleBuildCheck
 * recolours it. Each change is posted as a one-action JSON packet; for deletes, the coroutine
 * drops a refund icon and destroys the item once the server confirms.
 */
using UnityEngine;
using System.Collections;

public class FishShip_sea_Controller : MonoBehaviour
{
	/// <summary>
	/// Holds either TileCheckerSea or TileChecker components, picked in Start by the same "sea"
	/// name test that PossibleBuildCheck uses when it casts them back.
	/// </summary>
	private ArrayList tileCheckers = new ArrayList();

	public string id;
	/// <summary>
	/// Server id of this item, sent with delete, rotate and move commands; for a new item Start
	/// copies it from playerManager.mapSeq.
	/// </summary>
	public long map_ID;
	public float productionTime;
	/// <summary>
	/// Visible model: its material colour shows the selection and placement state, and its x scale
	/// is flipped to rotate it.
	/// </summary>
	public GameObject completeObject;
	
	private PlayerManager playerManager;
	
	public float time;
	/// <summary>
	/// When false, Start treats the item as newly placed and sends a create command that charges
	/// buyCoin and buyCash.
	/// </summary>
	public bool isComplete;

	void Start()
	{
		// A null cancel icon means the icons have not been created yet; Update tests this to
		// decide when to call IconInit.
		IconCancelPrefab = null;
		transName = transform.name;
		// Cached so that the red tint from ImpossibleColor can be undone by OriginalColor.
		originalColor = completeObject.renderer.material.color;
		if (transName.Contains("sea")) {
			TileCheckerSea[] tc = transform.GetComponentsInChildren<TileCheckerSea>();
			foreach (TileCheckerSea item in tc) {
				tileCheckers.Add(item);
			}
		}else{	
			TileChecker[] tc = transform.GetComponentsInChildren<TileChecker>();
			foreach (TileChecker item in tc) {
				tileCheckers.Add(item);
			}
		}
		
		GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = go.GetComponent<PlayerManager>();
		
		// The move helper stays hidden until move mode shows it.
		MoveItem.SetActiveRecursively(false);
		
		// A rotate value of 2 means mirrored, so a saved mirrored item is flipped once on load.
		if (rotate == 2) {
			ItemRotate();
		}
		
		if(!isComplete){
			string name = transform.name;
			// Removes the clone suffix so item_id carries the prefab's name.
			name = name.Replace("(Clone)", string.Empty);
			// map_ID takes the current sequence value; AddAction writes that same value into the
			// packet and then increments mapSeq for the next new item.
			map_ID = playerManager.mapSeq;
			
			Hashtable action = new Hashtable();
			action["command"] = "create";
			action["item_id"] = name;
			action["map_x"] = transform.position.x;
			action["map_y"] = transform.position.y;
			action["map_z"] = transform.position.z;
			action["catch_exp"] = 0;
			action["item_rotate"] = rotate;
			
			// Prices are sent as negative deltas, so a buyCoin of 300 becomes my_gold "-300".
			AddAction(action, 0, -buyCoin, -buyCash, 0, 0);
		}		
	}
	
	/// <summary>
	/// All four icons are created together by IconInit as children of this item, and each mode
	/// turns them on or off.
	/// </summary>
	private GameObject IconConfirmPrefab;
	private GameObject IconCancelPrefab;
	private GameObject IconConfirmDePrefab;
	private GameObject IconRotatePrefab;
	
	public GameObject MoveItem;
	private GameObject MoveItemPrefab;
	
	private Ray ray;
	/// <summary>
	/// Set only when a touch begins on a "preview" object; Moved touches drag the item only while
	/// it is true.
	/// </summary>
	private bool moveEnable = false;
	private bool moveTouch = false;
	private RaycastHit hitInfo;
	
	/// <summary>
	/// 1 is normal and 2 is mirrored; the rotate icon toggles between them.
	/// </summary>
	public int rotate = 1;
	
	private bool isPossibleBuild;
	private bool isNearRoad;
	/// <summary>
	/// Restore point that cancel and back return the item to.
	/// </summary>
	public Vector3 goPosition;
	
	Color originalColor;
	
	public BoxCollider myCollider;
	
	/// <summary>
	/// Purchase price charged by the create command in Start.
	/// </summary>
	public int buyCoin;
	public int buyCash;
	
	public GameObject Mode_Move_a;
	
	/// <summary>
	/// Blocks a second delete request while one is pending; only a failed request clears it.
	/// </summary>
	private bool isDeleting = false;
	
	void Update()
	{
		if (Application.loadedLevelName == "Level"){	
			// While modeMove is set, the restore point follows the item every frame.
			if (playerManager.modeMove){
				goPosition = transform.position;
			}
			
			// Cleared when a touch begins on the GUI layer, so the drag logic below ignores
			// touches aimed at buttons.
			bool raycastEnable = true;
			
			if (Input.touchCount == 1) {
				// The first touch on this item's collider creates its icons.
				if (IconCancelPrefab==null && Input.GetTouch(0).phase == TouchPhase.Began) {
					if (this.collider == playerManager.raycastController.hit.collider) {
						IconInit();
					}
				}
			}
			
			// An active cancel icon marks this item as the one being edited.
			if (IconCancelPrefab!=null && IconCancelPrefab.active && Input.touchCount == 1) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					if (playerManager.raycastController.guiHit.collider != null) {
						if (playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI")) {
							raycastEnable = false;
						}
					}
				}
				
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					if (playerManager.raycastController.guiHit.collider != null) {
						// The back button undoes the edit: it hides the icons, restores the
						// position and collider, tells UI_Down ActiveBackAll and resets the
						// colour.
						if (playerManager.raycastController.guiHit.collider.name == "Button_Back") {
							myCollider.enabled = true;
							if (IconConfirmPrefab.active) {
								IconConfirmPrefab.active = false;
							}
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
							MoveItem.SetActiveRecursively(false);
							gameObject.transform.position = goPosition;
							
							GameObject.Find("UI_Down").SendMessage("ActiveBackAll");
							
							myCollider.enabled = true;
							
							OriginalColor();
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
						}
					}
				}
			}
			
			if (playerManager.modeMoveA && IconCancelPrefab!=null && IconCancelPrefab.active && raycastEnable && Input.touchCount == 1) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit[] hitInfos = Physics.RaycastAll(ray);
				
				// When a touch begins, the placement is checked again, the start point is stored
				// for tap detection, and dragging is allowed only if the touch hits a "preview"
				// object.
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					PossibleBuildCheck();
							moveEnable = false;
					hitPosi = Input.GetTouch(0).position;
					foreach (RaycastHit item in hitInfos) {
						if (transName.Contains("sea")) {
							if (item.transform.tag == "preview") {
								moveEnable = true;
								break;
							}
						}else{
							if (item.transform.tag == "preview") {
								moveEnable = true;
								break;
							}
						}
					}
				}

				if (moveEnable) {
					if (Input.GetTouch(0).phase == TouchPhase.Moved) {
						foreach (RaycastHit item in hitInfos) {
							// A touch resting on any of the icons stops the loop, so pressing a
							// button does not move the item.
							if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ||
								playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ||
								playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab) {
								break;
							}
							
							// There is no break here, so each tile in the RaycastAll result is
							// applied in turn and the last one decides the position.
							if (item.collider.tag == "GroundTile" ||
								item.collider.tag == "SeaTile" ||
								item.collider.tag == "BeachTile") {
								hitInfo = item;
								MovePreview();
								PossibleBuildCheck();
							}
						}
					}
				}
				
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					moveEnable = false;
					// Screen distance from where the touch began; under 20 pixels counts as a tap.
					// For example, a start at (100,100) and an end at (110,110) gives about 14.1,
					// and the item snaps to the first tile hit.
					float dis = Vector3.Distance(hitPosi, Input.GetTouch(0).position);
					
					foreach (RaycastHit item in hitInfos) {
						if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ||
							playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ||
							playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab) {
							break;
						}
						
						if (item.collider.tag == "GroundTile" ||
							item.collider.tag == "SeaTile" ||
							item.collider.tag == "BeachTile") {
							if (dis < 20.0f) {
								hitInfo = item;
								MovePreview();
								PossibleBuildCheck();
								break;
							}
						}
					}
				}
			}
			
			if (Input.GetMouseButtonDown(0)){
				// Mouse clicks are tested against the second camera to find out whether they
				// landed on the GUI layer.
				ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
				raycastEnable = true;
				if(Physics.Raycast(ray, out hitInfo)){
					if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")) {
						raycastEnable = false;
					}
				}
				
				if (raycastEnable) {
					if (playerManager.modeRemove) {
						if (playerManager.raycastController.hit.collider.gameObject == this.gameObject) {
							goPosition = transform.position;
							
							// FindWithTag returns one object per tag; this closes another item's
							// open icons before this item's icons are shown.
							if (GameObject.FindWithTag("Icon_Confirm")!=null) {
								GameObject.FindWithTag("Icon_Confirm").active = false;
							}
							
							if (GameObject.FindWithTag("Icon_Confirm_de")!=null) {
								GameObject.FindWithTag("Icon_Confirm_de").active = false;
							}
							
							if (GameObject.FindWithTag("Icon_Cancel")!=null) {
								iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
								GameObject.FindWithTag("Icon_Cancel").active = false;
							}
							
							if (GameObject.FindWithTag("Icon_Rotate")!=null) {
								GameObject.FindWithTag("Icon_Rotate").active = false;
							}
							
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconRotatePrefab.active = true;
							
							// A ping-pong tween towards 0.9 grey makes the selected item pulse.
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
						}
						
						// The refund is costValue / 10 in coins when cashValue is 0, using integer
						// division so 255 gives 25; otherwise it is cashValue in cash. The item is
						// destroyed only after the server confirms.
						if (playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab && !isDeleting) {
							isDeleting = true;
							Hashtable action = new Hashtable();
							action["command"] = "delete";
							action["map_id"] = map_ID;
							action["gubun"] = 9;

							if (cashValue == 0) {
								AddActionDes(action, 0, costValue / 10, 0, 0, 0);
							}else{
								AddActionDes(action, 0, 0, cashValue, 0, 0);
							}
						}
						
						if (playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab) {
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconRotatePrefab.active = false;
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
						}
					}
					
					if (playerManager.modeMove) {
						goPosition = gameObject.transform.position;
						if (playerManager.raycastController.hit.collider.gameObject == this.gameObject) {
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconConfirmDePrefab.active = true;
							IconRotatePrefab.active = true;
							MoveItem.SetActiveRecursively(true);
							
							GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
							
							// With its own collider off, raycasts pass through the item to the
							// tiles underneath while it is dragged.
							myCollider.enabled = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r", 0.9f, "g", 0.9f, "b", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
						}
					}
					
					if (playerManager.modeMoveA) {
							
							// Rotate toggles between 1 and 2; any other value still flips the
							// model but sends no item_rotate and leaves rotate unchanged.
							if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
								ItemRotate();
								
								Hashtable action = new Hashtable();
								action["command"] = "rotate";
								action["map_id"] = map_ID;
								if (rotate == 1) {
									action["item_rotate"] = 2;
									rotate = 2;
								}else if (rotate == 2) {
									action["item_rotate"] = 1;
									rotate = 1;
								}
								
								AddAction(action, 0, 0, 0, 0, 0);
							}
							
							// Confirm commits the current position with a move command and leaves
							// move mode.
							if (playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab) {
								myCollider.enabled = true;
								IconConfirmPrefab.active = false;
								IconCancelPrefab.active = false;
								IconConfirmDePrefab.active = false;
								IconRotatePrefab.active = false;
								MoveItem.SetActiveRecursively(false);
								
								GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
								
								myCollider.enabled = true;
								
								OriginalColor();
								
								Hashtable action = new Hashtable();
								action["command"] = "move";
								action["map_id"] = map_ID;
								action["map_x"] = this.transform.position.x;
								action["map_y"] = this.transform.position.y;
								action["map_z"] = this.transform.position.z;
								
								AddAction(action, 0, 0, 0, 0, 0);
								
								iTween.ColorTo(completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
							}
							
							// Cancel works like the back button, but it tells UI_Down
							// DeactiveMoveMode instead.
							if (playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab) {
								myCollider.enabled = true;
								if (IconConfirmPrefab.active) {
									IconConfirmPrefab.active = false;
								}
								IconCancelPrefab.active = false;
								IconConfirmDePrefab.active = false;
								IconRotatePrefab.active = false;
								MoveItem.SetActiveRecursively(false);
								gameObject.transform.position = goPosition;
								
								GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
								
								myCollider.enabled = true;
								
								OriginalColor();
								iTween.ColorTo(completeObject, iTween.Hash("r", 0.5f, "g", 0.5f, "b", 0.5f, "time", 0.1f));
							}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Negating the x scale mirrors the model, and a second call undoes it, matching the 1/2 toggle
	/// of rotate.
	/// </summary>
	private void ItemRotate()
	{		
		Vector3 ls = completeObject.transform.localScale;
		ls.x *= -1;
		completeObject.transform.localScale = ls;
	}
	
	/// <summary>
	/// Screen position where the current touch began.
	/// </summary>
	private Vector3 hitPosi;
	
	private void IconInit()
	{
		if (!IconCancelPrefab)
		{
			// Items whose names match this list get icons raised by extra height (y +200 instead
			// of +160, +205 instead of +165, +224 instead of +190); the x and z offsets stay the
			// same.
			if (gameObject.name.Contains("sea") ||
				gameObject.name.Contains("24") ||
				gameObject.name.Contains("29") ||
				gameObject.name.Contains("38") || 
				gameObject.name.Contains("39") || 
				gameObject.name.Contains("cash_10") || 
				gameObject.name.Contains("cash_13") || 
				gameObject.name.Contains("cash_14") || 
				gameObject.name.Contains("cash_15") || 
				gameObject.name.Contains("cash_16") || 
				gameObject.name.Contains("cash_17") || 
				gameObject.name.Contains("cash_18") || 
				gameObject.name.ToString() == "Deco_cash_tg12" || 
				gameObject.name.Contains("xmas12_Tree01")) {
				Vector3 pos = gameObject.transform.position;
				pos.x += 160;
				pos.y += 200;
				pos.z += 80;
				
				Vector3 pos2 = gameObject.transform.position;
				pos2.x += 159.9f;
				pos2.y += 200;
				pos2.z += 80;
				
				Vector3 pos3 = gameObject.transform.position;
				pos3.x += 90;
				pos3.y += 205;
				pos3.z += 160;
				
				Vector3 pos4 = gameObject.transform.position;
				pos4.x += 117;
				pos4.y += 224;
				pos4.z += 117;
				
				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, pos, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, pos2, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, pos3, Quaternion.Euler(333.2328f, 45.0f, 0.0f)) as GameObject;
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, pos4, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				
				// The icons are parented to the item so they follow it while it is dragged and are
				// destroyed together with it.
				IconConfirmPrefab.transform.parent = gameObject.transform;
				IconConfirmDePrefab.transform.parent = gameObject.transform;
				IconCancelPrefab.transform.parent = gameObject.transform;
				IconRotatePrefab.transform.parent = gameObject.transform;		
				
				// The icons are created hidden; each mode decides when to show them.
				IconConfirmPrefab.active = false;
				IconCancelPrefab.active = false;
				IconConfirmDePrefab.active = false;
				IconRotatePrefab.active = false;
			}else{
				
				Vector3 pos = gameObject.transform.position;
				pos.x += 160;
				pos.y += 160;
				pos.z += 80;
				
				Vector3 pos2 = gameObject.transform.position;
				pos2.x += 159.9f;
				pos2.y += 160;
				pos2.z += 80;
				
				Vector3 pos3 = gameObject.transform.position;
				pos3.x += 90;
				pos3.y += 165;
				pos3.z += 160;
				
				Vector3 pos4 = gameObject.transform.position;
				pos4.x += 117;
				pos4.y += 190;
				pos4.z += 117;
				
				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, pos, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, pos2, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, pos3, Quaternion.Euler(333.2328f, 45.0f, 0.0f)) as GameObject;
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, pos4, Quaternion.Euler(24.67966f, 225.0f, 0.0f)) as GameObject;
				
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
	
	private void MoveItemInit()
	{
		// Creates at most one clone of MoveItem.
		if (!MoveItemPrefab)
		{
			Vector3 pos = gameObject.transform.position;
			pos.x += 1268.717f;
			pos.y += 117.2686f;
			pos.z += 1418.318f;
			
			MoveItemPrefab = Instantiate(MoveItem, pos, Quaternion.identity) as GameObject;
			MoveItemPrefab.transform.parent = gameObject.transform;
			
			MoveItemPrefab.SetActiveRecursively(false);
		}
	}
	
	public void DropCoinIcon(int _value) {
		// The icon spawns 30 units along the item's up axis and 30 along its right axis, and
		// SetCoinValue passes it the amount.
		Vector3 dropPosi = transform.position + transform.up*30.0f + transform.right*30.0f;
		GameObject copyprefab = Instantiate(Resources.Load("Prefab/Drop/CoinIcon") as GameObject, dropPosi, Quaternion.identity) as GameObject;
		copyprefab.SendMessage("SetCoinValue", _value);
	}
	
	public void DropCashIcon(int _value) {
		Vector3 dropPosi = transform.position + transform.up*30.0f + transform.right*30.0f;
		
		GameObject copyprefab = Instantiate(Resources.Load("Prefab/Drop/CashIcon") as GameObject, dropPosi, Quaternion.identity) as GameObject;
		copyprefab.SendMessage("SetCashValue", _value);
	}
	
	/// <summary>
	/// Refund basis for deletes: a tenth of costValue in coins, or cashValue in cash when cashValue
	/// is non-zero.
	/// </summary>
	public int costValue;
	public int cashValue;
	/// <summary>
	/// Cached in Start; a "sea" in the name selects the checker type and the 88-unit snap offset.
	/// </summary>
	private string transName;
	
	private void MovePreview()
	{
		if (hitInfo.collider != null) {
			Vector3 previewpos = hitInfo.collider.transform.position;
			if (transName.Contains("sea")) {
				// Sea items sit 88 units off the tile's position on x and z, so a tile at
				// (100,0,200) places the item at (188,0,288).
				previewpos.x += 88;
				previewpos.z += 88;
			}
			transform.position = previewpos;
		}
	}
	
	public void ImpossibleColor()
	{
		Color temp = originalColor;
		// Only red is forced to full; green, blue and alpha keep their original values.
		temp.r = 1;
		completeObject.renderer.material.color = temp;
	}
	
	public void OriginalColor()
	{
		completeObject.renderer.material.color = originalColor;
	}
	
	/// <summary>
	/// A placement is valid only if every checker's CheckTile returns true. The non-short-circuit
	/// &amp; calls each of them, and with no checkers the result stays true. Only a valid placement
	/// shows the confirm icon; otherwise the item is tinted red.
	/// </summary>
	private void PossibleBuildCheck()
	{
		if (transName.Contains("sea")) {
			isPossibleBuild = true;
			foreach (TileCheckerSea item in tileCheckers) {
				isPossibleBuild = (isPossibleBuild & item.CheckTile());
			}
			
			IconConfirmPrefab.active = false;
			
			if (isPossibleBuild) {
				completeObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active = true;
			}
			else {
				Color temp = originalColor;
				temp.r = 1;
				completeObject.renderer.material.color = temp;
				IconConfirmPrefab.active = false;
			}
		}else{
			isPossibleBuild = true;
			foreach (TileChecker item in tileCheckers) {
				isPossibleBuild = (isPossibleBuild & item.CheckTile());
			}
			
			IconConfirmPrefab.active = false;
			
			if (isPossibleBuild) {
				OriginalColor();
				IconConfirmPrefab.active = true;
			}
			else {
				ImpossibleColor();
				IconConfirmPrefab.active = false;
			}
		}
	}
	
	/// <summary>
	/// Sends one action with signed resource deltas, each converted to a string, as a JSON POST.
	/// </summary>
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		if (action["command"]=="create") {
			// Post-increment: the packet gets the id that Start stored in map_ID, and mapSeq then
			// moves on by one.
			action["map_id"] = playerManager.mapSeq++;
		}
				
		ArrayList actions = new ArrayList();
		actions.Add(action);
		
		Hashtable packet = new Hashtable();
		packet["my_level"] = levelUp.ToString();
		packet["my_gold"] = getCoin.ToString();
		packet["my_cash"] = getCash.ToString();
		packet["my_fish"] = getFish.ToString();
		packet["my_exp"] = getExp.ToString();
		
		packet["actions"] = actions;
		
		string jsonString = MiniJSON.jsonEncode(packet);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", postData.Length);

		WWW www = new WWW(url, postData, headers);
		StartCoroutine(WaitRoutineOfAddAction(www));
		// The body has already been encoded to bytes, so removing the action here does not change
		// the request.
		actions.Remove(action);
	}
	
	/// <summary>
	/// Success means no error and a body of exactly "1"; anything else spawns the Warning_Error
	/// prefab. The request is disposed in every branch.
	/// </summary>
	public IEnumerator WaitRoutineOfAddAction(WWW www)
	{
		yield return www;
		
		if (www.error == null) {
			if (www.text != "1") {
				www.Dispose();
				Instantiate(Resources.Load("Trade/Warning_Error"));
			}else{
				www.Dispose();
			}
		}else{
			www.Dispose();
			Instantiate(Resources.Load("Trade/Warning_Error"));
		}
	}

	/// <summary>
	/// Builds the same packet as AddAction but assigns no map_id; used for delete commands.
	/// </summary>
	private void AddActionDes(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{		
		ArrayList actions = new ArrayList();
		actions.Add(action);
		
		Hashtable packet = new Hashtable();
		packet["my_level"] = levelUp.ToString();
		packet["my_gold"] = getCoin.ToString();
		packet["my_cash"] = getCash.ToString();
		packet["my_fish"] = getFish.ToString();
		packet["my_exp"] = getExp.ToString();
		
		packet["actions"] = actions;
		
		string jsonString = MiniJSON.jsonEncode(packet);
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(jsonString);
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		
		Hashtable headers = new Hashtable();
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", postData.Length);

		WWW www = new WWW(url, postData, headers);
		StartCoroutine(WaitRoutineOfAddActionDes(www));
		actions.Remove(action);
	}
	
	/// <summary>
	/// On "1" it drops the refund icon and destroys the item; otherwise it only clears isDeleting
	/// so the delete can be tried again, and no warning is shown.
	/// </summary>
	public IEnumerator WaitRoutineOfAddActionDes(WWW www)
	{
		yield return www;
		
		if (www.error == null) {
			if (www.text != "1") {
				www.Dispose();
				isDeleting = false;
			}else{
				www.Dispose();
				
				if (cashValue == 0) {
					DropCoinIcon(costValue / 10);
				}else{
					DropCashIcon(cashValue);
				}
				
				Destroy(gameObject);
			}
		}else{
			www.Dispose();
			isDeleting = false;
		}
	}
}
