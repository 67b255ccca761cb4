/*
 * Runs a house's finished-work state: the player collects its reward in the home scene, or helps a
 * friend's house in the friend scene. Start sets HouseWorkingState as the only transition and
 * hides the icon and smoke. It then looks up managers and icons by the loaded scene name, and
 * Update uses the same check to pick its branch. Update times each mouse press, and a quick
 * release close to where it started that lands on this house, or on its Sleep icon, counts as a
 * tap. A tap in the home scene grants coins and experience, updates quests and switches the house
 * to HouseWorkingState.
 */
using UnityEngine;

public class HouseWorkEndState : State
{
	HouseController controller;	//コントローラ
	/// <summary>
	/// Filled by both raycasts in Update, so its value only reflects the last raycast made that
	/// frame.
	/// </summary>
	RaycastHit hitInfo;
	PlayerManager playerManager;
	Ray ray;
	Vector3 goPosition;
	/// <summary>
	/// Set together with hitPosi on each press; the hold and release checks both need less than 0.5
	/// seconds since this time.
	/// </summary>
	float startTime;
	Vector3 hitPosi;

	PlayerManagerC pmc;
	FriendMapManager fmm;


	void Start()
	{
		// 遷移先を設定
		transition = new string[1] {"HouseWorkingState"};

		// コントローラ
		controller = GetComponent<HouseController>();
		
		// アイコン非表示
		controller.HideIcon();
		// Smoke is optional, so it is hidden only when one is assigned.
		if(controller.smoke)
			controller.smoke.active=false;

		if(Application.loadedLevelName=="Level")
		{
			// プレイヤーマネージャ
			GameObject ins =GameObject.FindGameObjectWithTag("PlayerManager");
			// playerManager is assigned only in the home scene; Update reads it only under the
			// same scene check.
			playerManager = ins.GetComponent<PlayerManager>();

			// アイコン表示
			controller.ShowIcon();
			controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.Coin);
		}
		else if(Application.loadedLevelName=="LevelFriend")
		{
			pmc = (PlayerManagerC)GameObject.Find("PlayerManagerC").GetComponent("PlayerManagerC");
			fmm = (FriendMapManager)GameObject.Find("FriendMapManager").GetComponent("FriendMapManager");
			
			// The help icon appears only while the friend map has helps left and this house is
			// still marked "N", meaning not yet helped.
			if(fmm.helpCount >0 && controller.friendYN =="N")
			{
				// アイコン表示
				controller.ShowIcon();
				controller.situationIcon.SendMessage("SetIconType", SituationIconController.IconType.help);
			}

			if(controller.friendYN =="Y")
			{
				// "Y" marks a house that has already been helped, so the helper's name and picture
				// are shown.
				HelpFriend();
			}
		}
	}

	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			 startTime = Time.time;
			 hitPosi = Input.mousePosition;
		}

		// While the button is held within the first half second, a ray that hits the GUI layer
		// blocks ControllerMove.
		if (Input.GetMouseButton(0)&& Time.time - startTime < 0.5f)
		{
			bool touch=true;
			Ray ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			touch=true;
			if (Physics.Raycast(ray,out hitInfo))
			{
				if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")){
				touch=false;
				}
			}
			if(touch)
			{
				if(Application.loadedLevelName=="Level"){
					controller.ControllerMove();	//移動
				}
			}
		}
		
		// マウス上げたとき
		if (Input.GetMouseButtonUp(0)&& Time.time - startTime < 0.5f)
		{
			bool touch=true;
			Ray ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			touch=true;
			if (Physics.Raycast(ray,out hitInfo))
			{
				// On release, both GUI and FriendGUI layer hits cancel the tap.
				if(hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI") 
				   || hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI"))
				{
					touch=false;
				}
			}
			if(touch)
			{
				// ドラッグ終わり
				float len = Vector3.Distance(hitPosi,Input.mousePosition);
				// len is the screen-pixel distance from the press point; a press at (100,100)
				// released at (110,110) gives about 14.1.
				if(Application.loadedLevelName=="Level"){
					controller.ControllerDel();	//削除
					controller.ControllerRotate();	//回転

					// RayがColliderにあたったかどうか
					if (playerManager.raycastController.hit.collider == collider || playerManager.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						// A tap needs no move or remove mode, no Icon_Cancel object and len under
						// 20.
						if(!playerManager.modeMoveA && !playerManager.modeMove && !playerManager.modeRemove && !GameObject.FindWithTag("Icon_Cancel") && len <20)
						{
							//レべルアップチェック
							int exp;
							// Experience is granted only below maxExp; at the cap exp stays 0 and
							// no experience icon drops.
							if(playerManager.maxExp > playerManager.currentExperience)
							{
								exp = controller.completeExpValue;
								controller.DropExpIcon(exp);
							}
							else{
								exp = 0;
							}

							// ビジョンアイコンを隠す
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject,iTween.Hash("a",0,"time",0.5,"oncomplete","HideIcon","oncompletetarget",this.gameObject));
							// The Sleep icon fades to alpha 0 over 0.5 seconds, then calls
							// HideIcon on this object.
							controller.DropCoinIcon(controller.completeCoin);
							base.SendMessage("SetState", "HouseWorkingState");
							controller.ProcessEnd(controller.completeCoin,exp,0);

							// The help2 quest counts only if a friend helped this house; the
							// friend fields are cleared afterwards, so the count is made once.
							if(!string.IsNullOrEmpty(controller.friendID))
							{
								GameObject questmanagerOB = GameObject.FindGameObjectWithTag("QuestManager");
								Sub_QuestManager QM = questmanagerOB.GetComponent<Sub_QuestManager>();
								QM.QuestCountUp("help2",1);		// +1
							}
							
							controller.friendYN = string.Empty;
							controller.friendID = string.Empty;
							controller.friendPicture = string.Empty;

							if(Application.loadedLevelName== "Level") {
								// The house quest counts only for these prefab instance names.
								if(this.gameObject.name=="House_01(Clone)" || this.gameObject.name=="House_02(Clone)" || this.gameObject.name=="House_03(Clone)" 							
									|| this.gameObject.name=="House_04(Clone)" || this.gameObject.name=="House_05(Clone)" || this.gameObject.name=="Facilities_07(Clone)"
									|| this.gameObject.name=="House_cash_01(Clone)")
								{
									GameObject questmanagerOB = GameObject.FindGameObjectWithTag("QuestManager");
									Sub_QuestManager QM = questmanagerOB.GetComponent<Sub_QuestManager>();
									QM.QuestCountUp("house",1);		// +1
								}
							}
						}
					}
				}
				else if (Application.loadedLevelName=="LevelFriend")
				{
					// RayがColliderにあたったかどうか
					if (fmm.raycastController.hit.collider == collider || fmm.raycastController.hit.collider == controller.situationIcon.transform.FindChild("Sleep").collider)
					{
						// The "N" to "Y" change below stops a second help on the same house.
						if(len < 20 && fmm.helpCount > 0 && controller.friendYN =="N")
						{
							// ビジョンアイコンを隠す
							iTween.ColorTo(controller.situationIcon.transform.FindChild("Sleep").gameObject,iTween.Hash("a",0,"time",0.5,"oncomplete","HideIcon","oncompletetarget",this.gameObject));

							controller.friendYN ="Y";

							// マネージャーにカウント分増やす
							pmc.AddAction(controller.id,controller.map_ID,(pmc.level * 3),0);

							fmm.HelpCountM(); // カウントだけ-1
							fmm.HelpCount(); // アイコン表示分はカウントダウンする
							controller.DropCoinIcon(pmc.level * 3);

							// クエスト報告
							GameObject questmanagerOB = GameObject.FindGameObjectWithTag("QuestManager00");
							// The friend scene looks for the "QuestManager00" tag, not
							// "QuestManager".
							Sub_QuestManager QM = questmanagerOB.GetComponent<Sub_QuestManager>();
							QM.QuestCountUp("help",1);		// +1
							
						}
					}
				}
			}
		}
		
	}

	// アイコン削除
	void HideIcon()
	{
		// Target of the iTween oncomplete callback after the Sleep icon fade.
		controller.HideIcon();
	}

	void HelpFriend()
	{
		// 手伝った友達を表示する
		GameObject myInstance = Instantiate(controller.helpFriend) as GameObject;
		Vector3 posi = gameObject.transform.position;
		// Places the helper display 135 units above the house.
		posi.y += 135;
		myInstance.transform.position = posi;

		// text set
		SpriteText st =(SpriteText)myInstance.transform.FindChild("FriendID").GetComponent("SpriteText");
		st.Text = controller.friendID;
		
		// image
		FriendPic fp =(FriendPic)myInstance.transform.FindChild("FriendPic").GetComponent("FriendPic");
		fp.picUrl = controller.friendPicture;	
	}
}
