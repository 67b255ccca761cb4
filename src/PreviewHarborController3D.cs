/*
 * Moves a 3D harbor preview in two fixed orientations onto the ground tile under the screen point.
 * Each orientation has its own child probes, and the preview turns red when any probe rejects the
 * spot. A left click spawns the prefab that matches the active orientation, and a right click
 * cancels. Switching orientation swaps the active child, rebuilds the probe list and re-fetches
 * the renderer, so the check, tint and spawn always use the current orientation.
 */
using UnityEngine;
using System.Collections;

public class PreviewHarborController3D : MonoBehaviour {

	/// <summary>
	/// The two orientation children; exactly one is active at a time.
	/// </summary>
	public GameObject rotateXObject;
	public GameObject rotateZObject;
	
	/// <summary>
	/// Spawned when the X or Z orientation, respectively, is active at click time.
	/// </summary>
	public GameObject buildHarborPrefabX;
	public GameObject buildHarborPrefabZ;
	
	private RaycastHit hitInfo;
	
	private Color originalColor;
	
	/// <summary>
	/// The active orientation child. It decides which probes run and which prefab is built.
	/// </summary>
	private GameObject currentObject;
	private MeshRenderer currentRenderer;
	
	/// <summary>
	/// Holds only the probes of currentObject and is refilled on every orientation switch.
	/// </summary>
	private ArrayList tileCheckers = new ArrayList();
	
	
	/// <summary>
	/// 1 for the first frame, which aims at the screen centre; 2 from then on, which follows the
	/// pointer.
	/// </summary>
	int i = 1;
	
	// Use this for initialization
	void Start () {

		currentObject = rotateXObject;
		rotateZObject.active = false;
		
		SetTileChecker();
		
		currentRenderer = currentObject.GetComponentInChildren<MeshRenderer>();
		// Taken from the X orientation only. The Z orientation's material is also tinted relative
		// to this color.
		originalColor = currentRenderer.material.color;
	}
	
	/// <summary>
	/// Clears the list and adds every child of the current orientation that has a
	/// HarborTileChecker, skipping children without one.
	/// </summary>
	void SetTileChecker() {
		  tileCheckers.Clear();
		
		  for(int i=0;i < currentObject.transform.childCount;i++) {
			HarborTileChecker htc = currentObject.transform.GetChild(i).GetComponent<HarborTileChecker>();
		
			if(htc) {
				tileCheckers.Add( currentObject.transform.GetChild(i).GetComponent<HarborTileChecker>() );
			}
		}	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// On the first frame the preview lands on the tile at the centre of the screen, so it
		// appears before the pointer moves.
		if(i==1) {
			Vector2 v = new Vector2(Screen.width / 2.0f, Screen.height / 2.0f);
			Ray r = Camera.main.ScreenPointToRay(v);
			
			RaycastHit[] hitList = Physics.RaycastAll(r);
			if(hitList.Length > 0) {
				
				foreach(RaycastHit hit in hitList) {
					
					// RaycastAll returns hits in no guaranteed order, so the first GroundTile
					// found may not be the nearest one.
					if(hit.collider.tag == "GroundTile") {
						
						hitInfo = hit;
						MovePreview();
						
						PossibleBuildCheck();
						RotateCheck();		
						
						break;
					}
					
				}
			}
				
			
			if(Input.GetMouseButtonDown(1)) {
				Destroy(gameObject);
				return;
			}		
			// Set unconditionally, so the centre placement happens on one frame only, even when
			// nothing was hit.
			i=2;	
					

		}
		
		if(i==2){
			Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit[] hitList = Physics.RaycastAll(r);
			if(hitList.Length > 0) {
				
				foreach(RaycastHit hit in hitList) {
					
					if(hit.collider.tag == "GroundTile") {
						hitInfo = hit;
						
						MovePreview();
						PossibleBuildCheck();
						RotateCheck();		
						
						break;
					}
					
				}
			}
				
			if(Input.GetMouseButtonDown(1)) {
				Destroy(gameObject);
				return;
			}		
		}	
	}
	
	void PossibleBuildCheck() {

		bool isCreated = true;

		foreach(HarborTileChecker checker in tileCheckers) {

			isCreated &= checker.CheckTile();
		}

		if(isCreated) {
			currentRenderer.material.color = originalColor;
		}
		else {
			Color c = originalColor;
			c.r = 1.0f;
			currentRenderer.material.color = c;
		}
		
		if(Input.GetMouseButtonDown(0)) {

			if(isCreated) {

			
				// The building is placed exactly at the tile's position, with no depth offset,
				// unlike the 2D preview.
				Vector3 createPosition = hitInfo.collider.transform.position;
				
				GameObject go;
			
				// Chooses the prefab by the orientation that is active at the moment of the click.
				if(currentObject == rotateXObject) {
					go = Instantiate(buildHarborPrefabX) as GameObject;
				}
				else {
					go = Instantiate(buildHarborPrefabZ) as GameObject;
				}

				go.transform.position = createPosition;
				Destroy(gameObject);
			}
		}
	}
	
	void RotateCheck() {
		
		bool isRotateAble = true;

		foreach(HarborTileChecker checker in tileCheckers) {
			isRotateAble &= checker.RotateCheck();
		}
		
		
		// When every probe allows rotation, the active child flips to the other orientation and
		// the probes and renderer are rebuilt for it. This happens again on each frame in which
		// the check passes.
		if(isRotateAble) {
			if(currentObject == rotateXObject) {
				rotateXObject.active = false;
				rotateZObject.active = true;
				
				currentObject = rotateZObject;
				SetTileChecker();
				
				currentRenderer = currentObject.GetComponentInChildren<MeshRenderer>();
			}
			else {
				rotateXObject.active = true;
				rotateZObject.active = false;
				
				currentObject = rotateXObject;
				SetTileChecker();
				
				currentRenderer = currentObject.GetComponentInChildren<MeshRenderer>();
			}
		}
		
	}
	
	void MovePreview() {
		Vector3 v = hitInfo.collider.transform.position;
		// Snaps the preview onto the tile's own position, not the exact hit point.
		transform.position = v;
	}
}
