/*
 * Drives a translucent 3D placement preview for a decoration. Start looks up the PlayerManager and
 * creates the confirm, disabled-confirm, cancel and rotate icons as children. It collects sea or
 * land tile checkers depending on whether the object's name contains "sea", snaps to the tile at
 * the screen centre, and copies the CostBehaviour prices into the built prefab's DecoController.
 * Update handles a single touch. A touch that begins on the preview enables dragging, and one that
 * begins on an icon rotates, builds or cancels. Drags and short taps re-snap the preview to tiles.
 * Each snap reruns PossibleBuildCheck, which shows the confirm icon only while placement is valid.
 * The methods share `hitInfo` (the last snapped tile), `moveEnable` and `rotate`.
 */
using UnityEngine;
using System.Collections;

public class PreviewDecoController3D : MonoBehaviour {
	public GameObject buildDecoPrefab;
	public GameObject imageObject;
	/// <summary>
	/// Despite the "Prefab" names, these fields hold the icon instances that IconInit creates.
	/// Update compares raycast hits against these exact objects.
	/// </summary>
	GameObject IconConfirmPrefab;
	GameObject IconCancelPrefab;
	GameObject IconConfirmDePrefab;
	GameObject IconRotatePrefab;
	CostBehaviour cost;
	
	ArrayList tileCheckers = new ArrayList();
	RaycastHit hitInfo;
	Color originalColor;
	bool isPossibleBuild;
	bool isNearRoad;
	Ray ray;
	bool moveEnable;
	/// <summary>
	/// The cached object name; a "sea" substring selects TileCheckerSea checkers and the sea
	/// position offsets.
	/// </summary>
	string transName;

	/// <summary>
	/// The screen position where the touch began; it is compared with the end position to tell a
	/// tap from a drag.
	/// </summary>
	Vector3 hitPosi;

	/// <summary>
	/// A facing state that ItemRotate toggles between 1 and 2; it is copied to the DecoController
	/// of the built object.
	/// </summary>
	int rotate = 1;

	PlayerManager playerManager;

	void Start () {
		GameObject obj = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = obj.GetComponent(typeof(PlayerManager)) as PlayerManager;

		IconInit ();
		transName = transform.name;
		originalColor = imageObject.renderer.material.color;
		// The 0.7 alpha is stored in `originalColor`, so both the normal colour and the red
		// invalid tint stay translucent.
		originalColor.a = 0.7f;
		imageObject.renderer.material.color = originalColor;

		// PossibleBuildCheck casts the `tileCheckers` elements back using the same name test, so
		// the two tests must stay in agreement.
		if (transName.Contains("sea")) {
			TileCheckerSea [] tileCheckerList = GetComponentsInChildren<TileCheckerSea>();
			foreach(TileCheckerSea tileChecker in tileCheckerList)
				tileCheckers.Add(tileChecker);
		} else {
			TileChecker [] tileCheckerList = GetComponentsInChildren<TileChecker>();
			foreach(TileChecker tileChecker in tileCheckerList)
				tileCheckers.Add(tileChecker);
		}		
		//プレビューオブジェクト移動、可否判定
		Vector2 tmpPosition	=	new Vector2(Screen.width/2f,Screen.height/2f);
		ray = Camera.main.ScreenPointToRay(tmpPosition);
		RaycastHit [] hits = Physics.RaycastAll(ray);
		if(hits.Length >0) {
			foreach(RaycastHit hit in hits){
				if(hit.collider.tag=="GroundTile"||hit.collider.tag=="SeaTile"||hit.collider.tag=="BeachTile")
				{
					hitInfo = hit;
					MovePreview();
					PossibleBuildCheck();
					break;
				}
				else if(hit.collider.tag=="Deco"){
					hitInfo = hit;
					MovePreview();
					PossibleBuildCheck();
					break;
				}
			}
		}

		cost = GetComponent("CostBehaviour") as CostBehaviour;

		// Writes the prices into the prefab itself before any build happens, so objects
		// instantiated from it carry these buyCash and buyCoin values.
		DecoController dc = buildDecoPrefab.GetComponent("DecoController") as DecoController;
		dc.buyCash = cost.cash;
		dc.buyCoin = cost.coin;
	}

	void Update () {
		//プレビューオブジェクト移動、可否判定
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit [] hits = Physics.RaycastAll(ray);
		
		// Only single-finger input is handled; with two or more touches, nothing in Update acts.
		if(Input.touchCount == 1){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				// Dragging is reset at the start of each touch and is enabled only if this touch
				// starts on the preview.
				moveEnable=false;
				hitPosi = Input.GetTouch(0).position;
				foreach(RaycastHit hit in hits){
					if(hit.transform.tag=="preview"

					){
						
						moveEnable=true;
						break;
					}
					else if(hit.collider.gameObject == IconRotatePrefab){
						ItemRotate();
					}
					else if(hit.collider.gameObject == IconConfirmPrefab){
						
						
						// The build goes to the last snapped tile. Sea items add 88 on x and z
						// here, while MovePreview offsets the preview itself by 100.
						Vector3 buildPosi = hitInfo.collider.transform.position;
						if(transName.Contains("sea")){
							buildPosi.x += 88;
							buildPosi.z += 88;
						}
						GameObject buildDeco = Instantiate(buildDecoPrefab, buildPosi, transform.rotation) as GameObject;
						DecoController buildDecoController = buildDeco.GetComponent<DecoController>();
						buildDecoController.rotate = rotate;
						cost = GetComponent("CostBehaviour") as CostBehaviour;
						cost.Buy();
						Destroy(gameObject);
						// The object tagged constructionSound is destroyed 5 seconds later.
						Destroy(GameObject.FindWithTag("constructionSound"),5);
						break;
					}
					
					else if(hit.collider.gameObject == IconCancelPrefab){
						
						Destroy(gameObject);
						break;

					}
				}
				
			}

			if(moveEnable){

				if(Input.GetTouch(0).phase == TouchPhase.Moved){

					foreach(RaycastHit hit in hits) {
						// This tests the hit held by `playerManager.raycastController`, not the
						// loop's own hit. There is no break after a tile match, so the preview
						// ends on the last qualifying tile in the array.
						if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab){
							break;
						}
						if(hit.collider.tag=="GroundTile"||hit.collider.tag=="SeaTile"||hit.collider.tag=="BeachTile")
						{
							hitInfo = hit;
							MovePreview();
							PossibleBuildCheck();
						}
					}
				}
			}
			
			
			
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended){

				moveEnable=false;

				// The distance is in screen pixels; under 20 counts as a tap and snaps the preview
				// to the tapped tile even when no drag was enabled.
				float tmpPosiRange = Vector3.Distance(hitPosi,Input.GetTouch(0).position);

				
				foreach(RaycastHit hit in hits) {
					if(playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab){
						break;
					}
					if(hit.collider.tag=="GroundTile"	||
					   hit.collider.tag=="SeaTile"	||
					   hit.collider.tag=="BeachTile"
					   ){ 
						if(tmpPosiRange < 20){
							hitInfo = hit;
							MovePreview();
							PossibleBuildCheck();
						 	break;
						}
					}
				}
			}
		}
	}
	
	void PossibleBuildCheck() // === 建設可能かどうかをチェックする == //
	{
		// Sea placement requires every TileCheckerSea to accept its tile, with no road check. An
		// empty checker list leaves the result true.
		if (transName.Contains("sea")) {
			isPossibleBuild = true;
			foreach (TileCheckerSea tileChecker in tileCheckers) {
					isPossibleBuild &= tileChecker.CheckTile ();
			}
			// Unity raycasts skip the colliders of inactive objects, so while placement is invalid
			// the confirm icon cannot be tapped.
			IconConfirmPrefab.active=false;
			if (isPossibleBuild) {
				imageObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active=true;
			} else {
				Color tmpStaticColor = originalColor;
				tmpStaticColor.r = 1;
				imageObject.renderer.material.color = tmpStaticColor;
				IconConfirmPrefab.active=false;
			}
		} else {
			isPossibleBuild = true;
			foreach( TileChecker tileChecker in tileCheckers)
			{
				isPossibleBuild &= tileChecker.CheckTile();

			}
			
			IconConfirmPrefab.active=false;
			if( isPossibleBuild )
			{
				imageObject.renderer.material.color = originalColor;
				IconConfirmPrefab.active=true;
			}
			else
			{
				Color tmpStaticColor = originalColor;
				tmpStaticColor.r=1;
				imageObject.renderer.material.color = tmpStaticColor;
				IconConfirmPrefab.active=false;
			}
		}
	}
	
	void MovePreview() // === プレビュー用オブジェクトを移動する == //
	{
		Vector3 PosiTmp = hitInfo.collider.transform.position;
		if(transName.Contains("sea")){
			// The preview sits 100 units off the tile centre on x and z for sea items.
			PosiTmp.x += 100;
			PosiTmp.z += 100;
		}
		transform.position = PosiTmp;
	}

	void IconInit(){
		// The icon fields start as null, so Start creates one set of icons per preview.
		if (IconCancelPrefab==null) {
						// Names matching this list use a taller layout: each icon is placed 34 to
						// 40 units higher than in the else branch.
						if (gameObject.name.Contains ("sea")
						||	gameObject.name.Contains("Deco_24")
					    ||	gameObject.name.Contains("Deco_29")
						||	gameObject.name.Contains("Deco_38")
						||	gameObject.name.Contains("Deco_39")
						||	gameObject.name.Contains("cash_10")
						||	gameObject.name.Contains("cash_13")
						||	gameObject.name.Contains("cash_14")
						||	gameObject.name.Contains("cash_15")
						||	gameObject.name.Contains("cash_16")
						||	gameObject.name.Contains("cash_17")
						||	gameObject.name.Contains("cash_18")
					    ||  gameObject.name.ToString()=="PreviewDeco_cash_tg12"
					    ||  gameObject.name.Contains("xmas12_Tree01")
					    ) {

							Vector3 tmpPosition = gameObject.transform.position;
							tmpPosition.x += 160;
							tmpPosition.y += 200;
							tmpPosition.z += 80;

							Vector3 tmpPosition2 = gameObject.transform.position;
							// The disabled-confirm icon sits 0.1 units away from the confirm icon
							// on x, at the same height.
							tmpPosition2.x += 159.9f;
							tmpPosition2.y += 200;
							tmpPosition2.z += 80;

							Vector3 tmpPosition3 = gameObject.transform.position;
							tmpPosition3.x += 90;
							tmpPosition3.y += 205;
							tmpPosition3.z += 160;

							Vector3 tmpPosition4 = gameObject.transform.position;
							tmpPosition4.x += 117;
							tmpPosition4.y += 224;
							tmpPosition4.z += 117;
							
							IconConfirmPrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Confirm"),tmpPosition, Quaternion.Euler(24.67966f,225,0)) as GameObject; 	
							IconConfirmDePrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Confirm_de"),tmpPosition2, Quaternion.Euler(24.67966f,225,0)) as GameObject; 	
							IconCancelPrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Cancel"),tmpPosition3, Quaternion.Euler(333.2328f,45,0)) as GameObject; 
							IconRotatePrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Rotate"),tmpPosition4, Quaternion.Euler(24.67966f,225,0)) as GameObject; 

							IconConfirmPrefab.transform.parent = gameObject.transform;
							IconConfirmDePrefab.transform.parent = gameObject.transform;
							IconCancelPrefab.transform.parent = gameObject.transform;
							IconRotatePrefab.transform.parent = gameObject.transform;
					} else {
				
							Vector3 tmpPosition = gameObject.transform.position;
							tmpPosition.x += 160;
							tmpPosition.y += 160;
							tmpPosition.z += 80;
					
							Vector3 tmpPosition2 = gameObject.transform.position;
							tmpPosition2.x += 159.9f;
							tmpPosition2.y += 160;
							tmpPosition2.z += 80;
					
							Vector3 tmpPosition3 = gameObject.transform.position;
							tmpPosition3.x += 90;
							tmpPosition3.y += 165;
							tmpPosition3.z += 160;
					
							Vector3 tmpPosition4 = gameObject.transform.position;
							tmpPosition4.x += 117;
							tmpPosition4.y += 190;
							tmpPosition4.z += 117;

							IconConfirmPrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Confirm"),tmpPosition, Quaternion.Euler(24.67966f,225,0)) as GameObject; 	
							IconConfirmDePrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Confirm_de"),tmpPosition2, Quaternion.Euler(24.67966f,225,0)) as GameObject; 	
							IconCancelPrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Cancel"),tmpPosition3, Quaternion.Euler(333.2328f,45,0)) as GameObject; 
							IconRotatePrefab = Instantiate(Resources.Load<GameObject>("Prefab/Item/Icon_Rotate"),tmpPosition4, Quaternion.Euler(24.67966f,225,0)) as GameObject; 

							IconConfirmPrefab.transform.parent = gameObject.transform;
							IconConfirmDePrefab.transform.parent = gameObject.transform;
							IconCancelPrefab.transform.parent = gameObject.transform;
							IconRotatePrefab.transform.parent = gameObject.transform;
					}
		}

	}

	void ItemRotate(){

		Vector3 tmpScale = imageObject.transform.localScale;
		// Negating the x scale mirrors the image horizontally; a second call restores it.
		tmpScale.x *= -1;
		imageObject.transform.localScale = tmpScale;

		// Only 1 and 2 are ever assigned here, so the value alternates between them.
		if(rotate == 1){
			rotate = 2;
		}else if(rotate == 2){
			rotate = 1;
		}
	}
	
	
}
