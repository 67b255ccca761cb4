/*
 * Shows a placement preview for a decoration on the tile map and lets one touch confirm or cancel
 * the build. Update works in two phases selected by `i`. On the first frame it casts a ray from
 * the screen centre and snaps onto the first tile or Deco it hits. After that it follows touch
 * drags across ground tiles, and when the touch ends it positions the confirm and cancel icons and
 * checks whether the ray hit one of them. Each snap goes through MovePreview and then
 * PossibleBuildCheck, which set `hitInfo` and `isPossibleBuild`. The confirm branch reads both.
 */
using UnityEngine;
using System.Collections;

public class PreviewDecoController : MonoBehaviour {
	public GameObject buildDecoPrefab;
	public GameObject imageObject;
	public GameObject IconConfirmPrefab;
	public GameObject IconCancelPrefab;
	GameObject IconConfirm;
	GameObject IconCancel;

	ArrayList tileCheckers = new ArrayList();

	RaycastHit hitInfo;
	Color originalColor;

	/// <summary>
	/// Phase flag: 1 means the centre-of-screen snap is still pending, and 2 means the preview
	/// follows touch input; the first Update switches it to 2 for good.
	/// </summary>
	int i=1;
	bool isPossibleBuild =true;
	
	void Start () {
		originalColor = imageObject.renderer.material.color;
		TileChecker [] tileCheckerList = GetComponentsInChildren<TileChecker>();
		foreach(TileChecker tileChecker in tileCheckerList)
			tileCheckers.Add(tileChecker);
		IconConfirm = Instantiate(IconConfirmPrefab) as GameObject;
		IconCancel = Instantiate(IconCancelPrefab) as GameObject;
	}
	void Update () {
		if( i==1){


			Vector2 tmpPosition	=	new Vector2(Screen.width/2f,Screen.height/2f);
			
			Ray ray = Camera.main.ScreenPointToRay(tmpPosition);
			RaycastHit [] hits = Physics.RaycastAll(ray);
			if(hits.Length >0) {
				foreach(RaycastHit hit in hits){
					// Tiles and Deco objects are handled the same way, and the loop stops at the
					// first qualifying hit in the array.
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
			i=2;
		}

		if(i==2){
			
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit [] hits = Physics.RaycastAll(ray);
			if(hits.Length >0) {
				
				foreach(RaycastHit hit in hits){
					
					if(hit.collider.tag=="GroundTile"){
						// The preview only moves while the first touch is in the Moved phase; a
						// stationary touch leaves it where it is.
						if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved){
							
							
							hitInfo = hit;
							MovePreview();
							PossibleBuildCheck();
							break;
						}
						
					}
					
					// This runs for every hit in the array on the frame the touch ends, and it
					// places the icons relative to the preview's current position before it tests
					// what was hit.
					if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended){

						Vector3 iconPos = transform.position;
						iconPos.x += 160;
						iconPos.y += 90;
						iconPos.z += 80;

						Vector3 iconCanPos = transform.position;
						iconCanPos.x += 90;
						iconCanPos.y += 95;
						iconCanPos.z += 160;
						
						IconConfirm.transform.position = iconPos;
						IconConfirm.transform.parent = transform;
						
						IconCancel.transform.position = iconCanPos;
						IconCancel.transform.parent = transform;
						
						
						
						// Hitting the confirm icon is not enough on its own: the last
						// PossibleBuildCheck must have passed. The build uses the position of the
						// last snapped tile.
						if(hit.collider.tag=="Icon_Confirm" && isPossibleBuild){
							
							
							Vector3 buildPosi = hitInfo.collider.transform.position;
							Instantiate(buildDecoPrefab, buildPosi, transform.rotation);
							Destroy(gameObject);
							break;
						}
						
						else if(hit.collider.tag=="Icon_Cancel"){
							
							Destroy(gameObject);
							break;
						}
					}
				}
			}
		}
	}
	
	void PossibleBuildCheck() // === 建設可能かどうかをチェックする == //
	{
		bool  tmpIsPossibleBuild = true;
		bool  tmpIsNearRoad = false;
		foreach( TileChecker tileChecker in tileCheckers)
		{
			// Every checker must accept its tile (AND), and at least one must report a nearby road
			// (OR). With no checkers, `tmpIsNearRoad` stays false, so the preview is never
			// buildable.
			tmpIsPossibleBuild &= tileChecker.CheckTile();
			tmpIsNearRoad |= tileChecker.CheckNearRoad();
		}
		isPossibleBuild = tmpIsPossibleBuild && tmpIsNearRoad;
		if( tmpIsPossibleBuild &&  tmpIsNearRoad)
		{
			imageObject.renderer.material.color = originalColor;
		}
		else
		{
			Color tmpStaticColor = originalColor;
			// The invalid tint is the original colour with the red channel forced to 1.
			tmpStaticColor.r=1;
			imageObject.renderer.material.color = tmpStaticColor;

		}
	}
	
	void MovePreview() // === プレビュー用オブジェクトを移動する == //
	{
		Vector3 PosiTmp = hitInfo.collider.transform.position;
		transform.position = PosiTmp;
	}
	
}
