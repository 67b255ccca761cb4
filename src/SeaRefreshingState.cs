/*
 * Drives a sea tile while it counts down. It shows the right icon for the scene, builds a hidden
 * progress gauge and timer over the tile, and starts a ticker that calls RefreshEndState after
 * controller.time seconds. Each frame it watches for a short tap on the tile or its icon. In the
 * Level scene a tap reveals the gauge and timer, and a tap elsewhere hides them. In LevelFriend,
 * the first qualifying tap rewards the helper and marks the tile as helped. RefreshEndState moves
 * to SeaRefreshEndState and removes the gauge and timer.
 */
using UnityEngine;

public class SeaRefreshingState : State {
	public SeaRefreshController controller;
	private GameObject gageBarObject;
	private GameObject timerObject;
	private RaycastHit hitInfo;
	private float startTime;
	private Vector3 hitPosi;
	private Ray ray;
	//로컬 변수 가져가기
    private PlayerManagerC pmc;
    private FriendMapManager fmm;
	// Use this for initialization
	void Start () {
		
		transition = new string[1];
		// The only state this one can move to.
		transition[0] = "SeaRefreshEndState";
		controller = GetComponent<SeaRefreshController>();
		if (Application.loadedLevelName == "Level") {
			// The icon type is switched to Recycle only if the icon is visible; either way the
			// icon is then hidden until the timer ends.
			if(controller.situationIcon.active)
			{
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.Recycle);
			}

			controller.HideIcon();

		}
		else if(Application.loadedLevelName == "LevelFriend")
		{
            //가져가기..
            pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
            fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
			//친구맵에서 들어 갔을때 도움 카운트 남아있으면 물고기를 획득할 수 잇따고 표시
			if (fmm.helpCount > 0 && controller.friendYN == "N")
			{
				if(controller.situationIcon.active)
				{
					controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
				}
			}
			//친구맵에서 도움을 받아서 들어 갔을때  
			else if (controller.friendYN == "Y"){
				// A tile that has already been helped shows the helper's name and picture instead
				// of an icon.
				HelpFriend();
				controller.HideIcon();
			}
			else 
			{
				controller.HideIcon();
			}

		}
		// 게이지바 생성
		if(controller.isComplete)
		{
			// A tile that was complete resumes its gauge from controller.startTime; a new tile
			// starts from 0.
			CreateGagebar(controller.startTime);
		}
		else
		{
			CreateGagebar(0);
		}
		
		// 타이머 생성
		CreateTimer();

		// 게이지바 숨기기
		gageBarObject.SendMessage("HideGageBar");
		
		// 타이머 숨기기
		timerObject.renderer.enabled = false;
		
		// The method name passed here must match RefreshEndState below.
		ProcessTicker.StartTicker(gameObject, controller.time, "RefreshEndState");
		
		//터치 사운드
		controller.touchSound = gameObject.GetComponent<AudioSource>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// 클리킹
		if(Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		// A tap counts only if the button is released within 0.5 seconds of the press.
		if (Input.GetMouseButtonUp(0) && (Time.time - startTime) < 0.5f) {
			bool check = true;
			Camera[] cameras = Camera.allCameras;
			foreach(Camera c in cameras)
			{
				// Only the first camera named GuiCamera is checked. A hit on the GUI or FriendGUI
				// layer means the tap landed on the interface, so the world raycast is skipped. If
				// no such camera exists, check stays true.
				if(c.gameObject.name == "GuiCamera")
				{
					ray = c.ScreenPointToRay(Input.mousePosition);
					check = true;
				
					if(Physics.Raycast(ray, out hitInfo))
					{
						if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")
						   || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI"))
						{
							check = false;
							break;
						}
					}
					break;
				}
			}
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(check && Physics.Raycast(ray, out hitInfo))
			{
				float distance = Vector3.Distance(hitPosi, Input.mousePosition);
				// 선원 회수
				if(Application.loadedLevelName == "Level")
				{
					// A hit counts on the tile's own collider or on the Sleep child of the icon,
					// provided the pointer moved under 20 pixels between press and release. Any
					// other world hit hides the gauge and timer.
					if((hitInfo.collider == collider || hitInfo.collider == (controller.situationIcon.transform.FindChild("Sleep")).collider) && distance < 20)
					{
						controller.touchSound.Play();
						gageBarObject.SendMessage("ShowGageBar");
						timerObject.renderer.enabled = true;
					}
					// 선원회수 ui가 표시 가능 상태가 아닐때는 누르면 숨기기
					else  {
						gageBarObject.SendMessage("HideGageBar");
						timerObject.renderer.enabled = false;
					}
				}
				//도움 받기
				if(Application.loadedLevelName == "LevelFriend")
				{
					//클릭
					if(hitInfo.collider == collider || hitInfo.collider == (controller.situationIcon.transform.FindChild("Sleep")).collider )
					{
						//20미만 이동하고 도움 카운트 남아있고 아직 친구를 돕지 않았으면 아이템 줍기
						if(distance < 20 && fmm.helpCount > 0 && controller.friendYN == "N") {
							// Set before the reward so that later taps fail the "N" check. With
							// pmc.level 4, the friend action and the dropped fish icon both carry
							// 12.
							controller.friendYN = "Y";
							controller.HideIcon();
							pmc.AddAction(controller.id, controller.map_ID, 0, pmc.level*3);
							fmm.HelpCountM();
							fmm.HelpCount();

							DropFishIcon(pmc.level * 3);
                            
							if(Application.loadedLevelName == "LevelFriend")
							{
								Sub_QuestManager questManager = GameObject.FindGameObjectWithTag("QuestManager00").GetComponent<Sub_QuestManager>();
								questManager.QuestCountUp ("help", 1);	
                            }
							controller.touchSound.Play();
						}
					}
					
				}
			}
		}
	}
	
	private void DropFishIcon(int _value)
	{
		Vector3 instancePosition = transform.position;
		// Spawns five units along the tile's up axis.
		instancePosition += transform.up * 5.0f;

		GameObject item = Instantiate(controller.fishIconPrefab ,instancePosition, Quaternion.identity)  as GameObject;
		item.SendMessage("SetFishValue", _value);
	}
	
	// 타이머가 종료되면 EndState로 전환
	public void RefreshEndState() {
	
		SendMessage("SetState", "SeaRefreshEndState");
		
		Destroy(gageBarObject);
		Destroy(timerObject);
		// Brings back the icon that Start hid for the countdown.
		controller.ShowIcon();

        controller.isComplete = false;
	}
		
	private void CreateGagebar(float _start)
	{
		// 게이지바의위치
		GameObject refreshTile = gameObject;
		Vector3 instancePosition = refreshTile.transform.position;
		// Places the gauge 40 units below the tile and copies the rotation of the icon's first
		// child so both face the same way.
		instancePosition.y -= 40;

		// 게이지바의 크기
		Vector3 scaleSize;
		scaleSize = new Vector3(1.5f, 1.5f, 1.0f );
		//게이지바접두
		gageBarObject = Instantiate(controller.gagebarPrefab, instancePosition, Quaternion.identity) as GameObject;
		// 게이지바 사이즈 설정
		gageBarObject.transform.localScale = scaleSize;
		
		//게이지바 생성시 회전값 수정
		Transform child = controller.situationIcon.transform.GetChild(0);
		gageBarObject.transform.rotation = child.rotation;
		
		// 게임 오브젝트에 초기값을 넣어주어서 시작
		GageBarController gageController = gageBarObject.GetComponent<GageBarController>();
		// The arguments are the starting value, 1.0 and the duration. The gauge is parented
		// afterwards so it follows the tile.
		gageController.StartGageBar(_start, 1.0f, controller.time);
		gageBarObject.transform.parent = refreshTile.transform;
	}
	
	
	private void CreateTimer()
	{
		//타이머 위치 
		Vector3 instancePosition = transform.position;
		// The timer sits 20 units below the tile, higher than the gauge.
		instancePosition.y -= 20;

		//타이머 생성
		timerObject = Instantiate(controller.timerPrefab, instancePosition, Quaternion.identity)  as GameObject;
		//타이머 회전각 
		Transform child = controller.situationIcon.transform.GetChild(0);
		timerObject.transform.rotation = child.rotation;
		//타이머 설정
		timerObject.SendMessage("SetTime", controller.time);
		timerObject.transform.parent = gameObject.transform;
	}
	
	// 친구 필드에서 등장을 위해서 필요
	private void HelpFriend( ){
		// Places the helper marker 2 units up and 2 along z, then fills its FriendID text and
		// FriendPic url from the controller.
		GameObject help = (GameObject)Instantiate(controller.helpFriend);
		//친구 프리팹을 갱신 후 등장
		Vector3 boxPosition = gameObject.transform.position;
		boxPosition .y +=2;
		boxPosition .z +=2;
		help.transform.position = boxPosition;
		SpriteText friendId =(SpriteText)help.transform.FindChild("FriendID").GetComponent("SpriteText");
		friendId.Text = controller.friendID;
		FriendPic friendPic = (FriendPic)help.transform.FindChild("FriendPic").GetComponent("FriendPic");
		friendPic.picUrl = controller.friendPicture;
	}
}
