/*
 * Drives one entry of the build menu: it fills its labels from inspector values, tints itself by
 * whether the item is available, and on a click either prices and spawns a placement preview or
 * buys a ship. Start reads the player's country, chains the next menu button into the same scroll
 * list, and starts StartInit, which waits until the end of the frame and then sets the text and
 * tint. Update compares PlayerManager's level and expansion counts with the snapshot StartInit
 * took, and reruns StartInit when any of them rises. ClickButton stores the prefab's CostBehaviour
 * in pp, and CashShipBuy later relies on it. Tutorial steps, identified by code strings, add
 * pointers and hints in both Start and ClickButton.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Behaviour depends on substrings of this GameObject's name (Deco, Ship, Warehouse, Expand,
/// Factory, House, Facilities, Cash). Renaming a button in the scene changes which labels it fills
/// and which purchase path a click takes.
/// </summary>
public class BuildButton : MonoBehaviour {

	/// <summary>
	/// Path under Resources/Prefab/ of the preview prefab. ClickButton and CashShipBuy both load
	/// it.
	/// </summary>
	public string previewPrefabString;
	/// <summary>
	/// Prices in the two currencies, of which one applies per button. Names containing Cash show
	/// and charge cash; all other names use coin. ClickButton zeroes the unused currency on the
	/// CostBehaviour.
	/// </summary>
	public int coin;
	public int cash;
	/// <summary>
	/// Player level needed. When it is above PlayerManager.level, the button is dimmed and a click
	/// does nothing beyond writing the price onto the prefab.
	/// </summary>
	public int requireLevel;
	
	/// <summary>
	/// useFish is shown only on Factory buttons. getCoin is shown on Factory, House and Facilities
	/// buttons. Other buttons never read either value.
	/// </summary>
	public int useFish;
	public int getCoin;
	
	/// <summary>
	/// Displayed as-is on Factory, House, Facilities and Warehouse buttons.
	/// </summary>
	public string buildTime;
	
	/// <summary>
	/// itemName is used when MyCountry is KOR; the other three are used for ENG, INA and CHN. Any
	/// other country code leaves buildNameText with whatever text it already had.
	/// </summary>
	public string itemName;
	public string itemName_Eng;
    public string itemName_Ina;
    public string itemName_Chn;
	
	/// <summary>
	/// StartInit fills and tints these labels and sprites. buildTimeText, useFishText, getCoinText
	/// and waterIcon may be absent on some buttons, so the level-lock and available tint branches
	/// check those for null.
	/// </summary>
	public SpriteText buildLevelText;
	public SpriteText buildNameText;
	public SpriteText buildTimeText;
	
	public SpriteText useFishText;
	public SpriteText getCoinText;
	
	public SpriteText buildMoneyText;
	
	public Sprite buildImage;
	public Sprite levelBG;
	
	public GameObject Warning;
	
	/// <summary>
	/// Prefab spawned when the harbour already holds maxShipCount ships. If it is left unassigned,
	/// ClickButton skips the ship limit check entirely.
	/// </summary>
	public GameObject warning_ShipLimit;
	
	PlayerManager playerManager;
	Color originalColor;
	
	/// <summary>
	/// CostBehaviour on the loaded prefab asset, not on a scene instance. ClickButton sets it on
	/// each click, and CashShipBuy calls Buy on it, so CashShipBuy needs an earlier ClickButton on
	/// this same button.
	/// </summary>
	CostBehaviour pp;
	
	/// <summary>
	/// oColor and originalColor are scratch copies of the current material colour. Only RGB is
	/// overwritten, so alpha is kept.
	/// </summary>
	Color oColor;
	
	/// <summary>
	/// Snapshot of PlayerManager.level, expandGround and expandSea, taken at the end of StartInit.
	/// Update reruns StartInit when any of them has grown since the snapshot.
	/// </summary>
	int preLevel;
	int exGround;
	int exSea;
	int i=1;
	
	
	/// <summary>
	/// Extra icon tinted with the rest of the button. The Expand_Sea lock branch uses it without a
	/// null check.
	/// </summary>
	public GameObject waterIcon;
	/// <summary>
	/// Name of the next button prefab under Resources/Prefab/UIScroll/. When it is set, this button
	/// appends that prefab to its scroll list, and that button can append the next one in turn. A
	/// menu is therefore built as a chain of buttons.
	/// </summary>
	public string nextButtonString;
	/// <summary>
	/// Scroll list three parents up from this button. It is set only when nextButtonString is
	/// non-empty.
	/// </summary>
	UIScrollList sl;
	
	UID_Info uinfo;
	/// <summary>
	/// Country code from the UID object, read once in Start. Label text and the cash-ship dialogue
	/// name follow it.
	/// </summary>
	string MyCountry;
	
	/// <summary>
	/// Runs once. StartInit is deferred to the end of the frame, while the tutorial pointers below
	/// are placed immediately.
	/// </summary>
	void Start () 
	{
		uinfo = GameObject.FindGameObjectWithTag("UID").GetComponent<UID_Info>();
		MyCountry = uinfo.Country;
		
		// An empty string marks the last button of its chain.
		if(nextButtonString != string.Empty)
		{
			// Assumes the button sits exactly three levels below the object that holds the
			// UIScrollList.
			GameObject popclone = gameObject.transform.parent.parent.parent.gameObject;
			sl= popclone.GetComponent("UIScrollList") as UIScrollList;
			StartCoroutine(AddListButton(nextButtonString));
		}
		
		StartCoroutine(StartInit());
        // Both managers live on the QuestManager-tagged object. The pointer blocks below fire only
        // in the scene named Level while a quest is running.
        TutorialManager tutorialmanager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
        QuestManager questmanager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
        // For each tutorial step that targets a build button, a pointer is placed 42.5 units left
        // of the matching button, with z fixed at -30. The pointer is instantiated before its
        // target is looked up. If that button is absent, the pointer stays unparented at the
        // prefab's own position.
        if (tutorialmanager.TutorialReturn() == "TQ_001" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            // GameObject.Find skips inactive objects, so a hidden target button gets no pointer
            // parent.
            if (GameObject.Find("Ship01"))
            {
                go.transform.parent = GameObject.Find("Ship01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }

        // Same pattern for step TQ_003, targeting the Factory_01 button; the blocks below repeat
        // it for other steps and buttons.
        if (tutorialmanager.TutorialReturn() == "TQ_003" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("Factory_01"))
            {
                go.transform.parent = GameObject.Find("Factory_01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
        if (tutorialmanager.TutorialReturn() == "TQ_008" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("Warehouse_01"))
            {
                go.transform.parent = GameObject.Find("Warehouse_01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
        if (tutorialmanager.TutorialReturn() == "TQ_010" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("Deco_Road01"))
            {
                go.transform.parent = GameObject.Find("Deco_Road01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
        if (tutorialmanager.TutorialReturn() == "TQ_011" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("House_01"))
            {
                go.transform.parent = GameObject.Find("House_01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
        if (tutorialmanager.TutorialReturn() == "TQ_013" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("Facilities_sea_01"))
            {
                go.transform.parent = GameObject.Find("Facilities_sea_01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
        if (tutorialmanager.TutorialReturn() == "TQ_014" && questmanager.isQuesting && Application.loadedLevelName == "Level")
        {
            tutorialmanager.CircleOff();
            GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer"));

            if (GameObject.Find("Ship_Cash_01"))
            {
                go.transform.parent = GameObject.Find("Ship_Cash_01").gameObject.transform;
                go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 42.5f, go.transform.parent.gameObject.transform.position.y, -30);
            }
        }
	}
	
	/// <summary>
	/// Yielding a plain object suspends the coroutine until the next frame. The method then adds go
	/// to the scroll list.
	/// </summary>
	IEnumerator AddListItem(GameObject go)
	{
		yield return go;
		sl.CreateItem(go);
	}
	
	/// <summary>
	/// Uses the same one-frame wait, then loads the next button prefab by name and passes it to the
	/// scroll list's CreateItem. Resources.Load gives null when no prefab has that name.
	/// </summary>
	IEnumerator AddListButton(string nbs)
	{
		yield return nbs;
		GameObject popbase = Resources.Load("Prefab/UIScroll/" + nbs) as GameObject;

		sl.CreateItem(popbase);
	}
	
	/// <summary>
	/// Refreshes labels and tint. Because the wait ends in the same frame as the Update that
	/// started it, the snapshot at the bottom is current by the next Update. One counter increase
	/// therefore causes one rerun.
	/// </summary>
	IEnumerator StartInit()
	{
		yield return new WaitForEndOfFrame();
		playerManager = GameObject.Find("PlayerManager").GetComponent("PlayerManager") as PlayerManager;
		
		// Any Preview-tagged object still in the scene is destroyed whenever this button
		// refreshes.
		Destroy(GameObject.FindWithTag("Preview"));
		
		oColor = gameObject.renderer.material.color;
		
		// All label writes are skipped when buildLevelText is unassigned, but the tint code below
		// still runs.
		if(buildLevelText)
		{
			buildLevelText.Text = requireLevel.ToString();
			
			// A name may match several blocks. For example, Ship_Cash_01 matches Ship here and
			// Cash below, so it gets its localised name and shows the cash price.
			if(this.gameObject.name.ToString().Contains("Deco") ||
			   this.gameObject.name.ToString().Contains("Ship")||
			   this.gameObject.name.ToString().Contains("Warehouse") ||
			   this.gameObject.name.ToString().Contains("Expand"))
			{
				if(MyCountry == "KOR")
				{
					buildNameText.Text = itemName.ToString();
				}
				else if(MyCountry == "ENG")
				{
					buildNameText.Text = itemName_Eng.ToString();
				}
				else if(MyCountry == "CHN")
				{
					buildNameText.Text = itemName_Chn.ToString();
				}
				else if(MyCountry == "INA")
				{
					buildNameText.Text = itemName_Ina.ToString();
				}
				
			}
			
			// Factory buttons also show build time, fish used and coin earned.
			if(this.gameObject.name.ToString().Contains("Factory"))
			{
				if(MyCountry == "KOR")
				{
					buildNameText.Text = itemName.ToString();
				}
				else if(MyCountry == "ENG")
				{
					buildNameText.Text = itemName_Eng.ToString();
				}
				else if(MyCountry == "CHN")
				{
					buildNameText.Text = itemName_Chn.ToString();
				}
				else if(MyCountry == "INA")
				{
					buildNameText.Text = itemName_Ina.ToString();
				}
				
				
				buildTimeText.Text = buildTime.ToString();
				
				useFishText.Text = useFish.ToString();
				getCoinText.Text = getCoin.ToString();
			}
			
			// House and Facilities buttons show build time and coin earned, but no fish.
			if(this.gameObject.name.ToString().Contains("House") ||
			   this.gameObject.name.ToString().Contains("Facilities"))
			{
				if(MyCountry == "KOR")
				{
					buildNameText.Text = itemName.ToString();
				}
				else if(MyCountry == "ENG")
				{
					buildNameText.Text = itemName_Eng.ToString();
				}
				else if(MyCountry == "CHN")
				{
					buildNameText.Text = itemName_Chn.ToString();
				}
				else if(MyCountry == "INA")
				{
					buildNameText.Text = itemName_Ina.ToString();
				}
				
				buildTimeText.Text = buildTime.ToString();
				getCoinText.Text = getCoin.ToString();
			}
			
			// The two checks are complementary, so exactly one of coin or cash reaches
			// buildMoneyText.
			if(!this.gameObject.name.ToString().Contains("Cash"))
			{
				buildMoneyText.Text = coin.ToString();
			}
			
			if(this.gameObject.name.ToString().Contains("Cash"))
			{
				buildMoneyText.Text = cash.ToString();
			}
			
			// Warehouse buttons also get the build time.
			if(this.gameObject.name.ToString().Contains("Warehouse"))
			{
				buildTimeText.Text = buildTime.ToString();
			}
		}
		
		// The order of checks matters. The expansion caps come before the level rule, so an
		// Expand_Sea button with expandSea at 30 stays dim even when the level requirement is met.
		// Dim means RGB 0.2; the final else sets 0.5, the tint for an available item.
		if(this.gameObject.name.ToString().Contains("Expand_Sea")
			&& playerManager.expandSea >= 30)
		{
			originalColor = gameObject.renderer.material.color;
			
			originalColor.r = 0.2f;
			originalColor.g = 0.2f;
			originalColor.b = 0.2f;
			
			gameObject.renderer.material.color = originalColor;
			
			buildLevelText.renderer.material.color = originalColor;
			buildNameText.renderer.material.color = originalColor;
			
			buildMoneyText.renderer.material.color = originalColor;
			
			buildImage.renderer.material.color = originalColor;
			levelBG.renderer.material.color = originalColor;
			
			waterIcon.renderer.material.color = originalColor;
		}
		else if(this.gameObject.name.ToString().Contains("Expand_Ground")
			&& playerManager.expandGround >= 23)
		{
			originalColor = gameObject.renderer.material.color;
			
			originalColor.r = 0.2f;
			originalColor.g = 0.2f;
			originalColor.b = 0.2f;
			
			gameObject.renderer.material.color = originalColor;
			
			buildLevelText.renderer.material.color = originalColor;
			buildNameText.renderer.material.color = originalColor;
			
			buildMoneyText.renderer.material.color = originalColor;
			
			buildImage.renderer.material.color = originalColor;
			levelBG.renderer.material.color = originalColor;
		}
		else if(requireLevel > playerManager.level)
		{
			originalColor = gameObject.renderer.material.color;
			
			originalColor.r = 0.2f;
			originalColor.g = 0.2f;
			originalColor.b = 0.2f;
			
			gameObject.renderer.material.color = originalColor;
			buildLevelText.renderer.material.color = originalColor;
			buildNameText.renderer.material.color = originalColor;
			
			buildMoneyText.renderer.material.color = originalColor;
			
			buildImage.renderer.material.color = originalColor;
			levelBG.renderer.material.color = originalColor;
			
			if(buildTimeText)
			{
				buildTimeText.renderer.material.color = originalColor;
			}
			if(useFishText)
			{
				useFishText.renderer.material.color = originalColor;
			}
			if(getCoinText)
			{
				getCoinText.renderer.material.color = originalColor;
			}
			if(waterIcon)
			{
				waterIcon.renderer.material.color = originalColor;
			}
		}
		else
		{
			oColor = gameObject.renderer.material.color;
			
			oColor.r = 0.5f;
			oColor.g = 0.5f;
			oColor.b = 0.5f;
			
			gameObject.renderer.material.color = oColor;
			
			buildLevelText.renderer.material.color = oColor;
			buildNameText.renderer.material.color = oColor;
			
			buildMoneyText.renderer.material.color = oColor;
			
			buildImage.renderer.material.color = oColor;
			levelBG.renderer.material.color = oColor;
			if(buildTimeText)
			{
				buildTimeText.renderer.material.color = oColor;
			}
			if(useFishText)
			{
				useFishText.renderer.material.color = oColor;
			}
			if(getCoinText)
			{
				getCoinText.renderer.material.color = oColor;
			}
			if(waterIcon)
			{
				waterIcon.renderer.material.color = oColor;
			}
		}
		
		// Snapshot for Update's comparisons. Taking it after tinting means only later increases
		// cause another rerun.
		preLevel = playerManager.level;
		exGround = playerManager.expandGround;
		exSea = playerManager.expandSea;
	}
	
	/// <summary>
	/// Polls every frame. For example, preLevel 4 with level 5 gives 4 + 1 &lt;= 5, so StartInit
	/// reruns. If several counters rise at once, each starts its own coroutine doing the same work.
	/// </summary>
	void Update () 
	{
		if(gameObject.active && playerManager != null)
		{
			if(preLevel + 1 <= playerManager.level)
			{
				StartCoroutine(StartInit());
			}
			
			if(exGround + 1 <= playerManager.expandGround)
			{
				StartCoroutine(StartInit());
			}
			
			if(exSea + 1 <= playerManager.expandSea)
			{
				StartCoroutine(StartInit());
			}
		}
	}
	
	/// <summary>
	/// Click entry point. It closes the tutorial panel and copies this button's price and level
	/// onto the preview prefab's CostBehaviour. If the player's level is high enough, it then takes
	/// one of three paths: coin ship, cash ship, or any other item.
	/// </summary>
	public void ClickButton()
	{
        QuestManager Qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
        TutorialManager Tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		
		Tm.PanelClose();
        GameObject previewPrefab = Resources.Load("Prefab/" + previewPrefabString) as GameObject;
		// pp is the component on the loaded asset, so the writes below change the asset in memory
		// rather than a scene object.
		pp = previewPrefab.GetComponent("CostBehaviour") as CostBehaviour;
		
		bool cashPrice = this.gameObject.name.ToString().Contains("Cash");
		
		// Only one currency is set; the other is zeroed, which clears a price left by another
		// button.
		if(!cashPrice)
        {
            pp.coin = coin;
            pp.cash = 0;
            pp.requireLevel = requireLevel;
        }
        else
        {
			pp.cash = cash;
            pp.coin = 0;
            pp.requireLevel = requireLevel;
        }
		
		// Below the required level, the click ends here with no feedback.
		if(requireLevel <= playerManager.level)
		{
			// Coin-priced ship: refused with the limit warning when the Ship-tagged objects
			// already number maxShipCount or more; otherwise it is bought at once.
			if(this.gameObject.name.ToString().Contains("Ship") && !this.gameObject.name.ToString().Contains("Cash"))
			{
				HarborController harborController = GameObject.FindWithTag("Harbor").GetComponent("HarborController") as HarborController;
				GameObject[] ships = GameObject.FindGameObjectsWithTag("Ship");
				
				if(this.warning_ShipLimit != null && ships.Length >= harborController.maxShipCount)
				{
					Instantiate(warning_ShipLimit);
				}
				else
				{
					if(pp.IsPossibleBuy())
                	{                                      
                    	// Spawns the ship at a fixed world position, charges through pp.Buy, moves
                    	// the main camera to a fixed spot, and counts the createship quest.
                    	GameObject a = (GameObject)Instantiate(previewPrefab, new Vector3(1550, 20, 1490), Quaternion.identity);
						pp.Buy();
						
						Camera.main.gameObject.transform.position = new Vector3(2938, 1093, 2938f);
						
						GameObject q = GameObject.FindGameObjectWithTag("QuestManager");
						Sub_QuestManager qq = q.GetComponent<Sub_QuestManager>();
						qq.QuestCountUp("createship", 1);                                        
                	}
				}
			}
			else if(this.gameObject.name.ToString().Contains("Ship") && this.gameObject.name.ToString().Contains("Cash"))
			{
				HarborController harborController = GameObject.FindWithTag("Harbor").GetComponent("HarborController") as HarborController;

				if(pp.IsPossibleBuy())
				{
					// Loaded from the Resources root; its Button_OK child carries the dialogue
					// script.
					GameObject qaq = Instantiate((GameObject)Resources.Load("Warning_Question_CashShip")) as GameObject;
					
					Warning_Question_CashShip wqcs = qaq.transform.FindChild("Button_OK").gameObject.GetComponent<Warning_Question_CashShip>();
					
					
					if(MyCountry == "KOR")
					{
						wqcs.Setting(this.gameObject, cash, itemName);
					}
					else if(MyCountry == "ENG")
					{
						wqcs.Setting(this.gameObject, cash, itemName_Eng);
					}
					else if(MyCountry == "INA")
					{
						wqcs.Setting(this.gameObject, cash, itemName_Ina);
					}
					else if(MyCountry == "CHN")
					{
						wqcs.Setting(this.gameObject, cash, itemName_Chn);
					}
				}
			}
			else
			{
				// Every other item: IsPossibleBuy only gates the click, and nothing is charged
				// here.
				if(pp.IsPossibleBuy())
				{
					//xmas2012
					if (this.gameObject.name == "Deco_xmas12_box01")
					{
						if (PlayerPrefs.GetString("TrasureBoxState") == string.Empty ||
						PlayerPrefs.GetString("TrasureBoxState") == null)
						{
							PlayerPrefs.SetString("TrasureBoxState", "0");
							PlayerPrefs.Save();
						}
						else
						{
							if (int.Parse(PlayerPrefs.GetString("TrasureBoxState")) >= 5)
							{
								GameObject a = (GameObject)Instantiate(Resources.Load("xmas_error"));
								return;
							}
							else
							{
								PlayerPrefs.SetString("TrasureBoxState", int.Parse(PlayerPrefs.GetString("TrasureBoxState")) + 1 + string.Empty);
								PlayerPrefs.Save();
							}
						}
					}
					
					// Only one preview may exist. With none present, one is spawned; otherwise the
					// old one is destroyed first. The tutorial blocks after the spawn are the same
					// in both branches.
					if(GameObject.FindWithTag("Preview") == null )
					{
						GameObject a = (GameObject)Instantiate(previewPrefab);
					
						// Hint for step TQ_003 on the Factory_01 button. It reuses the message box
						// if one is open and sets its text by country: ENG, CHN, or the Korean
						// text for everything else, INA included. It then attaches a camera
						// pointer to the object named PreviewFactory_01(Clone).
						if(Tm.TutorialReturn() == "TQ_003" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Factory_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
					            
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽可以建筑在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewFactory_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewFactory_01(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
					
						// Same hint flow for TQ_008 on the Warehouse_01 button.
						if(Tm.TutorialReturn() == "TQ_008" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Warehouse_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽可以建筑在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
					        Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewWarehouse_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewWarehouse_01(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
						
						// TQ_010 on Deco_Road01 uses the same flow, with Chinese and Korean text
						// of its own.
						if(Tm.TutorialReturn() == "TQ_010" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Deco_Road01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽，可以建设路");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 길을 지상으로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
					        Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewRoad(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewRoad(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
						
						// TQ_011 on House_01: the pointer sits 35 units left of the preview and 45
						// units lower on z, rather than on it.
						if(Tm.TutorialReturn() == "TQ_011" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "House_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("建筑通过拖拽可以设置在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewHouse_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewHouse_01(Clone)").gameObject.transform;
					            go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 35, go.transform.parent.gameObject.transform.position.y, go.transform.parent.gameObject.transform.position.z - 45);
					        }
						}
						
						// TQ_013 on Facilities_sea_01 uses the same offset as the house, with its
						// own Korean text.
						if(Tm.TutorialReturn() == "TQ_013" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Facilities_sea_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("建筑通过拖拽可以设置在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 바다 부분으로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewFacilities_sea_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewFacilities_sea_01(Clone)").gameObject.transform;
					            go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 35, go.transform.parent.gameObject.transform.position.y, go.transform.parent.gameObject.transform.position.z - 45);
					        }
						}
					}
					else
					{
						// The old preview is removed at once, so it no longer exists when the new
						// one is spawned and the tutorial lookups below run.
						DestroyImmediate(GameObject.FindWithTag("Preview"));
					
						GameObject a = (GameObject)Instantiate(previewPrefab);
						
						if(Tm.TutorialReturn() == "TQ_003" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Factory_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
					            
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽可以建筑在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewFactory_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewFactory_01(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
					
						if(Tm.TutorialReturn() == "TQ_008" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Warehouse_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽可以建筑在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
					        Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewWarehouse_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewWarehouse_01(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
						
						if(Tm.TutorialReturn() == "TQ_010" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Deco_Road01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("通过拖拽，可以建设路");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 길을 지상으로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
					        Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewRoad(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewRoad(Clone)").gameObject.transform;
					            go.transform.position = go.transform.parent.gameObject.transform.position;
					        }
						}
						
						if(Tm.TutorialReturn() == "TQ_011" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "House_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("建筑通过拖拽可以设置在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 길 근처로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewHouse_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewHouse_01(Clone)").gameObject.transform;
					            go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 35, go.transform.parent.gameObject.transform.position.y, go.transform.parent.gameObject.transform.position.z - 45);
					        }
						}
						
						if(Tm.TutorialReturn() == "TQ_013" && Qm.isQuesting && Application.loadedLevelName == "Level" && this.gameObject.name == "Facilities_sea_01") 
						{
							Tm.CircleOff();
							if (GameObject.Find("Tutorial_Message(Clone)") == null)
							{
					            GameObject Q1 = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));
							}
					        Tutorial_ToolTipController TTC1 = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
							
							if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
							{
								TTC1.ChangeText("Drag and place a building next to roads where it's constructable");
							}
							else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
							{
								TTC1.ChangeText("建筑通过拖拽可以设置在道路旁边。");
							}
							else
							{
								TTC1.ChangeText("건설하고자 하는 건물을 바다 부분으로 드래그 하여 건설 가능한 위치로 이동 시킬 수 있습니다.");
							}
							Tm.CircleOff();
							
					        GameObject go = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera"));
					        
					        if (GameObject.Find("PreviewFacilities_sea_01(Clone)"))
					        {
					            go.transform.parent = GameObject.Find("PreviewFacilities_sea_01(Clone)").gameObject.transform;
					            go.transform.position = new Vector3(go.transform.parent.gameObject.transform.position.x - 35, go.transform.parent.gameObject.transform.position.y, go.transform.parent.gameObject.transform.position.z - 45);
					        }
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Purchase steps for a cash ship. It spawns the ship at the same fixed position as the coin
	/// path, charges through pp, and counts the createship quest, but does not move the camera. pp
	/// must already have been set by ClickButton, which also left coin at 0 and cash at this
	/// button's price.
	/// </summary>
	public void CashShipBuy()
	{
		GameObject go = (GameObject)Instantiate((GameObject)Resources.Load("Prefab/" + previewPrefabString), new Vector3(1550, 20, 1490), Quaternion.identity);
		pp.Buy();
		
		GameObject qqq = GameObject.FindGameObjectWithTag("QuestManager");
		Sub_QuestManager qqqq = qqq.GetComponent<Sub_QuestManager>();
		qqqq.QuestCountUp("createship", 1);                
	}
}
