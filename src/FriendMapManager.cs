/*
 * Builds the view of a friend's map. Start creates the loading panel, copies the server url,
 * friend id, day id and nickname from the UID object, spawns three tile sets and requests
 * friend_map.php. WaitRoutine passes the JSON text to StartFn3. StartFn3 sets the help counter,
 * places one prefab per map_info entry per frame while raising the loading percent from 20, then
 * removes the panel and starts a repeating garbage collection. HelpCountM lowers the counter and
 * hides the situation icons when it runs out.
 */
using UnityEngine;
using System.Collections;

public class FriendMapManager : MonoBehaviour {

	public string fid;
	public string uid;
	public string dayId;
	public long system_Id;
	/// <summary>
	/// Running maximum of the parsed system_id values. Because it starts at 1, system_Id is never
	/// below 1 once any entry has a non-empty system_id.
	/// </summary>
	private long tempA = 1;
	private UID_Info uidManager;
	public string fNickName;
	public GameObject nickname;
	private QuestManager qm;
	public int helpCount;
	public SpriteText helpCountText;
	
	public string dioUrl;
	private string json;
	private Hashtable data;
	private Hashtable timenow;
	
	public GameObject loadingIcon;
	public GameObject panelBG;
	private GameObject loading;
	private GameObject panel;
	
	public GameObject PanelLoadingPrefab;
	private GameObject panelLoading;
	
	public RaycastController raycastController;
	
	void Start () {
		// The panel is created before the request so that WaitRoutine and StartFn3 can update or
		// destroy it.
		panelLoading = Instantiate(PanelLoadingPrefab) as GameObject;
		panelLoading.layer = LayerMask.NameToLayer("FriendGUI");
		
		GameObject obj = GameObject.Find("UID");
		uidManager = obj.GetComponent<UID_Info>();
		
		dioUrl = uidManager.url;
		// GoFriend stores fid and fNickname on the UID object before it loads this scene, and it
		// keeps that object alive across the load.
		fid = uidManager.fid;
		dayId = uidManager.dayId;
		SpriteText nick = nickname.GetComponent("SpriteText") as SpriteText;
		nick.Text = uidManager.fNickname;

		panelLoading.GetComponent<Panel_Loading>().SetNickname(nick.Text);
		
		// Each InitTile waits one frame before it instantiates, so the three tile sets appear on
		// the next frame rather than during Start.
		StartCoroutine(InitTile("GroundTiles2"));
		StartCoroutine(InitTile("SeaTilesParent"));
		StartCoroutine(InitTile("TownMessage"));
		
		// fid selects whose map is fetched, and mid carries the viewing player's day id.
		string url = dioUrl + "friend_map.php?fid=" + fid + "&mid=" + dayId;
		WWW www = new WWW(url);
		StartCoroutine(WaitRoutine(www));
	}
	IEnumerator InitTile(string str)
	{
		// Yielding a plain object makes Unity resume the coroutine on the next frame.
		yield return str;
		GameObject tileObject = Instantiate(Resources.Load("Prefab/Tiles/" + str)as GameObject) as GameObject;
	}
	IEnumerator InitTiles(GameObject tiles)
	{
		yield return new WaitForEndOfFrame();
		GameObject tileObject = Instantiate(tiles) as GameObject;
	}
	
	IEnumerator WaitRoutine(WWW www)
	{
		yield return www;
		
		// On a network error the loading panel is removed and no map is built. Nothing retries the
		// request.
		if(www.error != null)
		{
			www.Dispose();
			Destroy(panelLoading);
			yield break;
		}
		else
		{
			json = www.text;
			StopCoroutine("WaitRoutine");
		}
		www.Dispose();
		StartCoroutine(StartFn3());
	}
	IEnumerator StartFn3()
	{
		// data must contain help_info with a help_cnt string and map_info as a list. A missing key
		// or a count that cannot be parsed throws, which stops the coroutine while the loading
		// panel is still shown.
		data = MiniJSON.jsonDecode(json) as Hashtable;
		
		Hashtable helpInfo = data["help_info"] as Hashtable;
		helpCount = int.Parse(helpInfo["help_cnt"] as string);
		HelpCount();
		
		ArrayList mapInfo = data["map_info"] as ArrayList;
		
		// The first 20 percent stands for the download and decode, and the loop spreads the
		// remaining 80 over the entries.
		panelLoading.GetComponent<Panel_Loading>().SetPercent(20);
		
		int totalElementLength = mapInfo.Count;
		int currentElementCount = 0;
		
		foreach(Hashtable itemInfo in mapInfo)
		{		
			
			// Placing one entry per frame spreads the instantiation cost across frames, so the
			// loading panel keeps redrawing.
			yield return new WaitForEndOfFrame();
			// item_id selects a branch by substring, and the tests run in order. The first match
			// wins. An id that matches no branch still counts toward progress and system_id.
			string itemInfoName = (string)itemInfo["item_id"];

			if(itemInfoName.Contains("Road"))
			{
				// map_x, map_y and map_z arrive as strings and are parsed with float.Parse under
				// the current culture.
				GameObject prefabRoad = Instantiate(Resources.Load("Prefab/Road/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				RoadController rc = prefabRoad.GetComponent("RoadController") as RoadController;
				rc.isComplete = true;
				rc.id = itemInfo["item_type"].ToString();
				rc.map_ID = long.Parse(itemInfo["map_id"].ToString());
			}
			else if(itemInfoName.Contains("Ship"))
			{
				// Unlike the other branches, the Ship prefab path uses item_type rather than
				// item_id.
				GameObject prefabShip = Instantiate(Resources.Load("Prefab/Ship/" + itemInfo["item_type"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				ShipController sc = prefabShip.GetComponent("ShipController") as ShipController;
				sc.isComplete = true;
				sc.id = itemInfo["item_type"].ToString();
				sc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				sc.level = int.Parse(itemInfo["item_level"].ToString());
				sc.item_id = itemInfo["item_id"].ToString();

				// Only entries with catch_yn "N" receive timer data: the friend flag, the system
				// id and the seconds left.
				if(itemInfo["catch_yn"].ToString() == "N")
				{
					
					sc.friendYN = itemInfo["friend_yn"].ToString();
					sc.system_id = long.Parse(itemInfo["system_id"].ToString());
					
					string endTimeS = itemInfo["end_time"].ToString();
					
					
					
					// Both stamps use the format yyyyMMddHmmss and both come from the server, so
					// the client clock plays no part. For example, an end_time 90 seconds after
					// serv_time gives 90, and an end_time earlier than serv_time gives a negative
					// value.
					System.DateTime endTimeDT = System.DateTime.ParseExact(endTimeS,"yyyyMMddHmmss", null);
					System.DateTime nowTime = System.DateTime.ParseExact(itemInfo["serv_time"].ToString(),"yyyyMMddHmmss", null);
					
					System.TimeSpan remaintime = endTimeDT.Subtract(nowTime);
					
					
					sc._remainingTime = remaintime.TotalSeconds;
					
					sc.friendYN = itemInfo["friend_yn"].ToString();
					
					// nickname and picture are read only when friend_yn is "Y".
					if (itemInfo["friend_yn"].ToString() == "Y")
					{
						sc.friendID = itemInfo["nickname"].ToString();
						sc.friendPicture = itemInfo["picture"].ToString();
					}
				}
				

			}
			else if(itemInfoName.Contains("Deco"))
			{
				GameObject prefabDeco = Instantiate(Resources.Load("Prefab/Deco/Builded/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				DecoController dc = prefabDeco.GetComponent("DecoController") as DecoController;
				dc.isComplete = true;
				dc.id = itemInfo["item_id"].ToString();
				dc.map_ID = long.Parse(itemInfo["map_id"].ToString());
			}
			
			else if(itemInfoName.Contains("Ware"))
			{
				GameObject prefabWare = Instantiate(Resources.Load("Prefab/Warehouse/Builded/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				WarehouseController wc = prefabWare.GetComponent("WarehouseController") as WarehouseController;
				wc.isComplete = true;
				wc.id = itemInfo["item_type"].ToString();
				wc.map_ID = long.Parse(itemInfo["map_id"].ToString());
			}
			
			else if(itemInfoName.Contains("House")||itemInfoName.Contains("Facil"))
			{
				// Ids containing Facil share the House prefab folder and HouseController.
				GameObject prefabHouse = Instantiate(Resources.Load("Prefab/House/Builded/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				HouseController hc = prefabHouse.GetComponent("HouseController") as HouseController;
				hc.isComplete = true;
				hc.id = itemInfo["item_type"].ToString();
				hc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				
				if(itemInfo["catch_yn"].ToString() == "N")
				{
					
					hc.friendYN = itemInfo["friend_yn"].ToString();
					hc.system_id = long.Parse(itemInfo["system_id"].ToString());
					
					string endTimeS = itemInfo["end_time"].ToString();
					
					
					
					System.DateTime endTimeDT = System.DateTime.ParseExact(endTimeS,"yyyyMMddHmmss", null);
					System.DateTime nowTime = System.DateTime.ParseExact(itemInfo["serv_time"].ToString(),"yyyyMMddHmmss", null);
					
					System.TimeSpan remaintime = endTimeDT.Subtract(nowTime);
					
					
					hc._remainingTime = remaintime.TotalSeconds;
					
					hc.friendYN = itemInfo["friend_yn"].ToString();
					
					if (itemInfo["friend_yn"].ToString() == "Y")
					{
						hc.friendID = itemInfo["nickname"].ToString();
						hc.friendPicture = itemInfo["picture"].ToString();
					}
				}
			}
			
			else if(itemInfoName.Contains("Stone"))
			{
				// Stones and trees receive only map_ID on their BGClickController.
				GameObject prefabStone = Instantiate(Resources.Load("Prefab/Preload/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				BGClickController stonec = prefabStone.GetComponent("BGClickController") as BGClickController;
				stonec.map_ID = long.Parse(itemInfo["map_id"].ToString());
			}
			
			else if(itemInfoName.Contains("Tree"))
			{
				GameObject prefabTree = Instantiate(Resources.Load("Prefab/Preload/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				BGClickController treec = prefabTree.GetComponent("BGClickController") as BGClickController;
				treec.map_ID = long.Parse(itemInfo["map_id"].ToString());
			}
			
			else if(itemInfoName.Contains("Factory"))
			{
				GameObject prefabFactory = Instantiate(Resources.Load("Prefab/Factory/Builded/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				FactoryController fc = prefabFactory.GetComponent("FactoryController") as FactoryController;
				fc.isComplete = true;
				fc.id= itemInfo["item_type"].ToString();
				fc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				
				
				// Factories receive the same timer data as ships and houses when catch_yn is "N".
				if(itemInfo["catch_yn"].ToString() == "N")
				{
					
					fc.friendYN = itemInfo["friend_yn"].ToString();
					fc.system_id = long.Parse(itemInfo["system_id"].ToString());
					
					string endTimeS = itemInfo["end_time"].ToString();
					
					
					
					System.DateTime endTimeDT = System.DateTime.ParseExact(endTimeS,"yyyyMMddHmmss", null);
					System.DateTime nowTime = System.DateTime.ParseExact(itemInfo["serv_time"].ToString(),"yyyyMMddHmmss", null);
					
					System.TimeSpan remaintime = endTimeDT.Subtract(nowTime);
					
					
					fc._remainingTime = remaintime.TotalSeconds;
					
					fc.friendYN = itemInfo["friend_yn"].ToString();
					
					if (itemInfo["friend_yn"].ToString() == "Y")
					{
						fc.friendID = itemInfo["nickname"].ToString();
						fc.friendPicture = itemInfo["picture"].ToString();
					}
				}
				
			}
			
			else if(itemInfoName.Contains("Harbor"))
			{
				GameObject prefabHarbor = Instantiate(Resources.Load("Prefab/Harbor/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				HarborController hbc = prefabHarbor.GetComponent("HarborController") as HarborController;

				// Harbors receive only id and map_ID.
				hbc.id = itemInfo["item_type"].ToString();
				hbc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				
				
			}
			
			
			else if(itemInfoName.Contains("Expand_G"))
			{
				// Every "_01" in the id is removed to form the prefab name; for example,
				// Expand_G_01 loads Prefab/Tile/Expand_G. The tile is then unlocked at its own
				// parsed position.
				GameObject prefabGround = Instantiate(Resources.Load("Prefab/Tile/" + itemInfo["item_id"].ToString().Replace("_01", string.Empty)) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				PreviewTileController ptc = prefabGround.GetComponent("PreviewTileController") as PreviewTileController;
				ptc.isComplete = true;
				ptc.UnlockTile(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string));
			}
			else if(itemInfoName.Contains("Expand_S"))
			{
				GameObject prefabSea = Instantiate(Resources.Load("Prefab/Tile/" + itemInfo["item_id"].ToString().Replace("_01", string.Empty)) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				PreviewTileController ptc = prefabSea.GetComponent("PreviewTileController") as PreviewTileController;
				ptc.isComplete = true;
				ptc.UnlockTile(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string));
			}
			
			else if(itemInfoName.Contains("SeaStone"))
			{
				GameObject prefabSeaStone = Instantiate(Resources.Load("Prefab/Preload/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.identity) as GameObject;
				BGClickController seastonec = prefabSeaStone.GetComponent("BGClickController") as BGClickController;
				seastonec.map_ID= long.Parse(itemInfo["map_id"].ToString());
			}
			
			else if(itemInfoName.Contains("SeaRef"))
			{
				// Sea refresh tiles are rotated 270 degrees about x. Their remaining time goes
				// into the float field time rather than _remainingTime.
				GameObject prefabSeaRef = Instantiate(Resources.Load("Prefab/RefreshTile/" + itemInfo["item_id"]) as GameObject,
			                                    new Vector3(float.Parse(itemInfo["map_x"] as string), float.Parse(itemInfo["map_y"] as string), float.Parse(itemInfo["map_z"] as string)), Quaternion.Euler(270,0,0)) as GameObject;
				SeaRefreshController srtc = prefabSeaRef.GetComponent("SeaRefreshController") as SeaRefreshController;
				srtc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				srtc.isComplete = true;
				
				srtc.id = itemInfo["item_type"].ToString();
				srtc.map_ID = long.Parse(itemInfo["map_id"].ToString());
				
				if(itemInfo["catch_yn"].ToString() == "N")
				{
					
					srtc.friendYN = itemInfo["friend_yn"].ToString();
					srtc.system_id = long.Parse(itemInfo["system_id"].ToString());
					
					string endTimeS = itemInfo["end_time"].ToString();
					
					
					
					System.DateTime endTimeDT = System.DateTime.ParseExact(endTimeS,"yyyyMMddHmmss", null);
					System.DateTime nowTime = System.DateTime.ParseExact(itemInfo["serv_time"].ToString(),"yyyyMMddHmmss", null);
					
					System.TimeSpan remaintime = endTimeDT.Subtract(nowTime);
					
					
					srtc.time = (float)remaintime.TotalSeconds;
					
					srtc.friendYN = itemInfo["friend_yn"].ToString();
					
					if(itemInfo["friend_yn"].ToString() == "Y")
					{
						srtc.friendID = itemInfo["nickname"].ToString();
						srtc.friendPicture = itemInfo["picture"].ToString();
					}
				}
			}
			
			// system_id is read for every entry, so each entry needs the key, while an empty value
			// is skipped. For example, the values 5, 9 and 3 leave system_Id at 9, and a single
			// value of 0 leaves it at 1.
			if(itemInfo["system_id"].ToString() != string.Empty)
			{
				long sysid = long.Parse(itemInfo["system_id"].ToString());
				if(sysid > tempA)
				{
					tempA = sysid;
				}
				
				system_Id = tempA;
			}
			
			// The percent uses the count before this entry, and the cast applies to the numerator,
			// so the division is done in floating point. With 4 entries the panel shows 20, 40, 60
			// and 80, and it is destroyed without ever showing 100.
			float percent = 20.0f + (float)currentElementCount/totalElementLength * 80.0f;
			
			panelLoading.GetComponent<Panel_Loading>().SetPercent(percent);
			
			currentElementCount++;
			
		} //foreach
		
		Destroy(panelLoading);
		
		// The collection loop starts only after a successful build.
		StartCoroutine(CountTimeForGC(10));
	}
	
	/// <summary>
	/// Waits the given number of seconds, forces a full collection, then starts itself again, so it
	/// repeats for as long as this component keeps running coroutines.
	/// </summary>
	IEnumerator CountTimeForGC(float time)
	{
		yield return new WaitForSeconds(time);
		System.GC.Collect();
		StartCoroutine(CountTimeForGC(time));
	}
	
	
	
	public void HelpCount()
	{
		// HelpCountM does not call this method, so the shown number changes only when HelpCount
		// runs again.
		helpCountText.Text = "" + helpCount;
	}
	public void HelpCountM()
	{
		helpCount = helpCount - 1;
		// At zero or below, every active object tagged Situation_Icon is hidden. Further calls
		// keep lowering the counter, and the lookup then finds only icons that are still active.
		if(helpCount <= 0 )
		{
			GameObject[] taskicon = GameObject.FindGameObjectsWithTag ("Situation_Icon");
			for(int i =0 ; i < taskicon.Length; i++)
			{
				taskicon[i].SetActive(false);
			}
		}
	}
	
	public void ClickButton() {
	}
}
