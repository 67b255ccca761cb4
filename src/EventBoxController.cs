/*
 * Turns a tap on a box object into a reward granted by the server. EventBoxController detects a
 * short tap on its own collider in the "Level" scene, hides OriginalImage, shows EventBox and
 * calls Kill on the AnimationKillMe component on EventBox. After 3.8 seconds that component calls
 * StartReward on its parent's EventBoxController and destroys its own object. getReward fetches
 * the reward from random_box.php, credits coin or cash through PlayerManager, shows a
 * BoxEventResult popup and posts a delete action to map.php; the box is destroyed only when that
 * post replies "1".
 */
using UnityEngine;
using System.Collections;

public class AnimationKillMe : MonoBehaviour
{
	public void Kill()
	{
		// Invoke finds the target by its string name, so KillMe must keep exactly this name.
		Invoke("KillMe", 3.8F);
	}
	private void KillMe()
	{
		// The parent must carry an EventBoxController, and the reward starts before this object is
		// destroyed.
		EventBoxController pa = gameObject.transform.parent.gameObject.GetComponent<EventBoxController>();
		
		pa.StartReward();
	
		Destroy(this.gameObject);
	}
}

public class EventBoxController : MonoBehaviour {
	
	private string id;
	private long map_ID;
	
	public GameObject EventBox;
	public GameObject OriginalImage;
	private DecoController dc;
	
	private float startTime;
	private Vector3 hitPosi;
	private RaycastHit hitInfo;
	
	
	private GameObject playerObject;
	private PlayerManager playerManager;
	
	void Start()
	{
		EventBox.active = false;
		
		// playerManager and dc are assigned only in the "Level" scene; Update checks the scene
		// name first, so the tap test never reads them in other scenes.
		if( Application.loadedLevelName == "Level" )
		{
			playerObject = GameObject.FindGameObjectWithTag( "PlayerManager" );
			playerManager = playerObject.GetComponent<PlayerManager>();
			
			dc = gameObject.GetComponent<DecoController>();
		}
	}
	
	void Update()
	{		
		if( Input.GetMouseButtonDown(0) )
		{
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		// A tap is a release within 0.5 s of the press, and startTime and hitPosi are recorded
		// when the press happens.
		if( Input.GetMouseButtonUp(0) && Time.time - startTime < 0.5f )
		{
			Camera[] cc = Camera.allCameras;
			Ray ray;
			
			bool hit = true;
			
			// Only the first camera named GuiCamera is tested; a ray hit on the GUI or FriendGUI
			// layer clears hit, so the interface consumes the tap.
			foreach( Camera c in cc )
			{
				if(c.gameObject.name == "GuiCamera")
				{
					ray = c.ScreenPointToRay(Input.mousePosition);
					hit = true;
					
					if(Physics.Raycast(ray,out hitInfo))
					{
						if(hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("GUI") ||
						   hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("FriendGUI")) 
						{
							hit = false;
							break;
						}
					}
					break;
				}	
			}
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if( hit && Physics.Raycast(ray,out hitInfo ))
			{
				// Screen-space drift in pixels: a press at (100,200) and a release at (110,215)
				// give about 18, which is under the 20 limit, so it still counts as a tap.
				float distance = Vector3.Distance(hitPosi,Input.mousePosition);
				
				// The ray must hit this object's own collider, no Deco_Box_Open object or
				// Icon_Cancel-tagged object may exist, and the PlayerManager move and remove modes
				// must all be off.
				if(Application.loadedLevelName=="Level" && !GameObject.Find("Deco_Box_Open")
				   &&  hitInfo.collider == collider 
				   && !playerManager.modeMoveA
				   && !playerManager.modeMove
				   && !playerManager.modeRemove
				   && !GameObject.FindWithTag( "Icon_Cancel" )
				   && distance < 20)
				{
					
					AnimationKillMe am = EventBox.GetComponent<AnimationKillMe>();
					am.Kill();
					OriginalImage.active = false;
					EventBox.active = true;

					
				}
			}
		}
	}
	
	public void StartReward()
	{
		StartCoroutine( getReward() );
	}
	
	private void AddActionDes( Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp )
	{
		ArrayList actions = new ArrayList();
		actions.Add( action );
		
		Hashtable postbody = new Hashtable();
		
		postbody["my_level"] = levelUp.ToString();
		postbody["my_gold"] = getCoin.ToString();
		postbody["my_cash"] = getCash.ToString();
		postbody["my_fish"] = getFish.ToString();
		postbody["my_exp"] = getExp.ToString();
		postbody["actions"] = actions;
		
		string jsonString = MiniJSON.jsonEncode(postbody);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
		
		string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
		
		Hashtable headers = new Hashtable();
	    headers.Add("Content-Type", "application/json");
	    headers.Add("Content-Length", bytes.Length);
		
		WWW www = new WWW(url, bytes, headers);
		
		StartCoroutine(WaitRoutineOfAddActionDes (www));

		
		// The body is already serialized into bytes, so removing the action does not change the
		// sent request.
		actions.Remove( action );						
	}
	
	public IEnumerator WaitRoutineOfAddActionDes( WWW www )
	{
		yield return www;
		
		// A reply of exactly "1" destroys this box; any other reply or a network error
		// instantiates Trade/Warning_Error instead.
		if (www.error == null) 
		{
			if( www.text != "1" )
			{
				www.Dispose();
				GameObject errorobj= Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
			}
			else
			{
				www.Dispose();
				
				Destroy(this.gameObject);
			}
		}
		else
		{
			www.Dispose();
			GameObject errorobj= Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
		}
	}
	
	public IEnumerator getReward()
	{
		GameObject ouid = GameObject.Find("UID");
		UID_Info uinfo = ouid.GetComponent<UID_Info>(); 
		
		WWW www = new WWW(uinfo.url + "random_box.php?day_id=" + uinfo.dayId );
		
		
		
		yield return www;
		Hashtable data = new Hashtable();
		
		// On a network error the warning is shown and the coroutine stops, so no delete action is
		// posted.
		if( www.error != null )
		{
			GameObject errorobj= Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
			www.Dispose();
			yield break;
		}
		else
		{
			data = MiniJSON.jsonDecode(www.text) as Hashtable;
			string type = data["type"] as string;
			string r_count = data["count"].ToString();
			
			// Any type other than "coin" is credited as cash, and count is parsed as an int in
			// both branches.
			if( type == ("coin"))
			{
				playerManager.AddCoin(int.Parse(r_count));
				
				GameObject resultcoin= Instantiate(Resources.Load("BoxEventResult")) as GameObject;
				
				EventResultController erc = resultcoin.GetComponent<EventResultController>();
				erc.Setting(false, int.Parse(r_count));
			}
			else
			{
				playerManager.AddCash(int.Parse(r_count));
				GameObject resultcash= Instantiate(Resources.Load("BoxEventResult")) as GameObject;
				
				EventResultController erc = resultcash.GetComponent<EventResultController>();
				erc.Setting(true, int.Parse(r_count));
			}
		}
		www.Dispose();
		
		Hashtable action = new Hashtable();
		action["command"] = "delete";
		// The delete action identifies the item by the DecoController's map_ID and is posted with
		// all stat values zero.
		action["map_id"] = dc.map_ID;
		action["gubun"] = 9;
		
		AddActionDes(action,0,0,0,0,0);
	}
	
}
