/*
 * Keeps the lock state of every child LockTile across sessions in PlayerPrefs, keyed isLock plus
 * the tile's index in child order. On Start it restores unlocks, stopping at the first missing
 * key; when destroyed, it saves every tile's state.
 */
using UnityEngine;

public class TileStrorage : MonoBehaviour {
	private LockTile[] tiles;
	
	// Use this for initialization
	void Start () {	
		tiles = GetComponentsInChildren<LockTile>();
		LoadData();
	}
	
	void LoadData() {
		for(int i=0; i<tiles.Length; i++) {
			if(!PlayerPrefs.HasKey("isLock"+ i)) 
				return; 
			
		    if(!System.Convert.ToBoolean(PlayerPrefs.GetInt("isLock"+ i)))
			{
				tiles[i].SetLock(false); 
			}
		}
	}
	
	void SaveData() {
		for(int i=0; i<tiles.Length; i++) {
			PlayerPrefs.SetInt("isLock"+ i, System.Convert.ToInt32(tiles[i].isLock)); 
		}
	}
	
	void OnDestroy() {
		SaveData();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
