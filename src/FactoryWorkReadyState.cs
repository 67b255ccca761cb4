/*
 * Idle state of a factory that waits for a tap, with behaviour split by the loaded scene: "Level"
 * for the player's own town and "LevelFriend" for a visited town. Start sets the idle visuals and
 * picks the icon. A mouse press records its time and screen position, and Update treats a release
 * within 0.5 seconds and under 20 pixels of that point as a tap. In the own town a tap pays the
 * cost and sends SetState with FactoryWorkingState. In a friend's town it spends one help and then
 * fades the Sleep icon until iTween calls HideIcon.
 */
using UnityEngine;

public class FactoryWorkReadyState : State {

	private FactoryController controller;
	private RaycastHit hitInfo;
	private CostBehaviour cost;
	private Vector3 goPosition;

	private float startTime;
	private Vector3 hitPosi;

	private PlayerManager playerManager;
	PlayerManagerC pmc;
	FriendMapManager fmm;

	void Start () {
		if(Application.loadedLevelName == "Level"){
			GameObject pm = GameObject.FindGameObjectWithTag("PlayerManager"); 
			playerManager = pm.GetComponent<PlayerManager>();
		}else if(Application.loadedLevelName == "LevelFriend"){
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
		}
		// Holds the one state name that Update later sends through SetState.
		this.transition = new string[]{"FactoryWorkingState"};
		controller = GetComponent<FactoryController>();
		cost = GetComponent<CostBehaviour>();
		
		// Each object is null-checked, so a factory without smoke, sign or off marker still
		// starts; together they give the idle look.
		if(controller.smoke){
			controller.smoke.active = false;
		}
		
		if(controller.neonSign){
			controller.neonSign.active = false;
		}
		if(controller.workOff){
			controller.workOff.active = true;
		}
		if(Application.loadedLevelName == "Level"){
			controller.ShowIcon();
			controller.situationIcon.SendMessage ("SetIconType", SituationIconController.IconType.Sleep);
		}else if(Application.loadedLevelName == "LevelFriend"){
			fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
			// "N" means this factory has not been helped yet, and help is offered only while the
			// visitor has helps left.
			if(fmm.helpCount > 0 && controller.friendYN == "N" ){
				ShowIcon();
				controller.situationIcon.SendMessage ("SetIconType", SituationIconController.IconType.help);
			}
			// "Y" means the factory was already helped, so the helper's ID and picture are shown
			// instead.
			if(controller.friendYN == "Y"){
				HelpFriend();
			}
		}
	}

	void ShowIcon(){
		controller.ShowIcon();
	}
	//friend help
	void HelpFriend(){
		GameObject friendHelp = Instantiate(controller.helpFriend) as GameObject;
		Vector3 friendHelpP = this.gameObject.transform.position;
		// Places the helper marker 135 units above the factory.
		friendHelpP.y = friendHelpP.y + 135f;
		friendHelp.transform.position = friendHelpP;

		SpriteText friendID = (SpriteText)(friendHelp.transform.FindChild("FriendID")).GetComponent("SpriteText");
		friendID.Text = controller.friendID;

		FriendPic friendPic = (FriendPic)(friendHelp.transform.FindChild("FriendPic")).GetComponent("FriendPic");
		friendPic.picUrl = controller.friendPicture;
	}

	void Update () {		
		if(Input.GetMouseButtonDown(0)){
			// Press time and position are kept for the tap tests on hold and release.
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}

		if(Input.GetMouseButton(0) && Time.time - startTime < 0.5f){
			Ray ray;
			bool charYN = true;
			// Uses the second camera in the list, so at least two cameras must exist; a hit on the
			// GUI or FriendGUI layers blocks the action.
			ray  = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			charYN = true;
			if (Physics.Raycast(ray, out hitInfo)) {
				if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")){
					charYN = false;
				}
			}
			if(charYN && Application.loadedLevelName == "Level"){
				controller.ControllerMove();
			}
		}
		
		if(Input.GetMouseButtonUp(0) && Time.time - startTime < 0.5f){
			
			Ray ray;
			bool charYN = true;
			ray  = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			charYN = true;
			if (Physics.Raycast(ray, out hitInfo)) {
				if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")){
					charYN = false;
				}
			}
			if(charYN){
				// Screen-pixel drift between press and release; for example, a press at (100,100)
				// and a release at (110,110) gives about 14.1, under 20, so it counts as a tap.
				float distance = Vector3.Distance(hitPosi,Input.mousePosition);

				if(Application.loadedLevelName == "Level"){
					controller.ControllerDel();
					controller.ControllerRotate();
					// Tests the hit recorded by the player manager's raycast controller, not the
					// local hitInfo; the factory itself or its Sleep icon both count.
					if(playerManager.raycastController.hit.collider == collider || playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider){ //set state work

						// Any move or remove mode, or an open cancel icon, stops the purchase.
						if(!playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove && !GameObject.FindWithTag("Icon_Cancel") && distance < 20){
							// Returning before Buy leaves the player uncharged and the state
							// unchanged.
							if(!cost.IsPossibleBuy()){
								return;
							}
							cost.Buy();
							this.SendMessage("SetState", "FactoryWorkingState");
							
							if(Application.loadedLevelName == "Level"){
								GameObject questManager = GameObject.FindGameObjectWithTag("QuestManager");
								Sub_QuestManager sub_questManager = questManager.GetComponent<Sub_QuestManager>();
								sub_questManager.QuestCountUp("factorywork", 1);
							}//end if
							
							TutorialManager tutorialManager;
							tutorialManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
							// Tutorial step TQ_005 ends here, and the reward text is chosen by
							// country, with Korean as the fallback.
							if(tutorialManager.TutorialReturn() == "TQ_005"){
								tutorialManager.CircleOff();
								GameObject a = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
								Tutorial_Reward b = a.GetComponent<Tutorial_Reward>();
								
								if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
									b.Setting(3, "Our town is a great place to dry fish thanks to the nice weather. You will have work harder to keep up with my speed!", 1600, 11, 1);
								}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
									b.Setting(3, "我们的城市在好天气时是一个制作鱼干的好地方。你要努力工作确保赶上我的速度。", 1600, 11, 1);
								}else{
									b.Setting(3, "우리 도시는 항상 날씨가 좋아서 생선을 건조시키기 정말 좋은 것 같네요. \n앞으로도 제 속도를 따라오시려면 시장님이 좀 더 분발하셔야겠는데요?", 1600, 11, 1);
								};
								
							}//end if
						}
					}
				}else if(Application.loadedLevelName == "LevelFriend"){
					if(fmm.raycastController.hit.collider == collider || fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider){ //set state work
						if(distance < 20 && fmm.helpCount > 0 && controller.friendYN == "N"){
							
							// Set first, so later taps fail the "N" test and a factory is helped
							// only once.
							controller.friendYN = "Y";
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject , iTween.Hash("a", 0, "time", 0.5, "oncomplete", "HideIcon", "oncompletetarget", gameObject));
							// The reward is three times the player level; at level 4 both
							// AddAction and DropCoinIcon get 12.
							pmc.AddAction(controller.id, controller.map_ID, pmc.level * 3, 0);
							fmm.HelpCountM();
							fmm.HelpCount();
							controller.DropCoinIcon(pmc.level * 3);
							
							Sub_QuestManager sq = GameObject.FindGameObjectWithTag("QuestManager00").GetComponent<Sub_QuestManager>();
							sq.QuestCountUp("help", 1);
						}
					}
				}
			}
		}
	}//end Update
	
	/// <summary>
	/// Runs as the iTween oncomplete callback after the half-second fade.
	/// </summary>
	void HideIcon(){
		controller.HideIcon();
	}//end HideIcon

}//end class
