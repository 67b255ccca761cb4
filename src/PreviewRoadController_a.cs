/*
 * Drives a Unity road-placement preview that snaps to the tile under the pointer, shows whether a
 * road can be built there, and builds it when its confirm icon is clicked. Start creates the
 * confirm, cancel and rotate icons, gathers the child TileChecker components and places the
 * preview on the tile at screen centre. Update casts a mouse ray each frame: pressing on the
 * preview starts a drag, and pressing an icon rotates, builds or cancels. Dragging moves the
 * preview from tile to tile and re-runs PossibleBuildCheck, which tints it and shows or hides the
 * confirm icon. CornerRoad, ThreeRoad and EndRoad reshape one neighbouring road and keep its old
 * shape so it can be restored.
 */
using System.Collections;
using UnityEngine;

public class PreviewRoadController_a : MonoBehaviour
{
	/// <summary>
	/// Indexed by casting a RoadType to int, and each entry's directionTextures by casting a
	/// RoadDirection to int, as the revert branches do.
	/// </summary>
	public RoadController.Road[] roads;
	/// <summary>
	/// Prefab instantiated on confirm; Start writes the purchase price onto its RoadController.
	/// </summary>
	public GameObject buildRoadPrefab;
	// 미리보기 오브젝트
	public GameObject imageObject;
	// 확인 버튼 프리팹
	private GameObject IconConfirmPrefab;
	/// <summary>
	/// Created by IconInit; clicking it restores any reshaped neighbour and destroys this preview
	/// with its child icons.
	/// </summary>
	private GameObject IconCancelPrefab;
	/// <summary>
	/// Parented under the preview and placed 0.1 units along x from the confirm icon, but no click
	/// handling refers to it.
	/// </summary>
	private GameObject IconConfirmDePrefab;
	//회전 버튼 프리팹
	private GameObject IconRotatePrefab;
	/// <summary>
	/// Toggled between 1 and 2 by ItemRotate and copied to the built road's RoadController.rotate.
	/// </summary>
	private int rotate = 1;
	/// <summary>
	/// Read from this object in Start; Buy is called once per confirmed build.
	/// </summary>
	private CostBehaviour cost;
	
	//자원 체킹 오브젝트들
	private ArrayList tileCheckers = new ArrayList();
	/// <summary>
	/// Last tile hit chosen in Start or while dragging; its collider's transform position is where
	/// the road is built.
	/// </summary>
	private RaycastHit hitInfo;
	/// <summary>
	/// The material's starting colour with alpha forced to 0.7, so both buildable and blocked tints
	/// stay see-through.
	/// </summary>
	private Color originalColor;
	/// <summary>
	/// A copy of originalColor with red set to 1, shown whenever the spot is not buildable.
	/// </summary>
	private Color impossibleColor;//건설 불가능일때 색
	/// <summary>
	/// Road touched by a tile checker in the latest PossibleBuildCheck, or null when no checker
	/// reported one.
	/// </summary>
	private GameObject otherRoadObject;
	/// <summary>
	/// Neighbour currently reshaped by a Corner, Three or End method; otherRoadType and
	/// otherRoadDirection hold its shape from before.
	/// </summary>
	private GameObject preOtherRoadObject;
	private RoadController.RoadType otherRoadType;
	private RoadController.RoadDirection otherRoadDirection;
	/// <summary>
	/// Type and direction handed to SetRoad on the built road; only the Corner, Three and End
	/// methods assign them.
	/// </summary>
	private RoadController.RoadType currentRoadType;
	private RoadController.RoadDirection currentRoadDirection;
	private Ray ray;
	/// <summary>
	/// Set only by a press that lands on the preview, and cleared on every press and release, so
	/// dragging never starts from a press elsewhere.
	/// </summary>
	private bool moveEnable;
	public GameObject audioClip;
	private Vector3 hitPosi;

	private PlayerManager playerManager;
	
	/// <summary>
	/// IconInit must run before IconConfirmPrefab is hidden, and the tile checkers must be
	/// collected before PossibleBuildCheck uses them.
	/// </summary>
	void Start()
	{
		GameObject obj = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = obj.GetComponent<PlayerManager>();

		IconInit();

		originalColor = imageObject.renderer.material.color;
		originalColor.a = 0.7f;
		imageObject.renderer.material.color = originalColor;

		TileChecker[] tc = transform.GetComponentsInChildren<TileChecker>();
		foreach (TileChecker t in tc) {
			tileCheckers.Add(t);
		}
		IconConfirmPrefab.active = false;
		// Casts through the screen centre so the preview starts on whatever tile is in the middle
		// of the view. Sea tiles count here, though dragging ignores them.
		Vector2 point = new Vector2(Screen.width / 2f, Screen.height / 2f);
		ray = Camera.main.ScreenPointToRay(point);
		RaycastHit[] hits = Physics.RaycastAll(ray);
		// When no tagged tile is hit, the preview stays where it was spawned and the confirm icon
		// stays hidden.
		if (hits.Length > 0) {
			foreach (RaycastHit hit in hits) {
				if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile") {
					hitInfo = hit;
					MovePreview();
					PossibleBuildCheck();
					break;
				}
			}
		}
		
		
		//비용 할당
		cost= gameObject.GetComponent<CostBehaviour>();
		
		// Writing the price onto the prefab's component means every road instantiated from it
		// afterwards carries the same buyCash and buyCoin.
		RoadController roadController = buildRoadPrefab.GetComponent("RoadController") as RoadController;
		roadController.buyCash = cost.cash;
		roadController.buyCoin = cost.coin;
	}
	
	void Update()
	{
		
		// One RaycastAll serves the press, drag and release checks of this frame.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit[] hits = Physics.RaycastAll(ray);

		// A press is handled in the order it appears in the hits array. Finding the preview
		// enables dragging and stops the scan, so icon hits later in the array are skipped for
		// that press.
		if (Input.GetMouseButtonDown (0)){
			moveEnable = false;
			hitPosi= Input.mousePosition;
			foreach (RaycastHit hit in hits) {
				if (hit.transform.tag == "preview") {
					moveEnable = true;
					break;
				}
				// The rotate branch does not break, so later hits in the same array are still
				// checked.
				if(hit.collider.gameObject == IconRotatePrefab){
					ItemRotate();
				}
				if (hit.collider.gameObject == IconConfirmPrefab) {
					// Builds at the centre of the tile stored in hitInfo, not at the pointer,
					// using the preview's rotation.
					Vector3 pos = hitInfo.collider.transform.position;
					GameObject parent= GameObject.FindGameObjectWithTag("RoadParent");
					GameObject newCur= Instantiate(buildRoadPrefab, pos, transform.rotation) as GameObject;
					RoadController ther=newCur.GetComponent<RoadController>();
					ther.rotate=rotate;
					///건설 소리
					Instantiate(audioClip);
					RoadController roadController = newCur.GetComponent<RoadController>();
					roadController.SetRoad(currentRoadType, currentRoadDirection);

					// Clearing both references keeps the neighbour's new shape, so a later cancel
					// or neighbour change will not revert it.
					preOtherRoadObject = null;
					otherRoadObject = null;
					cost.Buy();
					// After building, the preview turns red and the confirm icon hides until the
					// next drag runs PossibleBuildCheck again, so one click cannot place two roads
					// on the same tile.
					impossibleColor=originalColor;
					impossibleColor.r=1f;
					imageObject.renderer.material.color=impossibleColor;
					IconConfirmPrefab.active=false;
					//건설음 없앰
					Destroy (GameObject.FindWithTag("constructionSound"),2);
					break;
				}
				if (hit.collider.gameObject == IconCancelPrefab) {
					// Before destroying the preview, puts the reshaped neighbour back to its saved
					// type and direction.
					if (preOtherRoadObject) {
						RoadController roadController = preOtherRoadObject.GetComponent<RoadController>();
						roadController.SetRoad(otherRoadType, otherRoadDirection);
						preOtherRoadObject = null;
						imageObject.renderer.material.mainTexture = roads[(int)otherRoadType].directionTextures[(int)otherRoadDirection];
					}
					Destroy(gameObject);
					break;
				}
				
			}
		}
		// Every Ground or Beach tile in the hits array moves the preview and re-runs the check, so
		// the last such tile in the array decides the final position.
		if (moveEnable && Input.GetMouseButton(0)) {
			foreach (RaycastHit hit in hits) {
				// Reads the hit stored by the player manager's raycast controller; if it is the
				// rotate icon, dragging stops for this frame.
				if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab){
					break;
				}
				if (hit.collider.tag == "GroundTile"||hit.collider.tag == "BeachTile") {
					hitInfo = hit;
					MovePreview();
					PossibleBuildCheck();
				}
			}
		}
		
		if (Input.GetMouseButtonUp(0)) {
			moveEnable = false;
		}
	}

	// 자원 체크
	private void PossibleBuildCheck() {
		bool isPossible = true;
		bool isNearRoad = false;
		otherRoadObject = null;
		Vector3 targetDirection = Vector3.zero;
		
		//자원 체크
		foreach (TileChecker t in tileCheckers) {
			isPossible &= t.CheckTile();
			isNearRoad |= t.CheckNearRoad();
			if (t.collidedRoadObject) {
				otherRoadObject = t.collidedRoadObject;
			}
		}

		// Starts from the blocked state; the branch below restores the normal colour and the
		// confirm icon only when all checkers pass.
		impossibleColor = originalColor;
		impossibleColor.r = 1f;
		imageObject.renderer.material.color = impossibleColor;
		IconConfirmPrefab.active = false;

		TutorialManager TM = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager QM = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>(); 
		// During tutorial step TQ_010 in the scene named Level, shows a tip in English, Chinese or
		// Korean according to UID_Info.Country, creating the message object if none exists.
		if (TM.TutorialReturn() == "TQ_010" && QM.isQuesting && Application.loadedLevelName == "Level") {;
			if(GameObject.Find("Tutorial_Message(Clone)") == null){
				GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;}

			Tutorial_ToolTipController message_layout = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				message_layout.ChangeText("Drag and place a building next to land where it's constructable");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				message_layout.ChangeText("建筑通过拖拽可以设置在道路旁边。");
			}
			else{
				message_layout.ChangeText("이 곳에는 지을 수 없습니다. 다른 곳으로 이동하여 건설하세요" );
			}
			TM.CircleOff();
		}
		

		// Projects the neighbour onto the preview's height and expresses it in the preview's local
		// space.
		if (otherRoadObject) {
			Vector3 buildPoint = otherRoadObject.transform.position;
			buildPoint.y = transform.position.y;
			targetDirection = transform.InverseTransformPoint(buildPoint);
		}

		if (isPossible) {
			//건설 가능하면 확인 버튼을 켜줌
			IconConfirmPrefab.active = true;
			imageObject.renderer.material.color = originalColor;
			// This tutorial branch also requires the object to be named PreviewRoad(Clone). Its
			// text replaces the one set above, and it attaches a pointer to the confirm icon.
			if (TM.TutorialReturn() == "TQ_010" && QM.isQuesting && Application.loadedLevelName == "Level" && gameObject.name == "PreviewRoad(Clone)") {;
				if(GameObject.Find("Tutorial_Message(Clone)") == null){
					GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;}
				Tutorial_ToolTipController message_layout = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
					message_layout.ChangeText("Press 'Check' to start construction");
				}
				else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
					message_layout.ChangeText("点击‘确认’按钮，可以断续建设路");
				}
				else{
				message_layout.ChangeText("확인 버튼을 눌러 건설 할 수 있습니다." );}

				TM.CircleOff();

				GameObject confirmButton = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject;
				// Looks the confirm icon up by its clone name, so the pointer follows it as a
				// child.
				confirmButton.transform.parent = GameObject.Find("Icon_Confirm(Clone)").gameObject.transform;
				confirmButton.transform.position = confirmButton.transform.parent.gameObject.transform.position;

			}
		}
	}
	
	/// <summary>
	/// Places the confirm, confirm_de and cancel icons at fixed offsets from the preview and
	/// parents them to it. These offsets sit 10 units lower in y than the ones IconInit uses.
	/// </summary>
	private void BuildIcon() {
		
		Vector3 confirmPos = transform.position;
		confirmPos.x += 160;
		confirmPos.y += 150;
		confirmPos.z += 80;
		
		Vector3 confirmDePos = transform.position;
		confirmDePos.x += 159.9f;
		confirmDePos.y += 150;
		confirmDePos.z += 80;

		Vector3 cancelPos = transform.position;
		cancelPos.x += 90;
		cancelPos.y += 155;
		cancelPos.z += 160;
		
		IconConfirmDePrefab.transform.position = confirmDePos;
		IconConfirmDePrefab.transform.parent = transform;
		
		IconCancelPrefab.transform.position = cancelPos;
		IconCancelPrefab.transform.parent = transform;
		
		IconConfirmPrefab.transform.position = confirmPos;
		IconConfirmPrefab.transform.parent = transform;
		
	}
	
	/// <summary>
	/// Turns the neighbouring road into a three-way piece when p lies about 50 units to one of its
	/// two allowed sides. For example, a North neighbour with p.z = -50 becomes Three facing West,
	/// and the new piece becomes End facing South.
	/// </summary>
	private void CornerRoad(Vector3 p) {

		// 이전 값과 다르면
		if (preOtherRoadObject != otherRoadObject) {
			//Revert
			if (preOtherRoadObject) {
				RoadController roadController = preOtherRoadObject.GetComponent<RoadController>();
				roadController.SetRoad(otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				// Also puts the texture for the old neighbour's saved shape on the preview.
				imageObject.renderer.material.mainTexture = roads[(int)otherRoadType].directionTextures[(int)otherRoadDirection];
			}
			
			
			
			RoadController otherRoadController = otherRoadObject.GetComponent<RoadController>();
			// The neighbour is recorded even when p matches neither window, and in that case its
			// shape is left as it was.
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoadController.currentType;
			otherRoadDirection = otherRoadController.currentDirection;
			
			switch (otherRoadController.currentDirection) {
			case RoadController.RoadDirection.North:
				// Both bounds are strict, so p must lie strictly between 49 and 51 units from the
				// centre on that axis. Exactly 49 or 51 matches nothing.
				if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}

				else if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				break;
			case RoadController.RoadDirection.South:
				if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}

				else if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
			case RoadController.RoadDirection.East:
				if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				
				else if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			case RoadController.RoadDirection.West:
				if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				
				else if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Three, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
			}
		}
		
		// Restores the buildable tint whether or not any branch matched.
		imageObject.renderer.material.color = originalColor;
	}
	
	private void StraightRoad(Vector3 p) {
		//형태 관계없음
		
	}
	
	/// <summary>
	/// Same revert-and-record flow as CornerRoad, but each direction allows one side only, and the
	/// match turns the neighbour into Cross. For example, an East neighbour with p.x = -50 becomes
	/// Cross East, and the new piece becomes End West.
	/// </summary>
	private void ThreeRoad(Vector3 p) {

		if (preOtherRoadObject != otherRoadObject) {
			//Revert
			if (preOtherRoadObject) {
				RoadController roadController = preOtherRoadObject.GetComponent<RoadController>();
				roadController.SetRoad(otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				imageObject.renderer.material.mainTexture = roads[(int)otherRoadType].directionTextures[(int)otherRoadDirection];
			}
			
			RoadController otherRoadController = otherRoadObject.GetComponent<RoadController>();
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoadController.currentType;
			otherRoadDirection = otherRoadController.currentDirection;
			
			switch (otherRoadController.currentDirection) {
			case RoadController.RoadDirection.North:
				if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Cross, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			case RoadController.RoadDirection.South:
				if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Cross, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				break;
			case RoadController.RoadDirection.East:
				if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Cross, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
			case RoadController.RoadDirection.West:
				if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Cross, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				break;
			}
		}
		
		imageObject.renderer.material.color = originalColor;
	}
	
	/// <summary>
	/// For a dead-end neighbour, p straight ahead along its direction turns it Straight, and p at
	/// either side turns it Corner. For example, a South neighbour with p.x = 50 becomes Corner
	/// East, and the new piece becomes End East.
	/// </summary>
	private void EndRoad(Vector3 p) {

		if (preOtherRoadObject != otherRoadObject) {
			//Revert
			if (preOtherRoadObject) {
				RoadController roadController = preOtherRoadObject.GetComponent<RoadController>();
				roadController.SetRoad(otherRoadType, otherRoadDirection);
				preOtherRoadObject = null;
				imageObject.renderer.material.mainTexture = roads[(int)otherRoadType].directionTextures[(int)otherRoadDirection];
			}
			
			RoadController otherRoadController = otherRoadObject.GetComponent<RoadController>();
			preOtherRoadObject = otherRoadObject;
			otherRoadType = otherRoadController.currentType;
			otherRoadDirection = otherRoadController.currentDirection;
			
			switch (otherRoadController.currentDirection) {
			case RoadController.RoadDirection.North:
				if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Straight, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				
				else if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				
				else if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
			case RoadController.RoadDirection.South:
				if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Straight, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				
				else if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				
				else if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				break;
			case RoadController.RoadDirection.East:
				if (p.x > 49 && p.x < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Straight, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[2];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.East;
				}
				
				else if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.North);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				
				else if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.South);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			case RoadController.RoadDirection.West:
				if (p.x < -49 && p.x > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Straight, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[3];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.West;
				}
				
				else if (p.z > 49 && p.z < 51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.East);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[0];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.North;
				}
				
				else if (p.z < -49 && p.z > -51) {
					otherRoadController.SetRoad(RoadController.RoadType.Corner, RoadController.RoadDirection.West);
					imageObject.renderer.material.mainTexture = roads[3].directionTextures[1];
					currentRoadType = RoadController.RoadType.End;
					currentRoadDirection = RoadController.RoadDirection.South;
				}
				break;
			}
		}
		
		imageObject.renderer.material.color = originalColor;
	}
	
	/// <summary>
	/// Snaps to the collider's transform, not the hit point, so the preview always sits on a tile
	/// centre.
	/// </summary>
	private void MovePreview() {
		Vector3 pos = hitInfo.collider.transform.position;
		transform.position = pos;
	}
	
	/// <summary>
	/// Guarded by IconCancelPrefab, so the four icons are loaded from Resources and instantiated
	/// only once. Parenting them to the preview makes them move with it and be destroyed with it.
	/// </summary>
	private void IconInit(){
		
		if (!IconCancelPrefab) {
			Vector3 confirmPos = gameObject.transform.position;
			confirmPos.x += 160;
			confirmPos.y += 160;
			confirmPos.z += 80;
			
			Vector3 confirmDePos = gameObject.transform.position;
			confirmDePos.x += 159.9f;
			confirmDePos.y += 160;
			confirmDePos.z += 80;
			
			Vector3 cancelPos = gameObject.transform.position;
			cancelPos.x += 90;
			cancelPos.y += 165;
			cancelPos.z += 160;
			
			Vector3 rotatePos = gameObject.transform.position;
			rotatePos.x += 117;
			rotatePos.y += 190;
			rotatePos.z += 117;

			
			// Confirm, confirm_de and rotate share one Euler rotation, and cancel uses another, so
			// each icon faces the camera.
			IconConfirmPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, confirmPos, Quaternion.Euler(24.67966f, 225,0)) as GameObject;
			IconConfirmDePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, confirmDePos, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
			IconCancelPrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, cancelPos, Quaternion.Euler(333.2328f, 45, 0)) as GameObject;
			IconRotatePrefab = Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, rotatePos, Quaternion.Euler(24.67966f,225,0)) as GameObject;

			IconConfirmPrefab.transform.parent = gameObject.transform;
			IconConfirmDePrefab.transform.parent = gameObject.transform;
			IconCancelPrefab.transform.parent = gameObject.transform;
			IconRotatePrefab.transform.parent = gameObject.transform;
		}
	}
	

	/// <summary>
	/// Mirrors the preview image by negating its x scale and flips rotate between 1 and 2. Any
	/// other rotate value would stay unchanged while the image still flips.
	/// </summary>
	private void ItemRotate() {

		Vector3 scale = imageObject.transform.localScale;
		scale.x *= -1f;
		imageObject.transform.localScale = scale;
		if (rotate == 1) {
			rotate = 2;
		} else if (rotate == 2) {
			rotate = 1;
		}
		
		
	}
	

}
