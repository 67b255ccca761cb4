/*
 * Lays out two diagonal tile grids at start, sea first and then ground, each under its own parent.
 * Each cell (i, j) sits at x = (i - j)·dx and y = -(i + j)·dy plus a lift, so rows step
 * diagonally. Ground tiles also get a z that falls by 1 per row and per tile. SelectTile greys
 * every tile and marks the chosen one with lower alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class TileManager : MonoBehaviour {
	
	public Vector2 seaTileCount;
	public Vector2 groundTileCount;
	
	public GameObject seaTilePrefab;
	public GameObject groundTilePrefab;
	
	public Vector3 seaTileDistance = new Vector3(50f, 25f, 0f);
	public Vector3 groundTileDistance = new Vector3(50f, 25f, -1f);
	
	public GameObject seaTilesParent;
	public GameObject groundTilesParent;
	
	private List<GameObject> seaTiles = new List<GameObject>();
	private List<GameObject> groundTiles = new List<GameObject>();
	
	private const float zOrderDecreaseValue = 1f;

	// Use this for initialization
	void Start () {
		// Sea tiles are lifted 4.5 units on y and all share z = seaTileDistance.z.
		CreateTile(seaTilePrefab, seaTilesParent, 4.5f, seaTileCount, seaTileDistance, ref seaTiles, false);
		CreateTile(groundTilePrefab, groundTilesParent, 0f, groundTileCount, groundTileDistance, ref groundTiles, true);
	}
	
	void CreateTile(GameObject _tilePrefab, GameObject _parent, float _yIncrease, Vector2 _count, Vector3 _distance, ref List<GameObject> _tiles, bool isZOrder) {
		float zOrder = 0;
		for(int i=0; (float)i<_count.x; i++) {
			
			float increaseX = -i * _distance.x;
			float increaseY = -i * _distance.y;
			
			// With isZOrder set, zOrder drops once per row and once per tile. With 3 tiles per
			// row, row 0 gets -2, -3, -4 and row 1 gets -6, -7, -8.
			if(isZOrder) zOrder -= zOrderDecreaseValue;
			
			for(int j=0; (float)j<_count.y; j++) {
				if(isZOrder) zOrder -= zOrderDecreaseValue;
				// Example with dx = 50 and dy = 25: cell i = 1, j = 2 lands at x = -50 and y = -75
				// plus the lift.
				Vector3 position = new Vector3(-j*_distance.x-increaseX, -j*_distance.y + increaseY + _yIncrease, _distance.z + zOrder);
				
				GameObject tile = Instantiate(_tilePrefab, position, Quaternion.identity) as GameObject;
				tile.transform.parent = _parent.transform;
				
				_tiles.Add(tile);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SelectTile(GameObject _tile) {		
		
		// All sea and ground tiles get mid-grey at full opacity, then the chosen tile gets the
		// same grey at alpha 0.7. Using renderer.material changes each renderer's own material
		// instance.
		Color color = new Color(0.5f, 0.5f, 0.5f, 1f);
		foreach(GameObject g in groundTiles) {
			g.renderer.material.color = color;
		}
		foreach(GameObject g in seaTiles) {
			g.renderer.material.color = color;
		}
		
		color.a = 0.7f;		
		_tile.renderer.material.color = color;
	}
}
