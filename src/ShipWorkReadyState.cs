/*
 * Idle state of a ship that is not working. Start hides the situation icon, shows the Sleep icon
 * on the own map ("Level") or the help/helper icons on "LevelFriend", and resets the ship's
 * colour. Update accepts a left-button release within 0.5 s and under 20 pixels of the press, not
 * over GUI, as a tap. On the own map, a tap on the ship or its Sleep icon toggles the ShipInfo
 * panel; opening it switches to ShipSelectSeaState and may update a tutorial tooltip. On the
 * friend map a tap spends one help as in ShipWorkEndState.
 */
using UnityEngine;

public class ShipWorkReadyState : State
{
	#region Variables.
	
	ShipController controller;
	RaycastHit hitInfo;
	
	GameObject productGUI;
	
	float startTime;
	Vector3 hitPosi;
	
	
	PlayerManager playerManager;
	PlayerManagerC pmc;
	FriendMapManager fmm;
	
	GameObject playerObject;
	
	#endregion
	
	// Use this for initialization
	void Start ()
	{
		transition = new string[1]{"ShipSelectSeaState"};
		
		controller = GetComponent<ShipController>();	// Make sure.
		
		controller.situationIcon.active = false;
		if(Application.loadedLevelName == "Level")
		{
			GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = go.GetComponent<PlayerManager>();
			
			controller.ShowIcon();
			
			controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.Sleep);
		}
		else if(Application.loadedLevelName == "LevelFriend")
		{
			pmc = GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC") as PlayerManagerC;
			fmm = GameObject.Find("FriendMapManager").GetComponent("FriendMapManager") as FriendMapManager;
			
			if((fmm.helpCount>0)&&(controller.friendYN=="N"))
			{
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
			}
			
			if(controller.friendYN=="Y")
			{
				HelpFriend();
			}
		}
		
		// Pairs with controller.SelectedShipColor called in ShipSelectSeaState.Start, so a ship
		// returning here loses the selection tint.
		controller.OriginalColor();
	}
	
	/// <summary>
	/// Forwards to the controller so a message sent by name to this ship's object reaches the icon.
	/// </summary>
	void ShowIcon()
	{
		controller.ShowIcon();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Press time and position are recorded so the release below can be judged as a tap.
		if(Input.GetMouseButtonDown(0))
		{
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)&&(Time.time-startTime<0.5f))
		{

			Ray ray2;
			bool isGUI = true;
			
			
			// The GUI check uses the second entry of Camera.allCameras; a hit on the GUI or
			// FriendGUI layer cancels the tap.
			ray2 = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			isGUI = true;
			if(Physics.Raycast (ray2, out hitInfo))
			{
				if((hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("GUI"))||(hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("FriendGUI")))
				{
					isGUI = false;
				}
			}
			
			if(isGUI)
			{
				// Pixel distance from press to release; 20 or more counts as a drag.
				float difVector = Vector3.Distance(hitPosi,Input.mousePosition);
				
				if(Application.loadedLevelName == "Level")
				{
					// Called for every accepted tap on the own map, before checking whether this
					// ship was hit.
					controller.ControllerRemove();
					
					
					if(playerManager.raycastController.hit.collider == this.gameObject.collider 
					   || playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						// The panel may open only when no Preview, ShipInfo-tagged or
						// product-tagged object exists and no PlayerManager move or remove mode is
						// on.
						if( productGUI == null && GameObject.FindWithTag("Preview") == null && GameObject.FindWithTag("ShipInfo") == null
						   && GameObject.FindWithTag("product") == null && !playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove && difVector<20)	// if prefab is null
						{
							// The info panel is found by its instance name; tapping while one
							// exists destroys it instead of opening another.
							if(GameObject.Find("ShipInfo(Clone)"))
							{
								GameObject button = GameObject.Find("ShipInfo(Clone)");
								Destroy(button);
							}
							else
							{
								RaycastHit hit;
								
								GameObject shipInfo = Instantiate(Resources.Load("Prefab/Ship/ShipInfo") as GameObject)as GameObject;
								
								ShipInfoSetter info = shipInfo.GetComponent("ShipInfoSetter") as ShipInfoSetter;
								info.SetName(gameObject.name);
								info.SetParent(gameObject);
								
								// Vector3 == in Unity is an approximate equality, so a ship at
								// about (1550, 20, 1490) gets its FishWorkButton disabled.
								Vector3 temp = new Vector3(1550, 20, 1490);
								if(gameObject.transform.position == temp)
								{
									shipInfo.gameObject.transform.FindChild("FishWorkButton").gameObject.active = false;
								}
								
								// Casts from 20 above to 50 below the ship. If the first thing hit
								// is a SeaRefreshTile(Clone), the FishWorkButton is disabled.
								if(Physics.Linecast(transform.position+new Vector3(0, 20, 0),transform.position + new Vector3(0,-50,0), out hit))
								{
									if(hit.transform.name == "SeaRefreshTile(Clone)")
									{
										shipInfo.gameObject.transform.FindChild("FishWorkButton").gameObject.active = false;
									}
									
								}
								
								// The transition list is widened to include ShipSelectSeaState
								// before requesting it.
								transition= new string[2]{"ShipSelectSeaState", "ShipWorkReadyState"};
								SendMessage("SetState","ShipSelectSeaState");
							}
							
							// Both managers come from the object tagged QuestManager. The tooltip
							// text changes on tutorial step TQ_002, or on TQ_006 while a quest is
							// active, and needs a Tutorial_Message(Clone) object to exist.
							TutorialManager tmm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
							QuestManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
							if(tmm.TutorialReturn()=="TQ_002" || (tmm.TutorialReturn()=="TQ_006"&&tm.isQuesting))
							{
								Tutorial_ToolTipController cntr = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
								if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
								{cntr.ChangeText("Selected boats can be moved to empty ocean to choose what type of fish to catch");}
								else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN")
								{cntr.ChangeText("选择过的船舶移到空海，可以选择捕鱼类型");}
								else
								{cntr.ChangeText("선택된 배를 빈 바다로 이동 시켜 어업 종류를 선택 할 수 있습니다.");}
							}
						}
					}
				}
				else if(Application.loadedLevelName == "LevelFriend")
				{
					// Friend-map help works as in ShipWorkEndState: the ship is marked "Y", and an
					// action worth the visitor's level × 3 is recorded and shown.
					if(fmm.raycastController.hit.collider.gameObject == controller.collider || 
					   fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						if((difVector<20)&&(fmm.helpCount>0)&&(controller.friendYN=="N"))
						{
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject,
							iTween.Hash("a",0,
							"time",0.5,
							"oncomplete","HideIcon",
							"oncompletetarget",gameObject));
							controller.friendYN="Y";
							pmc.AddAction(controller.item_id, controller.map_ID , 0 , pmc.level*3);
							fmm.HelpCountM();
							fmm.HelpCount();
							DropFishIcon(pmc.level*3);
							GameObject qm = GameObject.FindGameObjectWithTag("QuestManager00");
							Sub_QuestManager subQm = qm.GetComponent<Sub_QuestManager>();
							subQm.QuestCountUp("help", 1);
						}
					}
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// Target of the iTween oncomplete "HideIcon" message sent when the Sleep icon fade finishes.
	/// </summary>
	void HideIcon()
	{
		controller.HideIcon();
	}
	
	/// <summary>
	/// Switches straight to ShipWorkingState and leaves any open info panel in place.
	/// </summary>
	public void SelectSea()
	{
		SendMessage("SetState","ShipWorkingState");
	}
	
	/// <summary>
	/// Spawns the helper marker 70 units above the ship with the friend's ID and picture URL.
	/// </summary>
	void HelpFriend()
	{
		GameObject child = Instantiate(controller.helpFriend) as GameObject;
		Vector3 temp = gameObject.transform.position;
		temp.y += 70f;
		
		child.transform.position = temp;
		
		SpriteText friend = child.transform.FindChild("FriendID").GetComponent("SpriteText") as SpriteText;
		friend.Text = controller.friendID;
		
		FriendPic pic = child.transform.FindChild("FriendPic").GetComponent("FriendPic") as FriendPic;
		pic.picUrl = controller.friendPicture;
	}
	/// <summary>
	/// Shows a getFish icon, then adds fish capped by free warehouse space: 100 space, 95 held and
	/// getFish 10 adds 5.
	/// </summary>
	void DropFishIcon()
	{
		Vector3 temp = transform.position+transform.up*5f+transform.right*10f;
		GameObject iconObject = Instantiate(controller.fishIconPrefab, temp, Quaternion.identity) as GameObject;
		iconObject.SendMessage("SetFishValue", controller.getFish, SendMessageOptions.DontRequireReceiver);
		
		playerObject = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = playerObject.GetComponent<PlayerManager>();
		
		int temp2 = playerManager.hasWarehouse-playerManager.hasFish;
		if(temp2 > controller.getFish)
		{
			playerManager.AddFish(controller.getFish);
		}
		else
		{
			playerManager.AddFish(temp2);
		}
	}
	
	/// <summary>
	/// Icon only: shows the given value 5 units above the ship and changes no fish counts.
	/// </summary>
	public void DropFishIcon(int _value)
	{
		Vector3 temp = transform.position+transform.up*5f;
		GameObject iconObject = Instantiate(controller.fishIconPrefab, temp, Quaternion.identity) as GameObject;
		iconObject.SendMessage("SetFishValue", _value, SendMessageOptions.DontRequireReceiver);
		
	}
}
