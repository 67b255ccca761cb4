/*
 * Drives a building placement preview that snaps to map tiles, tints itself by whether the tiles
 * under it allow building, and on touch moves, mirrors, confirms or cancels. Start creates
 * confirm, cancel and rotate icons as children and makes the image 70% opaque. It gathers sea or
 * ground tile checkers depending on whether the name contains "sea", snaps to the tile under the
 * screen centre and copies CostBehaviour's prices onto the build prefab. hitInfo holds the last
 * tile snapped to: MovePreview reads it to place the preview, and the confirm tap reads it to
 * place the real building.
 */
using UnityEngine;
using System.Collections;
using System.Linq;



public class PreviewHouseController3D : MonoBehaviour
{
		//Gameobject parts
	public GameObject buildFactoryPrefab;
		
		
	public GameObject imageObject;
	
	GameObject IconConfirmPrefab;
	GameObject IconCancelPrefab;
	GameObject IconConfirmDePrefab;
	GameObject IconRotatePrefab;
	
	CostBehaviour cost;
	RaycastHit hitInfo;
	/// <summary>
	/// Holds TileCheckerSea or TileChecker items; PossibleBuildCheck casts them using the same name
	/// test that filled the list, so the two must agree.
	/// </summary>
	ArrayList tileCheckers = new ArrayList();
	Color originalColor;
	bool isPossibleBuild;
	bool isNearRoad;

	Ray ray;
	public GameObject audioClip;
	
	int i = 1;
	
	bool moveEnable;
	bool moveTouch;
	string transName;
	Vector3 hitPosi;
	PlayerManager playerManager;
	
	/// <summary>
	/// Toggled between 1 and 2 by ItemRotate and copied to the built HouseController on confirm.
	/// </summary>
	int rotate = 1;
	
	// Use this for initialization
	void Start ()
	{

		GameObject pmgo = GameObject.FindGameObjectWithTag ("PlayerManager");
		playerManager = pmgo.GetComponent<PlayerManager> ();
	




		IconInit ();
		transName = transform.name;
		originalColor = imageObject.renderer.material.color;
	
		// The 0.7 alpha is kept in originalColor, so both the normal look and the red tint stay
		// translucent.
		originalColor.a = 0.7f;
	
		imageObject.renderer.material.color = originalColor;

		if (transName.Contains ("sea")) {
			TileCheckerSea[] sea_arr = transform.GetComponentsInChildren<TileCheckerSea> ();
			foreach (TileCheckerSea ga in sea_arr) {
				tileCheckers.Add (ga);}
		} else {	
			TileChecker[] arr = transform.GetComponentsInChildren<TileChecker> ();
			foreach (TileChecker ga in arr) {
				tileCheckers.Add (ga);
			}
		}


		// Screen centre: on a 1280x720 screen the ray starts at (640,360).
		Vector2 pos = new Vector2 (Screen.width / 2f, Screen.height / 2f);

		ray = Camera.main.ScreenPointToRay (pos);
		RaycastHit[] hits = Physics.RaycastAll (ray);


		

		if (hits.Length > 0) {
						// RaycastAll does not sort its hits, so the first hit in array order with
						// one of these tags is used; only here is a Factory-tagged collider
						// accepted. With no match the preview stays where it spawned.
						foreach (RaycastHit rhit in hits) {
								if (rhit.collider.tag == "GroundTile") {

										hitInfo = rhit;
										MovePreview ();
										PossibleBuildCheck ();
										break;
								}
                 
                                if (rhit.collider.tag == "SeaTile") {
                                        hitInfo = rhit;
                                        MovePreview ();
                                        PossibleBuildCheck ();
                                        break;
                                }
                               if (rhit.collider.tag == "BeachTile") {
                                        hitInfo = rhit;
                                        MovePreview ();
                                        PossibleBuildCheck ();
                                        break;
                                }
                                if (rhit.collider.tag == "Factory") {
                                        hitInfo = rhit;
                                        MovePreview ();
                                        PossibleBuildCheck ();
                                        break;
                                }
								
								
								
						}
				}
	
		////////buy
		
		cost = GetComponent<CostBehaviour> ();
	
	
		HouseController cm = buildFactoryPrefab.GetComponent ("HouseController") as HouseController;
	
		// The prices are written onto the prefab's own HouseController before any clone exists, so
		// the building made on confirm carries them.
		cm.buyCash = cost.cash;
		cm.buyCoin = cost.coin;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit[] hits = Physics.RaycastAll (ray);

				// Runs at the start and end of every frame, so the tint and the confirm icon
				// follow any move made by the input below.
				PossibleBuildCheck ();

			if (Input.touchCount == 1) {
				

				// On a new touch the first matching hit in array order decides the action: drag,
				// mirror, build or cancel; later hits are ignored.
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					
					moveEnable = false;
					hitPosi = Input.GetTouch (0).position;
						foreach (RaycastHit rh in hits) {
							if (rh.transform.tag == "preview") {
									moveEnable = true;
									break;
							}
							if (rh.collider.gameObject == IconRotatePrefab) {
									ItemRotate ();
									break;
							}

						// PossibleBuildCheck deactivates the confirm icon whenever the check
						// fails, and inactive colliders are not hit, so this branch runs only
						// while the last check passed.
						if (rh.collider.gameObject == IconConfirmPrefab) {
				Vector3 factoryObjVec3 = hitInfo.collider.transform.position;
				
				// The building is placed from the last snapped tile, not from the preview. Sea
				// buildings get +88 on x and z where MovePreview uses +100: a tile at (400,0,400)
				// puts the preview at (500,0,500) and the building at (488,0,488).
				if(transName.Contains ("sea")){
					factoryObjVec3.x += 88;
					factoryObjVec3.z += 88;
				}										

				GameObject buildFactory = Instantiate (buildFactoryPrefab, factoryObjVec3, transform.rotation) as GameObject;
				HouseController script = buildFactory.GetComponent<HouseController> ();
				
				script.rotate = rotate;
				
				Instantiate (audioClip);
				
								cost.Buy ();
								Destroy (this.gameObject);
								Destroy (GameObject.FindWithTag ("constructionSound"),5);
								break;
						}

						if (rh.collider.gameObject == IconCancelPrefab) {
								Destroy (this.gameObject);
								break;
						}
						
						
						
						

				}

				}

				if (moveEnable) {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						
								foreach (RaycastHit rh in hits) {
										// This reads the shared raycast controller's hit rather
										// than rh, so once that hit is the rotate icon the whole
										// drag step stops.
										if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
												break;
										}
										// There is no break here: each tile-tagged hit moves the
										// preview in turn, so the last one in the array wins.
										if (rh.collider.tag == "GroundTile") {
												hitInfo = rh;
												MovePreview ();
										}
										if (rh.collider.tag == "SeaTile") {
												hitInfo = rh;
												MovePreview ();
										}
										if (rh.collider.tag == "BeachTile") {
												hitInfo = rh;
												MovePreview ();
									}
								}
						}
				}

				// Runs for any ending touch, dragged or not. A lift 12 px right and 16 px up from
				// the press is 20 px, which fails the strict under-20 test, so no snap happens.
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
						moveEnable = false;
						float traceDistance = Vector3.Distance (hitPosi, Input.GetTouch (0).position);
						foreach (RaycastHit rh in hits) {
								if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
										break;
								}
								if (rh.collider.tag == "GroundTile") {
										if (traceDistance < 20) {
												hitInfo = rh;
												MovePreview ();
										break;
										}
								}
								if (rh.collider.tag == "SeaTile") {

										if (traceDistance < 20) {
												hitInfo = rh;
												MovePreview ();
										break;
										}
								}
								if (rh.collider.tag == "BeachTile") {
										if (traceDistance < 20) {
												hitInfo = rh;
												MovePreview ();
												break;
										}

								}
						}
						
			
				}
		}



		
	
	
				PossibleBuildCheck ();
	}
	
	void PossibleBuildCheck ()
	{	
	


		
	
		if (transName.Contains ("sea")) {

			// Starts true and ANDs every checker without short-circuit, so each CheckTile runs; an
			// empty list stays buildable.
			isPossibleBuild = true;
		
			foreach (TileCheckerSea tc in tileCheckers)
			{
					isPossibleBuild &= tc.CheckTile ();
		
			}
		
			// Hidden first and re-shown only on success, so any failure leaves it hidden.
			IconConfirmPrefab.active = false;

			if (isPossibleBuild )
				{
					imageObject.renderer.material.color = originalColor;


					IconConfirmPrefab.active = true;
				
					TutorialManager tutorialManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager> ();
					QuestManager questManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager> ();
			
					// Step TQ_013 reacts only to this sea preview and creates the message if none
					// exists. This runs on every check while the conditions hold, so each call
					// adds another pointer under the first Icon_Confirm(Clone).
					if(tutorialManager.TutorialReturn() == "TQ_013" && questManager.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "PreviewFacilities_sea_01(Clone)")
					{
							if(GameObject.Find("Tutorial_Message(Clone)") == null)
							{
									GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}
					
							Tutorial_ToolTipController messageController = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
									messageController.ChangeText("Press 'OK' to start construction");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
									messageController.ChangeText("按‘确认’按钮，开始建设。");
							}
							else
							{
									messageController.ChangeText("확인 버튼을 눌러 건설을 시작 할 수 있습니다.");
							}

							tutorialManager.CircleOff();
					
							GameObject point = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject;
							point.transform.parent = GameObject.Find("Icon_Confirm(Clone)").gameObject.transform;
							point.transform.position = point.transform.parent.transform.position;
					}
				
				}
				else
				{
					// Only red is raised to 1; green, blue and the 0.7 alpha come from
					// originalColor.
					Color red = originalColor;
					red.r = 1;
					imageObject.renderer.material.color = red;
					IconConfirmPrefab.active = false;

					TutorialManager tutorialManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager> ();
					QuestManager questManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager> ();
			
					if (tutorialManager.TutorialReturn () == "TQ_013" && questManager.isQuesting && Application.loadedLevelName == "Level") {
							if (GameObject.Find ("Tutorial_Message(Clone)") == null) {
								GameObject tutorialMessage = Instantiate (Resources.Load ("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}
							
							Tutorial_ToolTipController messageController = GameObject.Find ("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController> ();
							
							if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "ENG") {
								messageController.ChangeText ("Ocean buildings can only be built on sea");
							} else if (GameObject.Find ("UID").GetComponent<UID_Info> ().Country == "CHN") {
								messageController.ChangeText ("海上建筑，只能建在海洋上");
							} else {
								messageController.ChangeText ("해상 건물은 해상 위에만 지을 수 있습니다.");
							}
							
							tutorialManager.CircleOff ();
					}
				}
				}
				
		else { // GroundTile
			// Ground needs every checker to pass and at least one to report a nearby road; with no
			// checkers isNearRoad stays false and building is refused.
			isPossibleBuild = true;
				isNearRoad = false;
	
		
			foreach (TileChecker tc in tileCheckers)
			{
					isPossibleBuild &= tc.CheckTile ();
					isNearRoad |= tc.CheckNearRoad();

			}
	
		
			IconConfirmPrefab.active = false;
	
			if (isPossibleBuild && isNearRoad)
			{
					imageObject.renderer.material.color = originalColor;
		
					IconConfirmPrefab.active = true;

					TutorialManager tutorialManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager> ();
					QuestManager questManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager> ();

					// Same as the TQ_013 case but for the ground house preview; the failure branch
					// below shows its text for any preview name.
					if(tutorialManager.TutorialReturn() == "TQ_011" && questManager.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "PreviewHouse_01(Clone)")
					{
							if(GameObject.Find("Tutorial_Message(Clone)") == null)
							{
									GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}

							Tutorial_ToolTipController messageController = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
					
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
									messageController.ChangeText("Press 'OK' to start construction");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
									messageController.ChangeText("点击’确认‘按钮，开始建设。");
							}
							else
							{
									messageController.ChangeText("확인 버튼을 눌러 건설을 시작 할 수 있습니다.");
							}
							
							tutorialManager.CircleOff();
					
							GameObject point = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject;
							point.transform.parent = GameObject.Find("Icon_Confirm(Clone)").gameObject.transform;
							point.transform.position = point.transform.parent.transform.position;
					}
					
			}
			else
			{
					Color red = originalColor;
					red.r = 1;
					imageObject.renderer.material.color = red;
					IconConfirmPrefab.active = false;

					TutorialManager tutorialManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<TutorialManager> ();
					QuestManager questManager = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<QuestManager> ();

					if(tutorialManager.TutorialReturn() == "TQ_011" && questManager.isQuesting && Application.loadedLevelName == "Level")
					{
							if(GameObject.Find("Tutorial_Message(Clone)") == null)
							{
									GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
							}
							
							Tutorial_ToolTipController messageController = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
						
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
									messageController.ChangeText("Buildings can only be built next to roads");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
									messageController.ChangeText("建筑只能建设在道路旁边。");
							}
							else
							{
									messageController.ChangeText("건물은 도로 옆에만 지을 수 있습니다.");
							}
						tutorialManager.CircleOff();
					}
			}
		}
		}
		

	void MovePreview ()
	{
		// Uses the tile's transform position rather than the hit point, so the preview jumps from
		// tile to tile.
		Vector3 buildVec = hitInfo.collider.transform.position;
		
		if (transName.Contains ("sea")) {
			buildVec.x += 100;
			buildVec.z += 100;
			}
	
		transform.position = buildVec;
	}
	
	void IconInit(){
		if (!IconCancelPrefab) { //GameObject가 Null(=초기화되지 않았으면)

	
		//create icon prefab
		Vector3 ConfirmVec3 = gameObject.transform.position;
		// Offsets are measured from the preview's position at Start, before it snaps; the icons
		// are parented below, so they follow every later move.
		ConfirmVec3.x+=160;
		ConfirmVec3.y+=200;
		ConfirmVec3.z+=80;
		
		Vector3 buyVec3 = gameObject.transform.position;
		buyVec3.x+=159.9f;
		buyVec3.y+=200;
		buyVec3.z+=80;
		
		Vector3 CancelVec3 = gameObject.transform.position;
		CancelVec3.x += 90;
		CancelVec3.y += 205;
		CancelVec3.z += 160;

		Vector3 RotateVec3 = gameObject.transform.position;
		RotateVec3.x += 117;
		RotateVec3.y += 224;
		RotateVec3.z += 117;
		
		// Icon_Confirm_de sits 0.1 short of the confirm icon on x; only the confirm icon is
		// toggled by PossibleBuildCheck.
		IconConfirmPrefab = Instantiate (Resources.Load("Prefab/Item/Icon_Confirm") as GameObject,ConfirmVec3, Quaternion.Euler (24.67966f, 225, 0)) as GameObject;
		IconConfirmDePrefab = Instantiate (Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject,buyVec3, Quaternion.Euler (24.67966f, 225, 0)) as GameObject;
		
		IconCancelPrefab = Instantiate (Resources.Load("Prefab/Item/Icon_Cancel") as GameObject,CancelVec3, Quaternion.Euler (333.2328f, 45, 0)) as GameObject;
			IconRotatePrefab = Instantiate (Resources.Load("Prefab/Item/Icon_Rotate") as GameObject,RotateVec3, Quaternion.Euler (24.67966f, 225, 0)) as GameObject;


		//transform to parent
		IconConfirmPrefab.transform.parent = gameObject.transform;
		IconConfirmDePrefab.transform.parent = gameObject.transform;
		IconCancelPrefab.transform.parent = gameObject.transform;
			IconRotatePrefab.transform.parent = gameObject.transform;
		}
	}
	
	void ItemRotate()
	{

		Vector3 tr = imageObject.transform.localScale;
		// Negating the local x scale mirrors the image, and a second call restores it, just as
		// rotate flips back to 1.
		tr.x *= -1;
		imageObject.transform.localScale = tr; 



	
			// Values other than 1 or 2 are left unchanged.
			if (rotate == 1) {
					rotate = 2;
			} else if (rotate == 2) {
					rotate = 1;
			}



				}
	
}
