/*
 * Runs one placed decoration on the map. On Start it collects the tile checkers under it, applies
 * a saved rotation and, if the item is not yet complete, reports the purchase to the server. Each
 * frame in the "Level" scene it reads touches and clicks against PlayerManager's modes (modeMove,
 * modeMoveA, modeRemove). From these it shows the confirm, cancel and rotate icons, drags the item
 * across tiles and checks whether the spot is valid. Confirming sends a create, move, rotate or
 * delete action as JSON to map.php through AddAction or AddActionDes. A delete destroys the object
 * only after the server answers "1". The icons are built by IconInit on the first touch of this
 * object, and the paths that read them assume that has happened.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class DecoController : MonoBehaviour {
	private Ray ray;
	private PlayerManager playerManager;
	
	public	string id;
	/// <summary>
	/// Server-side id of this item. For a new item Start sets it to playerManager.mapSeq, and
	/// AddAction sends that same value before incrementing: mapSeq 41 gives map_ID 41, map_id 41,
	/// and then mapSeq becomes 42.
	/// </summary>
	public	long map_ID;
	public	float productionTime;
	public	float time;
	public	GameObject completeObject;
	/// <summary>
	/// When false at Start, the item is treated as newly bought and a create action with its cost
	/// is sent.
	/// </summary>
	public	bool isComplete = false;
	
	private GameObject IconConfirmPrefab;
	private GameObject IconCancelPrefab;
	private GameObject IconConfirmDePrefab;
	private GameObject IconRotatePrefab;
	public GameObject MoveItem; 
	private GameObject MoveItemPrefab; 
	
	private bool moveEnable;
	private bool moveTouch;
	
	/// <summary>
	/// Holds TileCheckerSea components when the name contains "sea", otherwise TileChecker.
	/// PossibleBuildCheck casts using the same name test, so the two tests must stay in step.
	/// </summary>
	private ArrayList tileCheckers = new ArrayList();
	private bool	isPossibleBuild;
	private bool	isNearRoad;
		
	private RaycastHit hitInfo ;
	
	/// <summary>
	/// Position to snap back to when a move is cancelled from the cancel icon or Button_Back.
	/// </summary>
	public  Vector3 goPosition ;
	private Color originalColor;
	public BoxCollider myCollider;
	public GameObject Mode_Move_a;
	public int buyCoin;
	public int buyCash;
	
	private string transName;
		
	/// <summary>
	/// Screen position where the current touch began, used to tell a tap from a drag.
	/// </summary>
	private Vector3 hitPosi ;
	/// <summary>
	/// Set while a delete request is pending so a second confirm tap sends nothing.
	/// WaitRoutineOfAddActionDes clears it if the request fails.
	/// </summary>
	private bool isDeleting;
	
	/// <summary>
	/// 1 is the default facing and 2 is mirrored. The rotate icon toggles between them, and any
	/// other value is left unchanged.
	/// </summary>
	public int rotate = 1;
	public	GameObject WaveRotate;
	public	GameObject WaveNonRotate;
	
	/// <summary>
	/// Refund on delete. If cashValue is 0, the refund is costValue/10 coins using integer division
	/// (costValue 55 gives 5); otherwise it is cashValue cash.
	/// </summary>
	public	int costValue;
	public	int cashValue;
	
	void Start () {
		transName = transform.name;
		
		// Captured before any tinting, so OriginalColor and ImpossibleColor always start from the
		// untinted colour.
		originalColor = completeObject.renderer.material.color;
		//Copy TileCheckers from children . . . 
		if (transName.Contains("sea"))
		{
			TileCheckerSea[] checkers = transform.GetComponentsInChildren<TileCheckerSea>();
			foreach (TileCheckerSea decoChecker in checkers )
			{
				tileCheckers.Add(decoChecker);
			}
		}
		else
		{
			TileChecker[] checkers = transform.GetComponentsInChildren<TileChecker>();
			foreach (TileChecker decoChecker in checkers )
			{
				tileCheckers.Add(decoChecker);
			}
		}
		playerManager = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>() ;
		MoveItem.SetActiveRecursively(false);

		// ItemRotate toggles the mirror, so one call turns a freshly spawned item into the saved
		// rotation 2.
		if(rotate == 2){
			ItemRotate();
		}		

		System.Collections.Hashtable action = new System.Collections.Hashtable ();	

		// A new item: item_id is the object name without "(Clone)", and the cost goes to the
		// server as negative deltas.
		if(!isComplete) {
		
			if(this.gameObject.name == "FishingDeco_sea(Clone)"){
				string id_ = transform.name;
				id_ = id_.Replace("(Clone)","");
				map_ID = playerManager.mapSeq ;
				action ["command"] = "create";
				action ["item_id"] = id_;
				action ["map_x"] = transform.position.x ;
				action ["map_y"] = transform.position.y ;
				action ["map_z"] = transform.position.z ;
				action ["catch_exp"] = "0";
				action ["item_rotate"] = rotate ;
			
				// The fishing boat's price depends on QuestManager.BoatBuyState. It costs 6000
				// coins or 7 cash, deducted locally through PlayerManager and also sent as -6000
				// or -7.
				if(GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>().BoatBuyState()){ 
					GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>().UseCoin(6000);
					AddAction(action,0,-6000,0,0,0);
				}
				else{
					GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>().UseCash(7);
					AddAction(action,0,0,-7,0,0);
				}
			}
			else{
				string id_ = transform.name;
				id_ = id_.Replace("(Clone)","");
				map_ID = playerManager.mapSeq ;
				action ["command"] = "create";
				action ["item_id"] = id_;
				action ["map_x"] = transform.position.x ;
				action ["map_y"] = transform.position.y ;
				action ["map_z"] = transform.position.z ;
				action ["catch_exp"] = "0";
				action ["item_rotate"] = rotate ;
			
				// Other items send -buyCoin and -buyCash; for example, buyCoin 300 becomes my_gold
				// "-300".
				AddAction(action,0,-buyCoin,-buyCash,0,0);				
			}
		}
	}
	
	void Update () {
		if(Application.loadedLevelName == "Level")
		{	

			// While modeMove is set, goPosition follows the item, so a later cancel returns it to
			// where it stood.
			if(playerManager.modeMove == true)
			{
				goPosition = transform.position;
			}
			
			// Cleared when a touch begins on a GUI-layer collider, so the drag handling below
			// ignores touches aimed at on-screen buttons.
			bool Icon_ = true;
			
			if(Input.touchCount == 1){
				if(playerManager.raycastController.hit.collider == this.collider )
				{
					if(Input.GetTouch(0).phase == TouchPhase.Began )
					{
						IconInit();
					}
				}
			}
			// With the cancel icon showing, a touch that ends on "Button_Back" reverts the move
			// exactly like the cancel icon. It hides the icons, restores goPosition and tells
			// UI_Down ActiveBackAll instead of DeactiveMoveMode.
			if (IconCancelPrefab && IconCancelPrefab.active && Input.touchCount == 1) 
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					
					if(playerManager.raycastController.guiHit.collider != null )
					{
						if(playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
						{
							Icon_ = false;
						}
					}

				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					if(playerManager.raycastController.guiHit.collider  != null )
					{
						if(playerManager.raycastController.guiHit.collider.name == "Button_Back")
						{
							
							myCollider.enabled = true;
							
							if(IconConfirmPrefab.active)
							{
								IconConfirmPrefab.active = false;
							}
						
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
		
							MoveItem.SetActiveRecursively(false);
				
							this.gameObject.transform.position = goPosition;
						
							GameObject.Find("UI_Down").SendMessage("ActiveBackAll");
						
							myCollider.enabled = true;
						
							OriginalColor();
							
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g", 0.5, "b", 0.5, "time", 0.1)); 
						}
					}
				}
			}
			
			if(playerManager.modeMoveA == true)
			{
				if (IconCancelPrefab && IconCancelPrefab.active && Icon_) 
				{
					if(Input.touchCount == 1)
					{
						ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit[] hits;
						hits = Physics.RaycastAll(ray);	
				
						// At touch start, placement is revalidated and the start point is
						// recorded. Dragging is enabled only if some ray hit is tagged "preview";
						// the sea and land branches test the same tag.
						if(Input.GetTouch(0).phase == TouchPhase.Began)
						{
							PossibleBuildCheck();
							
							moveEnable = false;
							
							hitPosi = Input.GetTouch(0).position ;
						
							foreach(RaycastHit hit in hits)
							{
								if(transName.Contains("sea"))
								{
									if(hit.transform.tag == "preview")
									{
										moveEnable = true;
										break;
									}
								}
								else
								{
									if(hit.transform.tag == "preview")
									{
										moveEnable = true;
										break;
									}
								}
							}
						}
						
						// During a drag the loop stops at once if the shared raycast hit is one of
						// the icons, so sliding over an icon never moves the item. Otherwise each
						// ground, sea or beach tile hit snaps the item there and re-runs the
						// validity check.
						if(moveEnable == true)
						{
							if(Input.GetTouch(0).phase == TouchPhase.Moved)
							{	
								foreach(RaycastHit hit in hits)
								{
									if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab
									|| playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab
									|| playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab )
									{
										break;
									}
									
									if(hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
									{
										hitInfo = hit ;
										MovePreview();
										PossibleBuildCheck();
									}
								}
							}
						}
						
						// A touch that ends within 20 pixels of its start counts as a tap and
						// snaps to the first tile hit. For example, a start at (100,100) and an
						// end at (110,105) give about 11.2 pixels, so the item snaps; a 30-pixel
						// slide does not.
						if(Input.GetTouch(0).phase == TouchPhase.Ended )
						{
							moveEnable = false;
							
							
							float distance = Vector3.Distance(hitPosi,Input.GetTouch(0).position);
							foreach(RaycastHit hit in hits)
							{
								if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab
								|| playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab
								|| playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab)
								{
									break;
								}

								if(hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
								{
									if(distance < 20)
									{
								
										hitInfo = hit ;
										MovePreview();
										PossibleBuildCheck();
										break;
									}
								}
							}
						}
					}
				}
			}
			
			if(Input.GetMouseButtonDown(0)) 
			{
				// Mouse and click input is raycast through the second camera in Camera.allCameras.
				// A GUI-layer hit stops all icon handling below.
				ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
				Icon_ = true;
				if (Physics.Raycast (ray, out hitInfo)) {
					if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")){
						Icon_ = false;			
					}
				}
				if(Icon_)
				{
					// In remove mode, items whose name contains "Fishing" cannot be removed.
					if( playerManager.modeRemove == true && gameObject.name.Contains("Fishing") == false )
					{
						if(playerManager.raycastController.hit.collider.gameObject == gameObject)
						{
							
							// Tapping the item first hides the icons currently showing on another
							// item (found by tag). It then shows this item's confirm and cancel
							// icons and starts a pulsing tint.
							goPosition = transform.position;
							
							if(GameObject.FindWithTag("Icon_Confirm")){
								GameObject.FindWithTag("Icon_Confirm").active = false;
							}
							if(GameObject.FindWithTag("Icon_Confirm_de")){
								GameObject.FindWithTag("Icon_Confirm_de").active = false;
							}
							if (GameObject.FindWithTag("Icon_Cancel")){
								iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r",0.5, "g", 0.5, "b", 0.5, "time", 0.1));
								GameObject.FindWithTag("Icon_Cancel").active = false;
							}
							if (GameObject.FindWithTag("Icon_Rotate")){
								GameObject.FindWithTag("Icon_Rotate").active = false;
							}
							
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconRotatePrefab.active = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r",0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong)); 
						}
						
						// Confirming a removal sends a delete with gubun "9" and the refund as a
						// positive delta. Nothing happens while isDeleting is set.
						if(playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab) 
						{
							Hashtable action = new Hashtable ();	
							
							action ["command"] = "delete";
							action ["map_id"] = map_ID ;
							action ["gubun"] = "9" ;
							
							if(isDeleting){
							}
							else if(cashValue == 0){
								isDeleting = true;
								AddActionDes(action,0,costValue/10 ,0 ,0, 0);
							}
							else{
								isDeleting = true;
								AddActionDes(action,0, 0 , cashValue, 0, 0);
							}
						}
						
						// Cancelling a removal only hides the icons and ends the pulse; nothing is
						// sent.
						if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab)
						{
							IconConfirmPrefab.active = false;
							IconCancelPrefab.active = false;
							IconRotatePrefab.active = false;
							
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g", 0.5, "b", 0.5, "time", 0.1));
						}
					}
					
					if(playerManager.modeMove == true)
					{
						goPosition = gameObject.transform.position;//ensure
						// Selecting the item for a move shows all four icons and the MoveItem
						// marker. It also disables myCollider so the shared raycast stops hitting
						// this item.
						if(playerManager.raycastController.hit.collider.gameObject == gameObject)
						{
							IconConfirmPrefab.active = true;
							IconCancelPrefab.active = true;
							IconConfirmDePrefab.active = true;
							IconRotatePrefab.active = true;
		
							MoveItem.SetActiveRecursively(true);
				
							GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
						
							myCollider.enabled = false;
							iTween.ColorTo(completeObject, iTween.Hash("r",0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong)); 
						}
					}
					
					if(playerManager.modeMoveA == true)
					{
						// The mirror is applied locally before the request. The rotate action
						// carries the new value, so rotate 1 sends "2" and becomes 2.
						if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab)
						{
				
							ItemRotate();
							
							
							Hashtable action = new Hashtable ();		
							
							action ["command"] = "rotate";
							action ["map_id"] = map_ID ;
							
							if(rotate == 1) {
								action ["item_rotate"] = "2" ;
								rotate = 2;
							}
							else if(rotate == 2) {
								action ["item_rotate"] = "1" ;
								rotate = 1;
							}
		
							AddAction(action,0, 0 , 0, 0, 0);
						}
						
						// Confirming a move ends move mode and sends the current position. The
						// confirm icon is only visible while PossibleBuildCheck last passed.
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
						
							Hashtable action = new Hashtable ();	
							
							action ["command"] = "move";
							action ["map_id"] = map_ID ;
							action ["map_x"] = transform.position.x ;
							action ["map_y"] = transform.position.y ;
							action ["map_z"] = transform.position.z ;
							
							AddAction(action,0, 0 , 0, 0, 0);
							
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g", 0.5, "b", 0.5, "time", 0.1));
						}
						
						// Cancelling a move puts the item back at goPosition and sends nothing.
						if(playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab)
						{
							myCollider.enabled = true;
							
							if(IconConfirmPrefab.active)
							{
								IconConfirmPrefab.active = false;
							}
							
							IconCancelPrefab.active = false;
							IconConfirmDePrefab.active = false;
							IconRotatePrefab.active = false;
			
							MoveItem.SetActiveRecursively(false);
				
							this.gameObject.transform.position = goPosition;
						
							GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
						
							myCollider.enabled = true;
						
							OriginalColor();
						
							iTween.ColorTo(completeObject, iTween.Hash("r",0.5, "g", 0.5, "b", 0.5, "time", 0.1));
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Mirrors the model by negating localScale.x, so two calls restore it. The fishing boat also
	/// swaps which wave object is visible.
	/// </summary>
	void ItemRotate()
	{
		
		Vector3 reverseScale = completeObject.transform.localScale;
		reverseScale.x *= -1;
		completeObject.transform.localScale= reverseScale;

		if(this.gameObject.name== "FishingDeco_sea(Clone)")
		{
			if(WaveRotate.active){
				WaveRotate.active = false;
				WaveNonRotate.active = true;
			}
			else{
				WaveRotate.active = true;
				WaveNonRotate.active = false;
			}
		}
	}
	
	/// <summary>
	/// Creates the four icons once; the IconCancelPrefab check stops repeats. Items matching the
	/// listed names get their icons 35 to 40 units higher. The icons are parented to the item so
	/// they follow it while dragged, and they start hidden.
	/// </summary>
	void IconInit()
	{
		if(!IconCancelPrefab)
		{
			if(this.gameObject.name.Contains("sea") 
			   || this.gameObject.name.Contains("Deco_24") 
			   || this.gameObject.name.Contains("Deco_29") 
			   || this.gameObject.name.Contains("Deco_38") 
			   || this.gameObject.name.Contains("Deco_39")
			   || this.gameObject.name.Contains("cash_10")  
			   || this.gameObject.name.Contains("cash_13")  
			   || this.gameObject.name.Contains("cash_14")  
			   || this.gameObject.name.Contains("cash_15")  
			   || this.gameObject.name.Contains("cash_16")  
			   || this.gameObject.name.Contains("cash_17")  
			   || this.gameObject.name.Contains("cash_18")  
			   || this.gameObject.name.ToString() == "Deco_cash_tg12" 
			   || this.gameObject.name.Contains("xmas12_Tree01") 
				)
			{
				
				var confirmPosition = gameObject.transform.position;
				confirmPosition.x += 160;
				confirmPosition.y += 200;
				confirmPosition.z +=  80;
				
                var confirmDePosition = gameObject.transform.position;
				// Offset 0.1 less than the confirm icon in x, so the two confirm variants sit
				// almost on top of each other.
				confirmDePosition.x += 159.9f ;
				confirmDePosition.y += 200;
				confirmDePosition.z += 80;
				
				var cancelPosition = gameObject.transform.position;
				cancelPosition.x += 90;
				cancelPosition.y += 205;
				cancelPosition.z += 160;
						
				var rotatePosition = gameObject.transform.position;
				rotatePosition.x += 117;
				rotatePosition.y += 224;
				rotatePosition.z += 117;
						
				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm")as GameObject,confirmPosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de")as GameObject,confirmDePosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel")as GameObject,cancelPosition ,Quaternion.Euler(333.2328f,45f,0f)) as GameObject;	
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate")as GameObject,rotatePosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
			
				IconConfirmPrefab.transform.parent = gameObject.transform;
				IconConfirmDePrefab.transform.parent = gameObject.transform;
				IconCancelPrefab.transform.parent = gameObject.transform;
				IconRotatePrefab.transform.parent = gameObject.transform;
	
				IconConfirmPrefab.active = false;
				IconCancelPrefab.active = false;
				IconConfirmDePrefab.active = false;
				IconRotatePrefab.active = false;
			}
			else
			{
				var confirmPosition = gameObject.transform.position;
				confirmPosition.x += 160;
				confirmPosition.y += 160;
				confirmPosition.z +=  80;
				
                var confirmDePosition = gameObject.transform.position;
				confirmDePosition.x += 159.9f ;
				confirmDePosition.y += 160;
				confirmDePosition.z += 80;
				
				var cancelPosition = gameObject.transform.position;
				cancelPosition.x += 90;
				cancelPosition.y += 165;
				cancelPosition.z += 160;
						
				var rotatePosition = gameObject.transform.position;
				rotatePosition.x += 117;
				rotatePosition.y += 190;
				rotatePosition.z += 117;
						
				IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm")as GameObject,confirmPosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
				IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de")as GameObject,confirmDePosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
				IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel")as GameObject,cancelPosition ,Quaternion.Euler(333.2328f,45f,0f)) as GameObject;	
				IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate")as GameObject,rotatePosition,Quaternion.Euler(24.67966f,225f,0f)) as GameObject;
			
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
	/// Clones MoveItem once at a fixed offset, parents it to this item and hides it.
	/// </summary>
	void MoveItemInit()
	{
		if(!MoveItemPrefab)
		{
			var position = gameObject.transform.position;
			position.x += 1268.717f ;
			position.y += 117.2686f ;
			position.z += 1418.318f ;
			
			MoveItemPrefab = Instantiate(MoveItem,position,Quaternion.identity) as GameObject;

			MoveItemPrefab.transform.parent = gameObject.transform;

			MoveItemPrefab.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Spawns the pickup 30 units up and 30 units right of the item and passes the amount with
	/// SendMessage.
	/// </summary>
	public void DropCoinIcon(int _value)
	{
		Vector3 position = transform.position + transform.up * 30 + transform.right * 30;
		GameObject icon = Instantiate (Resources.Load ("Prefab/Drop/CoinIcon") as GameObject, position , Quaternion.identity) as GameObject;
		icon.SendMessage ("SetCoinValue", _value);
	}
	
	public void DropCashIcon(int _value)
	{
		Vector3 position = transform.position + transform.up * 30 + transform.right * 30;
		GameObject icon = Instantiate (Resources.Load ("Prefab/Drop/CashIcon") as GameObject, position , Quaternion.identity) as GameObject;
		icon.SendMessage ("SetCashValue", _value);
	}
	
	/// <summary>
	/// Snaps the item to the position of the tile in hitInfo, so callers must set hitInfo first.
	/// Sea items are shifted 88 units in x and z: a tile at (200,0,400) puts the item at
	/// (288,0,488).
	/// </summary>
	void MovePreview()
	{	
		if( hitInfo.collider != null )
		{
			
			Vector3 tilePos = hitInfo.collider.transform.position;
				
			if(transName.Contains("sea")){
				
				tilePos.x +=88;
				tilePos.z +=88;
			}
			transform.position = tilePos;
		}
	}
	
	public void ImpossibleColor(){
		// Takes the untinted colour and forces red to full to mark a spot that cannot be used.
		Color imperssibaleColor = originalColor;
		
		imperssibaleColor.r = (float)1;
		
		completeObject.renderer.material.color = imperssibaleColor;
	}
	
	public void OriginalColor(){
		
		completeObject.renderer.material.color = originalColor;
			
	}
	
	
	/// <summary>
	/// ANDs CheckTile over every checker; with no checkers the result is true. Once the result is
	/// false, later checkers are not called. A valid spot restores the colour and shows confirm; an
	/// invalid one tints red and hides it. IconConfirmPrefab must already exist.
	/// </summary>
	void PossibleBuildCheck()
	{
		if(transName.Contains("sea"))
		{
			isPossibleBuild = true;
			foreach (TileCheckerSea deco in tileCheckers)
			{
				isPossibleBuild = isPossibleBuild && deco.CheckTile();
			}
			
			
			IconConfirmPrefab.active = false;		
			
			if( isPossibleBuild)
			{
				completeObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active = true;
			}
			else
			{
				Color color = originalColor;
				color.r=1f;
				completeObject.renderer.material.color = color;
				IconConfirmPrefab.active = false;
			}
		}
		else
		{
			
			isPossibleBuild = true;
			foreach (TileChecker deco in tileCheckers)
			{
				isPossibleBuild = isPossibleBuild && deco.CheckTile();
			}
			IconConfirmPrefab.active = false;		
			
			if( isPossibleBuild)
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
	
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		// A create takes the current mapSeq as its map_id and then advances mapSeq, so each new
		// item gets the next number.
		if (action ["command"] == "create") action ["map_id"] = (long)playerManager.mapSeq++;

		ArrayList actions = new ArrayList ();
		actions.Add (action);
			
		// Request body: the deltas as strings plus a one-element actions list. Negative deltas
		// charge the player and positive ones pay out.
		Hashtable main = new Hashtable ();
		main ["my_level"] = levelUp.ToString ();	
		main ["my_gold"] = getCoin.ToString ();	
		main ["my_cash"] = getCash.ToString ();	
		main ["my_fish"] = getFish.ToString ();	
		main ["my_exp"] = getExp.ToString ();	
		main ["actions"] = actions;
			
		string jstr_encode = MiniJSON.jsonEncode (main);
	
		byte[] data = System.Text.Encoding.UTF8.GetBytes(jstr_encode);

      	string url = playerManager.dioUrl + "map.php" + "?day_id=" + playerManager.dayId;

      	Hashtable headers = new Hashtable();
      	headers.Add("Content-Type", "application/json");
      	headers.Add("Content-Length", data.Length);
		
      	WWW www = new WWW(url, data, headers);

		StartCoroutine(WaitRoutineOfAddAction (www));

		// The body is already encoded, so removing the action here does not change what is sent.
		actions.Remove (action);
	}
	
	public IEnumerator WaitRoutineOfAddAction (WWW www)
	{
		yield return www;
		// Any network error or reply other than "1" shows the Warning_Error prefab. Local changes
		// made before the request are not undone.
		if (www.error != null || www.text != "1")
			Instantiate(Resources.Load("Trade/Warning_Error"));
		www.Dispose();
	}
	
	/// <summary>
	/// Builds the same request as AddAction without the create map_id step, and routes the reply to
	/// the delete handler.
	/// </summary>
	private void AddActionDes(Hashtable action,  int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		ArrayList actions = new ArrayList ();
		actions.Add (action);
			
		Hashtable main = new Hashtable ();
		main ["my_level"] = levelUp.ToString ();	
		main ["my_gold"] = getCoin.ToString ();	
		main ["my_cash"] = getCash.ToString ();	
		main ["my_fish"] = getFish.ToString ();	
		main ["my_exp"] = getExp.ToString ();	
		main ["actions"] = actions;
			
		string jstr_encode = MiniJSON.jsonEncode (main);
	
		byte[] data = System.Text.Encoding.UTF8.GetBytes(jstr_encode);

      	string url = playerManager.dioUrl + "map.php" + "?day_id=" + playerManager.dayId;
		
      	Hashtable headers = new Hashtable();
      	headers.Add("Content-Type", "application/json");
      	headers.Add("Content-Length", data.Length);
		
      	WWW www = new WWW(url, data, headers);
		
		StartCoroutine(WaitRoutineOfAddActionDes (www));

		actions.Remove (action);
	}
	
	public IEnumerator WaitRoutineOfAddActionDes (WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			// On success, drops a coin or cash icon chosen by the same cashValue test Update used
			// for the refund, then destroys the item.
			if (www.text == "1"){
				if(cashValue == 0){
					DropCoinIcon(costValue/10);
				}
				else{
					DropCashIcon(cashValue);
				}
				www.Dispose();
				Destroy(gameObject);
				yield break;
			}
		}
		// Failure leaves the item in place and clears isDeleting so the player can confirm again.
		isDeleting = false;
		www.Dispose();
	}	
}
