/*
 * Handles a ship that has finished fishing and waits to be collected. Start hides the situation
 * icon, then branches on the loaded scene. On "Level" (the own map) it shows the Fish icon. On
 * "LevelFriend" it shows the help icon or, for a ship already helped, a friend marker. Update
 * treats a left-button release within 0.5 s and under 20 pixels of the press, not over GUI, as a
 * tap on the ship or its Sleep icon. On the own map a tap collects the catch: it spawns a refresh
 * object carrying an "end" action, grants exp, drops icons and returns to ShipWorkReadyState, or
 * shows a warehouse warning. On the friend map a tap spends one help.
 */
using UnityEngine;
using System.Collections;

public class ShipWorkEndState : State
{
	#region Variables.
	
	ShipController controller;
	RaycastHit hitInfo;
	GameObject refreshObject;
	
	GameObject warningWarehouse;
	
	PlayerManager playerManager;
	
	float startTime;
	Vector3 hitPosi;
	
	PlayerManagerC pmc;
	FriendMapManager fmm;
	GameObject playerObject;
	#endregion
	
	// Use this for initialization
	void Start ()
	{
		transition = new string[1]{"ShipWorkReadyState"};
		
		controller = GetComponent<ShipController>();
			
		controller.HideIcon();
		
		// Both scene branches below start from a hidden icon and show it again only when their
		// conditions hold.
		controller.situationIcon.active = false;
		if(Application.loadedLevelName == "Level")
		{
			GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = go.GetComponent<PlayerManager>();
			
			controller.ShowIcon();
			
			controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.Fish);
		}
		else if(Application.loadedLevelName == "LevelFriend")
		{
			pmc = GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC") as PlayerManagerC;
			fmm = GameObject.Find("FriendMapManager").GetComponent("FriendMapManager") as FriendMapManager;
			
			// The help icon appears only while the friend map has helps left and this ship has not
			// been helped (friendYN "N").
			if((fmm.helpCount>0)&&(controller.friendYN=="N"))
			{
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
			}
			
			// friendYN becomes "Y" once a help is given in Update, so a helped ship shows the
			// helper marker instead.
			if(controller.friendYN=="Y")
			{
				HelpFriend();
			}
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// Press time and position are kept so the release can be judged as a tap rather than a
		// hold or drag.
		if(Input.GetMouseButtonDown(0))
		{
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		// The release must come less than 0.5 s after the press. A press at 10.0 s and release at
		// 10.3 s passes; a release at 10.6 s does not.
		if(Input.GetMouseButtonUp(0)&&(Time.time-startTime<0.5f))
		{

			Ray ray2;
			bool isGUI = true;
			
			// The GUI check here uses the second entry of Camera.allCameras rather than looking a
			// camera up by name.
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
				// Screen-pixel distance between press and release; taps need less than 20. A press
				// at (100, 100) and release at (112, 116) gives exactly 20 and is ignored as a
				// drag.
				float difVector = Vector3.Distance(hitPosi,Input.mousePosition);
				
				if(Application.loadedLevelName == "Level")
				{
					if(playerManager.raycastController.hit.collider.gameObject == controller.collider || 
					   playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						// Collection is blocked while any PlayerManager move or remove mode is on
						// or an Icon_Cancel object exists.
						if( 	!playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove 
					    	&& !GameObject.FindWithTag("Icon_Cancel") && difVector<20)
						{
							// The catch is added before the capacity test. The over-capacity
							// branch then calls UseFishBG with the same getFish amount.
							playerManager.AddFishBG(controller.getFish);
							if(playerManager.hasWarehouse >= playerManager.hasFish)
							{
								// The refresh object sits at the ship position shifted by -50 on x
								// and z. A ship at (150, 20, 250) gives (100, 20, 200).
								refreshObject = Instantiate(controller.seaRefreshPrefab) as GameObject;
								
								SeaRefreshController refreshController = refreshObject.GetComponent("SeaRefreshController") as SeaRefreshController;
								// Names containing "Cash" or "cash" get 0.9 × the controller time,
								// others 1.8 ×. A time of 100 gives 90 or 180.
								if(controller.name.Contains("Cash") || controller.name.Contains("cash"))
								{
									refreshController.time = controller.time * 0.9f;
								}
								else
								{
									refreshController.time = controller.time * 1.8f;
								}
								
								Vector3 temp = this.transform.position;
								temp.x -= 50;
								temp.z -= 50;
								refreshObject.transform.position = temp;
								
								
								// Action record for the "end" command: map id, an item_gubun of
								// "3" when the object name contains lowercase "cash" or "1"
								// otherwise, and the caught fish count. The same Hashtable goes to
								// both the refresh object and controller.AddAction.
								Hashtable ht = new Hashtable();
								ht["command"] = "end";
								ht["map_id"] = controller.map_ID;
								
								if(gameObject.name.Contains("cash"))
								{
									ht["item_gubun"] = "3";
								}
								else
								{
									ht["item_gubun"] = "1";
								}
								
								ht["fish_count"] = controller.getFish.ToString();
								controller.fishCount += controller.getFish;
								
								refreshController.action0 = ht;
								
								
								refreshController.cash = 0;
								refreshController.fish = controller.getFish;
								
								// The refresh object gets exp only while currentExperience is
								// below maxExp; otherwise its exp is set to 0 and no exp icon is
								// dropped.
								if(playerManager.maxExp > playerManager.currentExperience)
								{
									int tt = controller.completeExpValue;
									refreshController.exp = controller.completeExpValue;
									
									controller.DropExpIcon(tt);
								}
								else
								{
									refreshController.exp = 0;
								}
								
								controller.AddAction(ht,0,0,0,controller.getFish,controller.completeExpValue);
								
								controller.DropFishIcon(controller.getFish);
								// Ships with a non-empty friendID also advance the "help2" quest
								// count by 1.
								if(!string.IsNullOrEmpty(controller.friendID))	// if this ship is a friend's ship
								{
									GameObject go = GameObject.FindGameObjectWithTag("QuestManager");
									Sub_QuestManager qm = go.GetComponent<Sub_QuestManager>();
									qm.QuestCountUp("help2", 1);
								}
								
								SendMessage("SetState","ShipWorkReadyState");
							}
							else if(playerManager.hasWarehouse < playerManager.hasFish)
							{
								warningWarehouse = Instantiate(controller.warningWarehouse) as GameObject;
								playerManager.UseFishBG(controller.getFish);
							}
							
							// Runs whether or not the warehouse had room. On tutorial step TQ_004
							// with Ship_01(Clone), it clears the highlight circle and shows a
							// reward popup. The popup text is chosen by UID_Info.Country: "ENG",
							// "CHN", or any other value.
							TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
							if(gameObject.name=="Ship_01(Clone)" && tm.TutorialReturn()=="TQ_004")
							{
								tm.CircleOff();
								
								GameObject question = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
								Tutorial_Reward reward = question.GetComponent<Tutorial_Reward>();
								
								if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
								{reward.Setting(3, "Fish can be made into products from various factories, so don't forget to send out fishing boats", 1550, 5, 1);}
								else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN")
								{reward.Setting(3, "在多样类型工厂里制做加工产品，不要懒做！", 1550, 5, 1);}
								else
								{reward.Setting(3, "물고기는 다양한 생산시설에서 가공하여 상품을 만들 수 있으니, 물고기 잡는 것을 게을리하시면 안 되요!", 1550, 5, 1);}
							}
						}
					}
				}
				else if(Application.loadedLevelName == "LevelFriend")
				{
					// Friend-map tap on the ship or its Sleep icon: only untouched ships (friendYN
					// "N") are helped, and only while helps remain.
					if(fmm.raycastController.hit.collider.gameObject == controller.collider || 
					   fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						if((difVector<20)&&(fmm.helpCount>0)&&(controller.friendYN=="N"))
						{
							// Fades the Sleep icon's alpha to 0 over 0.5 s; iTween then calls
							// HideIcon on this ship's object.
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject,
							iTween.Hash("a",0,
							"time",0.5,
							"oncomplete","HideIcon",
							"oncompletetarget",gameObject));
							
							// Marking the ship helped before recording the action stops a second
							// tap from helping it again.
							controller.friendYN="Y";
							// The help reward is the visitor's level × 3. Level 4 records 12 and
							// drops a fish icon showing 12.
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
	/// Places the helpFriend prefab 70 units above the ship and fills in the friend's ID text and
	/// picture URL from the controller.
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
	/// Shows a getFish icon 5 up and 10 right of the ship, then adds fish capped by free warehouse
	/// space (hasWarehouse - hasFish). With 100 space, 95 held and getFish 10, the free space is 5
	/// and 5 is added. When the free space equals getFish, the else branch adds the same amount.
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
	/// Only shows a fish icon with the given value 5 units above the ship; no fish counts change
	/// here.
	/// </summary>
	public void DropFishIcon(int _value)
	{
		Vector3 temp = transform.position+transform.up*5f;
		GameObject iconObject = Instantiate(controller.fishIconPrefab, temp, Quaternion.identity) as GameObject;
		iconObject.SendMessage("SetFishValue", _value, SendMessageOptions.DontRequireReceiver);
		
	}
}
