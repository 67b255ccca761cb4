/*
 * Lets a preview tile snap onto ground or sea tiles, unlock its neighbours and record a new map
 * item on the server. UnlockTile casts rays down from each rayChecker point and tells the tiles it
 * hits to clear their lock and sign. For sea expansions it also spawns a sea tile, then bumps the
 * player's expansion counters and destroys itself. createTile builds a "create" action from the
 * cleaned object name and position and hands it to AddAction. AddAction takes the next map
 * sequence number, wraps the action with the coin and cash change into JSON and posts it. The
 * coroutine then destroys the tile when the server replies "1".
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;



public class PreviewTileController : MonoBehaviour {
	public long map_ID;
	public GameObject imageObject;						//image object of this tile
	public GameObject[] rayChecker;						//raycast for check other tile
	public TileBoundChecker[] boundChecker;				//for find right position tile
	public string colliderTag;							//this tag for what kind of tile
	public GameObject seaUnlockTile;					//sea tile 
	public GameObject IconConfirmPrefab;				//unlock button
	public GameObject IconCancelPrefab;					//cancel button
	public GameObject IconConfirmDePrefab;				//unlock-not-enable button
	
	private RaycastHit hitInfo;							//touch check raycast
	private Color originalColor;						//original image color
	private Ray ray;                                    // Ray that we cast
	private CostBehaviour cost;							//tile cost script
	private GameObject tile;							//sea tile instantiate
	private bool moveEnable = false;					//check for touch tile
	private PlayerManager playerManager;				
	public GameObject expandSound;

	public bool isComplete = false;
	private Vector3 hitPosi;
	private int i = 1;
	
	
	// Use this for initialization
	
	void Start () {
		GameObject managerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = managerObject.GetComponent<PlayerManager>();
		originalColor = imageObject.renderer.material.color;
		if(IconConfirmPrefab)
			IconConfirmPrefab.active = false;
		cost = GetComponent<CostBehaviour>();
	}

	//	Unlock game tile who had been ocuppied by sea tile
	public void UnlockTile(float x, float y, float z){

		// UnlockTile can run before Start has set playerManager, so the manager is looked up here
		// as well.
		if(!playerManager){
			GameObject managerObject = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = managerObject.GetComponent<PlayerManager>();
		}
		float posX = x; float posY =y; float posZ = z;
		
		// send message to tile what this tiles sign had been destroyed
		foreach (GameObject check in rayChecker) {
			ray = new Ray(check.transform.position, -check.transform.up);
			// RaycastAll returns every collider below the checker, so overlapping ground and sea
			// tiles are all unlocked, not only the nearest one.
			RaycastHit[] hits = Physics.RaycastAll(ray);
			
			if (hits.Length > 0){
				foreach(RaycastHit hit in hits){
					if (hit.collider.tag == "GroundTile"){
						// For ground tiles the messages go to the collider's parent transform,
						// matching how MovePreview uses the parent's position for ground hits.
						hit.transform.parent.SendMessage("SetLock", false);
						hit.transform.parent.SendMessage("CheckSign", false);
					}
					else if(hit.collider.tag == "SeaTile"){
						hit.transform.SendMessage("SetLock", false);
						// Only sea tiles whose name contains "0" have their sign cleared; the
						// others are just unlocked.
						if(hit.collider.name.Contains("0"))
							hit.transform.SendMessage("CheckSign", false);
					}
				}
			}
		}
		// with new sea tile must be unlock
		if(colliderTag == "SeaTile"){
			Vector3 unlockPosi = new Vector3(posX, posY, posZ);
			// The sea tile is offset by -200 on x and z, so (500, 0, 500) gives (300, 0, 300); it
			// is then rotated 270 degrees on x and scaled three times.
			unlockPosi.x -= 200f;
			unlockPosi.z -= 200f;
			tile = Instantiate(seaUnlockTile, unlockPosi, Quaternion.Euler(270, 0, 0)) as GameObject;
			tile.transform.localScale = new Vector3(3, 3, 3);
			
			if(playerManager)
				playerManager.expandSea++;
		}
		
		if(gameObject.name.Contains("Ground"))
			if(playerManager)
				playerManager.expandGround++;

		//once tile finish such procedure, destroy manager tile and original tile
		if(isComplete)
			Destroy(gameObject);
		else
			Destroy(gameObject);
	}
	
	
	//moving manager tile
	private void MovePreview(){

		Vector3 temp = transform.position;
		// MovePreview reads hitInfo, so a raycast must fill it first; a hit with neither tag
		// leaves the tile where it is.
		if(hitInfo.collider.tag == "GroundTile"){
			temp = hitInfo.transform.parent.position;
		}else if(hitInfo.collider.tag == "SeaTile"){
			temp = hitInfo.transform.position;
		}
		transform.position = temp;
	}
	
	
	//	Adding item to the map
	//action: add map item
	//command: create
	//item_id: item ID for create
	//map_x, map_y, map_z: putting coordinate for item
	//item_rotate: rotation
	//catch_exp: must be 0

	private void createTile(){
		string tName = transform.name;
		// For example "Sea_cash(Clone)" becomes "Sea_cash", then "Sea", and is sent as item_id
		// "Sea_01".
		tName = tName.Replace("(Clone)", string.Empty);
		tName = tName.Replace("_cash", string.Empty);
		map_ID = playerManager.mapSeq;
		
		Hashtable action = new Hashtable();
		action["command"] = "create";
		action["item_id"] = tName + "_01";
		action["map_x"] = transform.position.x;
		action["map_y"] = transform.position.y;
		action["map_z"] = transform.position.z;
		action["item_rotate"] = 1;
		action["catch_exp"] = 0;
		// Costs are sent negated, so a tile costing 100 coins sends my_gold "-100".
		AddAction(action, 0, -cost.coin, -cost.cash, 0, 0);
	}
	
	//Add_action with action key and data value
	private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp){
		
		if(action["command"] == "create"){
			// The post-increment sends the current mapSeq as map_id and advances the counter, so
			// map_ID set in createTile matches the sent id.
			action["map_id"] = playerManager.mapSeq++;
		}
		
		ArrayList actions = new ArrayList();
		
		actions.Add(action);
		
		
		Hashtable newData = new Hashtable();
		newData["my_level"] = levelUp.ToString();
		newData["my_gold"] = getCoin.ToString();
		newData["my_cash"] = getCash.ToString();
		newData["my_fish"] = getFish.ToString();
		newData["my_exp"] = getExp.ToString();
		newData["actions"] = actions;
		//adding action to the server
		string jsonString = MiniJSON.jsonEncode(newData);
		
		byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
		string test = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		Hashtable headerPairs = new Hashtable();
		
		headerPairs.Add("Content-Type", "application/json");
		// Content-Length is the UTF-8 byte count of the JSON, which can differ from its character
		// count.
		headerPairs.Add("Content-Length", dataBytes.Length);
		
		WWW www = new WWW(test, dataBytes, headerPairs);

		// The request finishes asynchronously, so AddAction returns before the server answers.
		StartCoroutine(WaitRoutineOfAddAction(www));
		actions.Remove(action);
	}

	public IEnumerator WaitRoutineOfAddAction(WWW www)
	{
		yield return www;
		
		if (www.error == null) {
			
			// A reply other than "1", or a network error, leaves the tile in place.
			if(www.text != "1"){
				www.Dispose ();
			}else {
				www.Dispose ();

				Destroy(this.gameObject);
			}
		} else {
			www.Dispose ();
		}
	}
}
