/*
 * Controls a liner ship that sails into harbor, offers a mini game started by a tap, and sails
 * away after paying out. Start puts it in Porting. Each frame, Update shows the hull for the
 * current direction, moves the ship according to its state, and checks for a short tap on it. On
 * arrival it pauses the LinerManager timer and shows Bicon, and a valid tap spawns the mini game
 * once. CoinReward sets the ship leaving; off screen it restarts the timer and destroys itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Liner : MonoBehaviour
{
	public enum LinerState
	{
		Idle			= 0,
		Porting			= 1,
		Passenger		= 2,
		Anchor			= 3,
		Leaveing		= 4
	};
	
	public enum LinerDirection
	{
		ToUpLeft		= 0,
		ToUpRight		= 1,
		ToDownLeft		= 2,
		ToDownRight		= 3
	}

	public GameObject Bicon;
	/// <summary>
	/// Guards Bicon so that arrival switches it on only once.
	/// </summary>
	private	 bool isOn;
	
	public GameObject LinerToDownLeftSide;
	public GameObject LinerToDownRightSide;
	public GameObject LinerToUpLeftSide;
	public GameObject LinerToUpRightSide;

	public MiniGameManager MiniGameObject;

	private System.Collections.Hashtable test;
	private float startTime;
	private Vector3 hitPosi;
	private Ray ray;
	private RaycastHit hitInfo;

	public float Velocity;
	
	public Vector3 BaseSpawndPosition;
	public Vector3 HarborPosition;
	
	public LinerState m_state;
	public LinerDirection m_direction;

	/// <summary>
	/// True after the ship has docked. A tap cannot start the mini game before then.
	/// </summary>
	private bool m_isPorted;
	/// <summary>
	/// Set when the mini game is spawned, so each liner starts it at most once.
	/// </summary>
	private bool m_isPlayed;

	private AudioSource shipSound;

	// Use this for initialization
	void Start ()
	{
		Bicon.active = false;
		m_state = LinerState.Porting;
		m_direction = LinerDirection.ToUpRight;
		m_isPorted = false;
		m_isPlayed = false;
		isOn = false;
		shipSound = gameObject.GetComponent<AudioSource>();
		// The ship sound plays 14.5 seconds after spawning, independent of where the ship is.
		Invoke("PlayShipSound", 14.5f);
	}

	void PlayShipSound() {
		shipSound.Play();
	}
	
	// Update is called once per frame
	void Update ()
	{
		processLinerDirection();
		processNextHavior();
		moveLiner();
		
		// The press time and position are recorded so the release can be judged a tap: under 0.5
		// seconds and under 20 pixels of travel.
		if(Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		
		if(Input.GetMouseButtonUp(0)) {
			if(Time.time - startTime < 0.5f) {
				bool hitFlag = true;
				// Casts through the second entry of Camera.allCameras. A hit on the GUI or
				// FriendGUI layer cancels the tap, so clicks on interface elements do not start
				// the game.
				ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
				hitFlag = true;
				if(Physics.Raycast(ray, out hitInfo)) {
					if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") ||
					   hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
						hitFlag = false;
					}
				}
			
				if(hitFlag) {
					float distance = Vector3.Distance(hitPosi, Input.mousePosition);
				
					if(Application.loadedLevelName == "Level") {
						GameObject objectPlayerManager = GameObject.FindGameObjectWithTag("PlayerManager");
						PlayerManager playerManager = objectPlayerManager.GetComponent<PlayerManager>();
						// Only in the Level scene, and only if the PlayerManager's raycast
						// controller reports a hit on this ship or its LinerStatusIcon child.
						if(playerManager.raycastController.hit.collider == this.gameObject.collider ||
						   playerManager.raycastController.hit.collider == this.gameObject.transform.FindChild("LinerStatusIcon").collider) {
							if(distance < 20.0f && m_isPorted && !GameObject.Find("MiniGame(Clone)") && !m_isPlayed && Bicon.active) {
								if(GameObject.FindGameObjectWithTag("ShipInfo")) {
									GameObject ShipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
									ShipInfoSetter SIS = ShipInfo.GetComponent<ShipInfoSetter>();
									SIS.HideMe();
								}
								Bicon.active = false;
								GameObject MiniGameObj = Instantiate(MiniGameObject) as GameObject;
								
								m_isPlayed = true;
							}
						}
					}
				}
			}
		}
	}

	public void SpawnLiner()
	{
	}

	public void LeaveLiner()
	{
	}

	public void OnClickLiner()
	{
		if(m_state != LinerState.Anchor)
			return;
	}

	public void SetPosition(Vector3 position)
	{
	}

	void moveLiner()
	{
		// Porting moves left at 60 units per second until x drops below 1756.798, then docks and
		// switches to Idle. Leaveing moves right at the same speed until x passes 2810.75, then
		// restarts the manager timer and destroys the ship. Idle, Anchor and Passenger do not
		// move.
		switch(m_state)
		{
		case LinerState.Porting: 
			if(this.gameObject.transform.position.x>=1756.798f)
			{
				Vector3 vector = this.transform.position;
				vector.x -= Time.deltaTime * 60.0f;
				this.transform.position = vector; 
			}else
			{
				LinerManager manager = GameObject.FindGameObjectWithTag("MiniGame").GetComponent<LinerManager>();
				manager.PauseTimer();
				if(!isOn) {
					Bicon.active = true;
					isOn = true;
				}
				m_isPorted = true;
				m_state = LinerState.Idle;
			}
			break;
		case LinerState.Leaveing: 
			if(this.gameObject.transform.position.x <= 2810.75f)
			{
				Vector3 vector = this.transform.position;
				vector.x += Time.deltaTime * 60.0f;
				this.transform.position = vector;
			}else
			{
				LinerManager manager = GameObject.FindGameObjectWithTag("MiniGame").GetComponent<LinerManager>();
				manager.StartTimer();
				Destroy(this.gameObject);
			}
			break;
		}
	}

	void processNextHavior()
	{
		switch(m_state)
		{
			case LinerState.Idle:
				break;
			case LinerState.Porting:
				break;
			case LinerState.Anchor:
				break;
			case LinerState.Passenger:
				break;
			case LinerState.Leaveing:
				break;
		}
	}
	
	/// <summary>
	/// All four hull objects are switched off and only the one matching m_direction is switched
	/// back on, so exactly one is visible each frame.
	/// </summary>
	void processLinerDirection()
	{
		LinerToDownLeftSide.active = false;
		LinerToDownRightSide.active = false;
		LinerToUpLeftSide.active = false;
		LinerToUpRightSide.active = false;
		switch(m_direction)
		{
			case LinerDirection.ToDownLeft:
				LinerToDownLeftSide.active = true;
				break;
			case LinerDirection.ToDownRight:
				LinerToDownRightSide.active = true;
				break;
			case LinerDirection.ToUpLeft:
				LinerToUpLeftSide.active = true;
				break;
			case LinerDirection.ToUpRight:
				LinerToUpRightSide.active = true;
				break;
		}
	}
	
	public void CoinReward(int coin_count) {
		int i=0;
		AddAction(test, 0, coin_count, 0, 0, 0);
		if(coin_count%10 != 0) {
			i = coin_count/10 +1;
			CoinRewardRun(i,coin_count%10);
		}
		else {
			i = coin_count/10;
			CoinRewardRun(i,0);
		}
        m_direction = LinerDirection.ToDownLeft;
        m_state = LinerState.Leaveing;
	}
	
	public void LikeReward(bool isperfect) {
		if(isperfect) {
			DropLikeIcon(2);
			StartCoroutine(LikeUp(true));
		}
		else {
			DropLikeIcon(1);
			StartCoroutine(LikeUp(false));
		}
	}
	
	/// <summary>
	/// Drops one icon per call while counting down. Only the final call, with count 1, uses the
	/// remainder value.
	/// </summary>
	void CoinRewardRun(int count, int etc_count) {
		if(count == 1 && etc_count > 0) {
			DropCoinIcon(etc_count);
		}
		else {
			DropCoinIcon(10);
		}
		if(count > 1) {
			CoinRewardRun(count-1, etc_count);
		}
	}
	/*
	 * Drops
	 */
	
	public void DropCashIcon(int _value) {
		Vector3 pos = transform.position + transform.up * 30.0f + transform.right * 30.0f;
		GameObject clone = Instantiate( Resources.Load("Prefab/Drop/CashIcon") as GameObject, pos,Quaternion.identity) as GameObject;
		clone.SendMessage("SetCashValue", _value);
	}
	
	public void DropExpIcon(int _value) {
		Vector3 pos = transform.position + transform.up * 30.0f + transform.right * 30.0f;
		GameObject clone = Instantiate( Resources.Load("Prefab/Drop/ExpIcon") as GameObject, pos,Quaternion.identity) as GameObject;
		clone.SendMessage("SetExpValue", _value);
	}
	
	public void DropCoinIcon(int _value) {
		Vector3 pos = new Vector3(transform.position.x+RandomFloat(-50,50), transform.position.y+RandomFloat(-50,50), transform.position.z+RandomFloat(0,150));
		GameObject clone = Instantiate( Resources.Load("Prefab/Drop/CoinIcon") as GameObject, pos,Quaternion.identity) as GameObject;
		clone.SendMessage("SetCoinValue", _value);
	}
	
	/// <summary>
	/// Random.Range with int bounds returns an int from range1 up to, but not including, range2.
	/// That int is turned into a float, so the offsets are whole numbers.
	/// </summary>
	private float RandomFloat(int range1, int range2) {
		return float.Parse(UnityEngine.Random.Range(range1, range2) + "");
	}
	
	public void DropLikeIcon(int _value) {
		Vector3 pos = transform.position + transform.up * 20.0f + transform.right * 30.0f;
		GameObject clone = Instantiate( Resources.Load("Prefab/Drop/LikeIcon") as GameObject, pos,Quaternion.identity) as GameObject;
		clone.SendMessage("SetLikeValue", _value);
	}
	
	/// <summary>
	/// Same request shape as the level-up report, but with my_level 0, sent to the UID object's url
	/// and day id. The reply is only disposed.
	/// </summary>
	void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
	{
		GameObject ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();
		Hashtable _action = action;
		int _levelUp = levelUp;
		int _getCoin = getCoin;
		int _getCash = getCash;
		int _getFish = getFish;
		long _getExp = getExp;
        ArrayList ActionArray = new ArrayList();
        ActionArray.Add(_action); 
        var data = new Hashtable();
        data["my_level"] = _levelUp.ToString();
        data["my_gold"] = _getCoin.ToString();
        data["my_cash"] = _getCash.ToString();
        data["my_fish"] = _getFish.ToString();
        data["my_exp"] = _getExp.ToString();
        data["actions"] = ActionArray;
        string json = MiniJSON.jsonEncode(data);
        var jsonData = System.Text.Encoding.UTF8.GetBytes(json);
        string url;
        url = uinfo.url +"map.php?day_id="+uinfo.dayId;
        var headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", jsonData.Length);
        WWW www = new WWW(url, jsonData, headers);
        StartCoroutine(WaitRoutineOfAddAction(www));
        ActionArray.Remove(_action);
	}
	public IEnumerator WaitRoutineOfAddAction(WWW www) {
        // 通信が終わるまで待つ
        yield return www;
        www.Dispose();
	}
	/// <summary>
	/// Reports 2 likes for a perfect result and 1 otherwise, matching the icon value dropped by
	/// LikeReward. A network error shows the Trade warning prefab.
	/// </summary>
	public IEnumerator LikeUp(bool isPerfect) {
        GameObject ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();
        WWW www;
        if(isPerfect) {
			www = new WWW(uinfo.url + "friend_increase_like.php?day_id=" + uinfo.dayId + "&count=2");		// 좋아용
		}
		else {
			www = new WWW(uinfo.url + "friend_increase_like.php?day_id=" + uinfo.dayId + "&count=1");		// 좋아용
		}

        yield return www;
        Hashtable data = new Hashtable();
        if(www.error!=null) {
            GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
        }
        www.Dispose();
    }
}
