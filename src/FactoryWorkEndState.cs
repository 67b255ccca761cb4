/*
 * Drives a factory whose work has finished, with the next state listed in transition as
 * FactoryWorkReadyState. Start switches off the smoke and neon sign and turns on workOff. It then
 * shows a coin icon in the "Level" scene, or a help icon in "LevelFriend" when help remains and
 * friendYN is "N". Update compares the press time and position with the release, so that only a
 * quick tap on this factory or its Sleep icon acts. In "Level" that tap collects coins and
 * experience and counts quests, while in "LevelFriend" it records one friend help. playerManager
 * is set only in "Level", and pmc and fmm only in "LevelFriend", so each is read only under the
 * same scene check.
 */
using UnityEngine;

public class FactoryWorkEndState : State {

	/// <summary>
	/// Fetched in Start and used for every visual change and reward call, so Start must run before
	/// Update.
	/// </summary>
	FactoryController controller;
	RaycastHit hitInfo;
	PlayerManager playerManager;
	Ray ray;
	Vector3 goPosition;
	/// <summary>
	/// Set on mouse press and read by the hold and release checks to tell a tap (under 0.5 s) from
	/// a long press.
	/// </summary>
	float startTime;
	/// <summary>
	/// Screen position in pixels at press, compared with the release position to reject drags of 20
	/// pixels or more.
	/// </summary>
	Vector3 hitPosi;

	PlayerManagerC pmc;
	FriendMapManager fmm;

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "Level") {
			GameObject player = GameObject.FindGameObjectWithTag ("PlayerManager");
			playerManager = player.GetComponent<PlayerManager> ();
		} else if(Application.loadedLevelName == "LevelFriend") {
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
		}
		transition = new string[1];
		transition [0] = "FactoryWorkReadyState";

		controller = GetComponent<FactoryController> ();
		if (controller.smoke) {
			controller.smoke.active = false;
		}

		if (controller.neonSign) {
			controller.neonSign.active = false;
		}

		if(controller.workOff) {
			controller.workOff.active = true;
		}
		
		// In "Level" the next block shows the icon again, so there a completed factory still ends
		// up showing the Coin icon.
		if (controller.isComplete) { 
			controller.HideIcon ();
		}

		if (Application.loadedLevelName == "Level") {
			controller.ShowIcon ();
			controller.situationIcon.SendMessage ("SetIconType", SituationIconController.IconType.Coin);
		}

		if (Application.loadedLevelName == "LevelFriend") {
			fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
			// A help icon is offered only while the visitor has helps left and this factory's
			// friendYN is still "N".
			if(fmm.helpCount > 0 && controller.friendYN == "N") {
				controller.ShowIcon ();
				controller.situationIcon.SendMessage ("SetIconType", SituationIconController.IconType.help);
			}

			// "Y" is the value the release handler writes after a help, so those factories show
			// the friend card instead.
			if(controller.friendYN == "Y") {
				HelpFriend();
			}
		}
	}

	/// <summary>
	/// Spawns the helpFriend card 135 units above the factory and fills its FriendID text and
	/// FriendPic URL from the controller's friend fields.
	/// </summary>
	void HelpFriend() {
		GameObject HelpFriend = (GameObject)Instantiate (controller.helpFriend);
		Vector3 HelpFriendPosi = controller.gameObject.transform.position;
		HelpFriendPosi.y += 135;
		HelpFriend.transform.position = HelpFriendPosi;

		SpriteText sT = (SpriteText)HelpFriend.transform.FindChild("FriendID").GetComponent("SpriteText");
		sT.Text = controller.friendID;

		FriendPic fP = (FriendPic)HelpFriend.transform.FindChild("FriendPic").GetComponent("FriendPic");
		fP.picUrl = controller.friendPicture;
	}

	// Update is called once per frame
	void Update () {
				if (Input.GetMouseButtonDown (0)) {
						startTime = Time.time;
						hitPosi = Input.mousePosition;
				}

		// While held within 0.5 s of the press, and with the ray through the second camera hitting
		// no GUI or FriendGUI layer, "Level" calls ControllerMove every frame.
		if (Input.GetMouseButton (0) && Time.time - startTime < 0.5f) { 
			Ray ray;
			bool check = true;

			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			
			check = true;
			
			if (Physics.Raycast(ray, out hitInfo)) {
				
				if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
					check = false;
				}
			}
			
			if(check && Application.loadedLevelName == "Level"){
				controller.ControllerMove();
			}  
		}

		if (Input.GetMouseButtonUp (0) && Time.time - startTime < 0.5f) {

			bool check = true;
			
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			
			check = true;
			
			if (Physics.Raycast(ray, out hitInfo)) {
				
				if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
					check = false;
				}
			}
			
			if(check){
				// Pixel distance from press to release, for example (100,200) to (110,205) gives
				// about 11.2, which counts as a tap.
				float distance = Vector3.Distance(hitPosi, Input.mousePosition);
				if (Application.loadedLevelName == "Level") {
					controller.ControllerDel ();
					controller.ControllerRotate();
					// Accepts the shared raycast hit on this factory's own collider or on the
					// Sleep child of its situation icon.
					if ((playerManager.raycastController.hit.collider == collider) || (playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild ("Sleep").collider)) {
						
						// Collection needs no move or remove mode, no open cancel icon, a tap and
						// a visible situation icon.
						if (!playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove && !GameObject.FindWithTag ("Icon_Cancel") && distance < 20 && controller.situationIcon.active) {
							// Experience drops only while currentExperience is below maxExp,
							// otherwise 0 is passed.
							if (playerManager.maxExp > playerManager.currentExperience) {
								controller.dropExp = controller.completeExpValue;
							} else {
								controller.dropExp = 0;
							}
							
							if(Application.loadedLevelName == "Level") {
								GameObject go = GameObject.FindGameObjectWithTag ("QuestManager");
								Sub_QuestManager qm = go.GetComponent<Sub_QuestManager> ();
								qm.QuestCountUp ("factory", 1);
							}

							controller.HideIcon ();
							controller.ProcessEnd (controller.completeCoin, controller.dropExp, 0);

							// The help2 quest counts only for a factory that carried a friend ID;
							// clearing the three friend fields afterwards stops a later collection
							// from counting it again.
							if(!string.IsNullOrEmpty(controller.friendID)) {
								GameObject go2 = GameObject.FindGameObjectWithTag ("QuestManager");
								Sub_QuestManager qm = go2.GetComponent<Sub_QuestManager> ();
								qm.QuestCountUp("help2", 1);
							}
							
							controller.friendYN = string.Empty;
							controller.friendID = string.Empty;
							controller.friendPicture = string.Empty;


						}
					}
				} else if(Application.loadedLevelName == "LevelFriend") {
					if ((fmm.raycastController.hit.collider == collider) || (fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild ("Sleep").collider)) {
						// Setting friendYN to "Y" before anything else makes a second tap fail
						// this test.
						if(distance < 20 && fmm.helpCount > 0 && controller.friendYN == "N") {
							controller.friendYN = "Y";
							// Fades the Sleep icon's alpha to 0 over 0.5 s, then calls HideIcon on
							// this GameObject.
							iTween.ColorTo(controller.situationIcon.transform.FindChild ("Sleep").gameObject, iTween.Hash("a", 0, "time", 0.5, "oncomplete", "HideIcon", "oncompletetarget", gameObject));
							// Reward is pmc.level times 3, for example level 4 gives 12, which is
							// also the amount shown by DropCoinIcon.
							pmc.AddAction(controller.id, controller.map_ID, pmc.level*3, 0);
							fmm.HelpCountM();
							fmm.HelpCount();
							controller.DropCoinIcon(pmc.level*3);

							GameObject go = GameObject.FindGameObjectWithTag ("QuestManager00");
							Sub_QuestManager qm = go.GetComponent<Sub_QuestManager> ();
							qm.QuestCountUp("help", 1);
						}
					}
				}

				

			}
		}
	}

	/// <summary>
	/// The iTween oncomplete target, which forwards to the controller.
	/// </summary>
	void HideIcon() {
		controller.HideIcon ();
	}
}
