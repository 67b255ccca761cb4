/*
 * Builds a flat tile map at start. Ground tiles fill a grid at height groundTileDistance.y, then
 * one scaled sea surface is added along with a sea collider for every grid cell outside the ground
 * rectangle. Both grids start at the origin and step by the x and z spacing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tile3DManager : MonoBehaviour {
	
	public Vector2 seaTileCount;
	public Vector2 groundTileCount;
	
	public GameObject seaTilePrefab;
	public GameObject seaTileColliderPrefab;
	public GameObject groundTilePrefab;
	
	public Vector3 seaTileDistance = new Vector3(50f, 0f, 50f);
	public Vector3 groundTileDistance = new Vector3(50f, 70f, 50f);
	
	public GameObject seaTilesParent;
	public GameObject groundTilesParent;
	
	private List<GameObject> seaTiles = new List<GameObject>();
	private List<GameObject> groundTiles = new List<GameObject>();

	// Use this for initialization
	void Start () {
		CreateGroundTile();
		CreateSeaTile();
	}
	
	void CreateSeaTile() {
		GameObject go = Instantiate(seaTilePrefab) as GameObject;
		// The sea surface is scaled by the cell counts and keeps its prefab position; it is not
		// added to seaTiles.
		go.transform.localScale = new Vector3(seaTileCount.x, seaTileCount.y, 1);
		go.transform.parent = seaTilesParent.transform;
		
		// The counts are floats, so a count of 2.5 runs three iterations.
		for(int i=0; i<seaTileCount.x; i++) {
			for(int j=0; j<seaTileCount.y; j++) {
				
				// A cell is skipped only when both of its indices fall inside the ground counts.
				// For example, a 4x4 sea with 2x2 ground gives 16 - 4 = 12 colliders.
				if(j<groundTileCount.y && i<groundTileCount.x) continue;
				Vector3 position = new Vector3(i*seaTileDistance.x, seaTileDistance.y, j*seaTileDistance.z);
				
				GameObject go1 = Instantiate(seaTileColliderPrefab) as GameObject;
				go1.transform.position = position;
				go1.transform.parent = seaTilesParent.transform;
				
				seaTiles.Add(go1);
							
			}
		}
	}
	
	void CreateGroundTile() {
		for(int i=0; i<groundTileCount.x; i++) {
			for(int j=0; j<groundTileCount.y; j++) {
				Vector3 position = new Vector3(i*groundTileDistance.x, groundTileDistance.y, j*groundTileDistance.z);
				
				GameObject go = Instantiate(groundTilePrefab) as GameObject;
				go.transform.position = position;
				go.transform.parent = groundTilesParent.transform;
				
				groundTiles.Add(go);
			}
		}
	}
}
