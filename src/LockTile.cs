/*
 * Controls one locked ground or sea tile: its lock state, the sign or buoy that marks it as
 * buyable, and its purchase. ExpandTiles spawns a preview tile, asks still-locked neighbours to
 * show signs, and reports the purchase to the game server through createTile and AddActionDes. The
 * server's reply then clears a warning child. SetLock drives the linked beach tiles and spreads
 * unlocks to Building-layer objects found by raycasts. playerManager is looked up only in the
 * scene named Level, and createTile depends on it.
 */
using UnityEngine;
using System.Collections;

public class LockTile : MonoBehaviour {
	/// <summary>
	/// Set from playerManager.mapSeq in createTile before that counter is advanced.
	/// </summary>
	public long map_ID;
	private string tName;
	/// <summary>
	/// Price of the expansion; createTile reports coin and cash negated, so a coin of 300 is sent
	/// as my_gold "-300".
	/// </summary>
	public int coin;
	public int cash;
	
	/// <summary>
	/// Neighbouring tiles; after this tile is expanded, each assigned one is asked to show its
	/// sign, so each must carry a LockTile.
	/// </summary>
	public GameObject tileE;
	public GameObject tileW;
	public GameObject tileS;
	public GameObject tileN;
	
	/// <summary>
	/// Tiles whose lock state is set to match this one on every SetLock call.
	/// </summary>
	public LockTile beach01;
	public LockTile beach02;
	public LockTile beach03;
	public LockTile beach04;
	public LockTile beach05;
	public LockTile beach06;
	public LockTile beach07;

	/// <summary>
	/// The sign or buoy spawned as a child of this tile; it is destroyed when the tile unlocks.
	/// </summary>
	private GameObject sign;	
	private PlayerManager playerManager;
	
	public bool isLock = true;
	
	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName=="Level") {
			GameObject Player = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = Player.GetComponent<PlayerManager>();
		}
		
		// Runs before the sign is made, and the sign below is created whenever the name matches,
		// whatever isLock holds.
		SetLock(isLock);
		if(Application.loadedLevelName=="Level") {
			// A ground tile needs both GroundTile and Sign in its name to start with a sign,
			// placed 170 along x and z and 40 up from the tile.
			if(gameObject.name.Contains("GroundTile") && gameObject.name.Contains("Sign")) {
				var pos=gameObject.transform.position;
				pos.x=pos.x+170;
				pos.y=pos.y+40;
				pos.z=pos.z+170;
				
				sign = Instantiate(Resources.Load("Prefab/Tiles/Expandsign") as GameObject, pos, Quaternion.Euler(27.42f,225.0f,0.0f)) as GameObject;
				sign.transform.parent = gameObject.transform;
			}else if(gameObject.name.Contains("SeaCollider0") && gameObject.name.Contains("Sign")) {
				var pos=gameObject.transform.position;
				pos.x=pos.x-30;
				pos.y=pos.y+20;
				pos.z=pos.z-30;
				
				sign = Instantiate(Resources.Load("Prefab/Tiles/Buoy") as GameObject, pos, Quaternion.Euler(27.42f,225.0f,0.0f)) as GameObject;
				sign.transform.parent = gameObject.transform;
			}
		}
	}
	
	/// <summary>
	/// Unlike Start, this needs no Sign in the name and only adds a sign to a still-locked tile
	/// that has none. The two checks are separate ifs, so a name matching both still gets one sign,
	/// because the second check sees sign already set.
	/// </summary>
	public void MakeSign() {
		if(Application.loadedLevelName=="Level") {
			if(gameObject.name.Contains("GroundTile") && sign == null && isLock) {
				var pos=gameObject.transform.position;
				pos.x=pos.x+170;
				pos.y=pos.y+40;
				pos.z=pos.z+170;
				
				sign = Instantiate(Resources.Load("Prefab/Tiles/Expandsign") as GameObject, pos, Quaternion.Euler(27.42f,225.0f,0.0f)) as GameObject;
				sign.transform.parent = gameObject.transform;
				
			}
			
			if(gameObject.name.Contains("SeaCollider0") && sign == null && isLock) {
				var pos=gameObject.transform.position;
				pos.x=pos.x-30;
				pos.y=pos.y+20;
				pos.z=pos.z-30;
				
				sign = Instantiate(Resources.Load("Prefab/Tiles/Buoy") as GameObject, pos, Quaternion.Euler(27.42f,225.0f,0.0f)) as GameObject;
				sign.transform.parent = gameObject.transform;	
			}
		}
	}
	
	/// <summary>
	/// Called after an expansion so that locked neighbours on all four sides become purchasable by
	/// showing a sign.
	/// </summary>
	public void CheckSign() {
		if(tileE) 
			{var lockTile = (LockTile) tileE.GetComponent("LockTile");
			 lockTile.MakeSign(); }
		if(tileW) 
			{var lockTile = (LockTile) tileW.GetComponent("LockTile"); 
			 lockTile.MakeSign();}
		if(tileS) 
			{var lockTile = (LockTile) tileS.GetComponent("LockTile");
			 lockTile.MakeSign(); }
		if(tileN) 
			{var lockTile = (LockTile) tileN.GetComponent("LockTile");
			 lockTile.MakeSign(); }
	}
	
	/// <summary>
	/// Beaches are updated before isLock and the layers change. Unlocking sets this tile to Default
	/// before casting rays, so the cascade no longer treats it as a Building-layer target.
	/// </summary>
	public void SetLock(bool _isLock) {		
		
		if(beach01)	{ beach01.SetLock(_isLock); }
		if(beach02)	{ beach02.SetLock(_isLock); }
		if(beach03)	{ beach03.SetLock(_isLock); }
		if(beach04)	{ beach04.SetLock(_isLock); }
		if(beach05)	{ beach05.SetLock(_isLock); }
		if(beach06)	{ beach06.SetLock(_isLock); }
		if(beach07)	{ beach07.SetLock(_isLock); }
		
		isLock=_isLock;
		
 		if(_isLock) {
			gameObject.layer=LayerMask.NameToLayer("Building");
			for(int i=0; i<transform.GetChildCount(); i++) {
				transform.GetChild(i).gameObject.layer=LayerMask.NameToLayer("Building");
			}
			// Locked tiles get a 0.4 grey tint at full alpha; unlocked ones get 0.5 grey.
			if(gameObject.renderer!=null){
				foreach(Material mat in gameObject.renderer.materials)
				{
					Color col=mat.GetColor("_TintColor");
					col.r=0.4f;
					col.g=0.4f;
					col.b=0.4f;
					col.a=1.0f;
					mat.SetColor("_TintColor", col);
				}
			}
				
		} else {   
			gameObject.layer=LayerMask.NameToLayer("Default");
			UnlockBG(gameObject);
			// Destroying the sign here removes the marker whether the tile was bought or unlocked
			// by a chain.
			Destroy(sign);
			for(int i=0; i<transform.GetChildCount(); i++) {
				UnlockBG(transform.GetChild(i).gameObject);
			}
			if(gameObject.renderer!=null){
				foreach(Material mat in gameObject.renderer.materials)
				{
					mat.SetColor("_TintColor", new Color(0.5f,0.5f,0.5f,1));
				}	
			}			
		}
	}
	
	/// <summary>
	/// Casts a ray from 99 units below obj along obj's up axis, shifted 50 on x and z when this
	/// tile is tagged SeaTile. It sends SetLock(false) to every Building-layer hit, and those tiles
	/// repeat the same step in turn.
	/// </summary>
	void UnlockBG (GameObject obj) {
		obj.layer=LayerMask.NameToLayer("Default");
		var objPosition=obj.transform.position;
		objPosition.y=objPosition.y-99;
		if(gameObject.tag=="SeaTile")
		{
			objPosition.x+=50;
			objPosition.z+=50;			
		}
		var ray=new Ray(objPosition, obj.transform.up);
		var hits=Physics.RaycastAll(ray);
		if(hits.Length>0) {				
			foreach(var hit in hits) {
				if(hit.collider.gameObject.layer==LayerMask.NameToLayer("Building")) {
					hit.collider.gameObject.SendMessage("SetLock", false, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		
		// Tiles with Beach in their name lose their collider once unlocked, so later raycasts no
		// longer hit them.
		if(gameObject.name.Contains("Beach") && gameObject.collider)
			gameObject.collider.enabled = false;
	}
	
	/// <summary>
	/// Acts only when the tile carries a spawned sign child. A ground sign spawns Expand_Ground 200
	/// along x and z; a buoy spawns Expand_Sea at the tile itself. Both paths then wake the
	/// neighbours' signs and report the purchase.
	/// </summary>
	public void ExpandTiles() {
		if(gameObject.transform.FindChild("ExpandSign(Clone)"))
		{
			var pos=gameObject.transform.position;
			pos.x+=200;		
			pos.z+=200;
			
			GameObject prefab = Instantiate(Resources.Load("Prefab/Tile/Expand_Ground") as GameObject, pos, Quaternion.identity) as GameObject;
            PreviewTileController InsPrevGoundCtl = prefab.GetComponent("PreviewTileController") as PreviewTileController;
            InsPrevGoundCtl.UnlockTile(pos.x,pos.y,pos.z);

            // GetComponent on this object returns a LockTile on the same object, normally this
            // component.
            LockTile CurLockGroundCtl = gameObject.GetComponent("LockTile") as LockTile;
			CurLockGroundCtl.CheckSign();
            
			createTile();
			
			#region Tutorial
			
			// During tutorial step TQ_012, a ground expansion completes it. The highlight is
			// turned off and a reward window shows text picked by UID_Info's Country: ENG, CHN, or
			// the default for any other value. Then the UICenter_tr panel button is clicked.
			// QuestManager, UID and UICenter_tr must all exist in the scene.
			TutorialManager qM = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();			
			if(qM.currentTutorialId == "TQ_012")
			{
				qM.CircleOff();
				GameObject newUI = Instantiate( Resources.Load ("Quest/UI/Prefab/Tutorial_reward" ))as GameObject;
				Tutorial_Reward newScript = newUI.GetComponent<Tutorial_Reward>();
				
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
					newScript.Setting(1, "Wow! The town is much bigger now. Thank you so much!", 1750, 35, 5);
				else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN")
					newScript.Setting(1, "哇！现在这个城大多了。非常感谢你。", 1750, 35, 5);
				else
					newScript.Setting(1, "우~와~~! 동네가 넓어졌어! \n역시 시장님이야. 고마워! \n루시는 놀러 갈게 안녕~.", 1750, 35, 5);

				GameObject C = GameObject.Find ("UICenter_tr");
				PanelButtonHidden PBT = C.GetComponent<PanelButtonHidden> ();
				PBT.ClickButton ();
			}
			
			#endregion
		}
		else if(gameObject.transform.FindChild("Buoy(Clone)"))
			{
			var pos=gameObject.transform.position;
			
			GameObject prefab = Instantiate(Resources.Load("Prefab/Tile/Expand_Sea") as GameObject, pos, Quaternion.identity) as GameObject;
            PreviewTileController InsPrevSeaCtl = prefab.GetComponent("PreviewTileController") as PreviewTileController;
            InsPrevSeaCtl.UnlockTile(pos.x,pos.y,pos.z);

            LockTile CurLockSeaCtl = gameObject.GetComponent("LockTile") as LockTile;
            CurLockSeaCtl.CheckSign();

			createTile();
		}
	}
	
	/// <summary>
	/// A name containing Ground is tested first, so it wins over Sea. The ground item is reported
	/// 200 along x and z, where ExpandTiles placed the preview; the sea item is reported at the
	/// tile position.
	/// </summary>
	private void createTile() {
		if(gameObject.name.Contains("Ground")) {            
            tName = "Expand_Ground_01";
            // map_ID takes the counter before AddActionDes increments it: with mapSeq 41, both
            // map_ID and the sent map_id are 41, and mapSeq becomes 42.
            map_ID = playerManager.mapSeq;

            System.Collections.Hashtable action = new System.Collections.Hashtable();
            action["command"] = "create";
            action["item_id"] = tName;
            action["map_x"] = transform.position.x + 200;
            action["map_y"] = transform.position.y;
            action["map_z"] = transform.position.z + 200;
            action["item_rotate"] = "1";
            action["catch_exp"] = "0";
			AddActionDes(action, 0, -coin, -cash, 0, 0);
		}
		else if(gameObject.name.Contains("Sea")) {
            tName = "Expand_Sea_01";
            map_ID = playerManager.mapSeq;

            System.Collections.Hashtable action = new System.Collections.Hashtable();
            action["command"] = "create";
            action["item_id"] = tName;
            action["map_x"] = transform.position.x;
            action["map_y"] = transform.position.y;
            action["map_z"] = transform.position.z;
            action["item_rotate"] = "1";
            action["catch_exp"] = "0";
            AddActionDes(action, 0, -coin, -cash, 0, 0);
		}
	}
	
	void AddActionDes(System.Collections.Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp) {
		// Only create actions consume a map id.
		if (action["command"] == "create") action["map_id"] = playerManager.mapSeq++;
		System.Collections.ArrayList actionDict = new System.Collections.ArrayList();
		actionDict.Add(action);
		System.Collections.Hashtable jsonDict = new System.Collections.Hashtable();
		// All amounts are sent as strings; the level, fish and exp deltas passed by createTile are
		// always 0.
		jsonDict["my_level"] = levelUp.ToString();
		jsonDict["my_gold"] = getCoin.ToString();
		jsonDict["my_cash"] = getCash.ToString();
		jsonDict["my_fish"] = getFish.ToString();
		jsonDict["my_exp"] = getExp.ToString();
		jsonDict["actions"] = actionDict;
		
		// The body is a JSON object with the player deltas and a one-element actions list. It is
		// sent as UTF-8 in a POST to map.php with the current day id.
		string jstring = MiniJSON.jsonEncode(jsonDict);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jstring);
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		System.Collections.Hashtable headers = new System.Collections.Hashtable();
		headers.Add("Content-Type", "application/json");
		headers.Add("Content-Length", bytes.Length);
		WWW www = new WWW(url, bytes, headers);
		// The body is already encoded when the request starts, so removing the action from the
		// list afterwards does not change what is sent.
		StartCoroutine(WaitRoutineOfAddActionDes(www));
		actionDict.Remove(action);
	}
	
	public IEnumerator WaitRoutineOfAddActionDes(WWW www) {
		yield return www;
		
		// Success means no transport error and a body of exactly 1; any other reply leaves the
		// warning child in place and is not retried. The success path expects a
		// Warning_Expand(Clone) child under this tile.
		if (www.error == null) {
			if (www.text == "1") {
				www.Dispose();
                Destroy(gameObject.transform.FindChild("Warning_Expand(Clone)").gameObject);
			} else {
				www.Dispose();
			}
		} else {
			www.Dispose();
		}
	}
}
