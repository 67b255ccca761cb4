/*
 * Handles close buttons on popup windows, most of which close by destroying the button's parent.
 * ClickButton also moves tutorial steps TQ_014 and TQ_016 forward by matching the step code and
 * the parent window's name. It shows reward popups, tooltip text and pointer arrows in English,
 * Chinese or Korean, chosen by the Country value on the UID object. Other methods tear down trade
 * windows and warnings found by name, and TutorialCheck runs 0.3 seconds after Start to point at
 * the OK button.
 */
using UnityEngine;

public class CloseButton : MonoBehaviour {
	
    public GameObject NextNotice;
	// Use this for initialization
	void Start () {
        // Runs TutorialCheck once, 0.3 seconds after this button starts.
        Invoke("TutorialCheck", 0.3f);
	}

    public void ClickButton()
    {   
        // Outside the scene named Level, or for Button_LikeOK, the tutorial checks are skipped and
        // only the parent window is destroyed.
        if(gameObject.name == "Button_LikeOK" || Application.loadedLevelName != "Level") // 일반적으로 쓰는 버튼일 경우는 부모만 파괴
        {
            Destroy(transform.parent.gameObject);
            return;
        }
        // Both managers sit on the object tagged QuestManager; each branch below needs a matching
        // tutorial code and a quest in progress.
        TutorialManager tutorialManager = (TutorialManager)GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
        QuestManager questManager = (QuestManager)GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

        if (tutorialManager.TutorialReturn() == "TQ_014" && questManager.isQuesting && gameObject.transform.parent.gameObject.name == "Warning_Question_CashShip(Clone)")//캐쉬상인 공격퀘스트 에러창 닫을 떄 튜토리얼메시지 끌때.
        {
            tutorialManager.CircleOff();
            tutorialManager.ResetButton();
        }

        // For step TQ_016 on the congratulation window, removes the highlight, opens a reward
        // popup whose text is chosen by Country (ENG, CHN, otherwise Korean), and deletes the
        // current tutorial message.
        if (tutorialManager.TutorialReturn() == "TQ_016" && questManager.isQuesting && gameObject.transform.parent.gameObject.name == "Warning_Congratration(Clone)") //캐쉬상인 공격퀘스트에  무역시간 
        {
			tutorialManager.CircleOff();
			GameObject tgw = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
	        Tutorial_Reward tR = tgw.GetComponent<Tutorial_Reward>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country =="ENG")
				tR.Setting(0, "Keep in mind that the time required for trading depends on the amount of fish you want to trade", 1900, 65, 7);
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country =="CHN")
				tR.Setting(0, "贸易时间按照贸易量有变动，时间确认一下", 1900, 65, 7);
			else
				tR.Setting(0, "무역을 하는 양에 따라 무역에 걸리는 시간이 다르니, 시간을 잘 확인해보게.", 1900, 65, 7);
			
			if(GameObject.Find("Tutorial_Message(Clone)") != null)
			{
					Destroy(GameObject.Find("Tutorial_Message(Clone)"));
			}
        }

        else if(tutorialManager.TutorialReturn() == "TQ_016" && questManager.isQuesting && gameObject.name == "Button_Exit" && gameObject.transform.parent.gameObject.name == "Warning_JustFinish(Clone)")
        {
        	// Expects the tutorial message object to exist; its text changes to point at the
        	// finish-trading button.
        	Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country =="ENG")
				toolTip.ChangeText("Press 'Finish Now' to prepare to finish trading");
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country =="CHN")
				toolTip.ChangeText("点击‘贸易结束’按钮。 准备贸易结束");
			else
				toolTip.ChangeText("'무역 바로끝내기'버튼을 누르면 무역을 바로 끝낼 준비를 합니다.");
			
		    // The arrow is parented to Trade_Finish_Button and placed 100 units lower on z than
		    // it.
		    if(GameObject.Find("Trade_Finish_Button"))
	        {
	            tutorialManager.CircleOff();
	            GameObject arrow = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
	            arrow.transform.parent = GameObject.Find("Trade_Finish_Button").gameObject.transform;
	            arrow.transform.position = new Vector3(arrow.transform.parent.gameObject.transform.position.x , arrow.transform.parent.gameObject.transform.position.y, arrow.transform.parent.gameObject.transform.position.z -100);
	        }
        }
        
       // Runs on every tutorial path, so the window closes whether or not a step matched.
       Destroy(transform.parent.gameObject);
    }

    public void EventClickButton()
    {
        // Destroy takes effect at the end of the frame, so the lines below still run: a follow-up
        // notice appears when one is set, and the daily reward board opens in every case.
        Destroy(transform.parent.gameObject);
        if (NextNotice != null)
        {
            GameObject notice = Instantiate(NextNotice) as GameObject;
        }
        GameObject dailyBoard = Instantiate(Resources.Load("DailyReward/DailyBoard")) as GameObject;
    }
	
	
    public void WarningErrorExit()
    {
        // Each piece of trade UI is touched only if it is found: the harbor panel is hidden
        // together with its children, and the trade windows and the error and not-ready warnings
        // are destroyed.
        if (GameObject.Find("InformationBg_Harbor"))
        {
            GameObject.Find("InformationBg_Harbor").gameObject.SetActiveRecursively(false);
        }
        if (GameObject.Find("TradeButtonWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
        }
        if (GameObject.Find("TradeWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
        }

        if (GameObject.Find("Warning_Error(Clone)"))
        {
            Destroy(GameObject.Find("Warning_Error(Clone)"));
        }

        if (GameObject.Find("Warning_NotReady(Clone)"))
        {
            Destroy(GameObject.Find("Warning_NotReady(Clone)"));
        }
    }
    /// <summary>
    /// Same trade UI teardown as WarningErrorExit, but it ends with the trade-OK warning instead of
    /// the error ones.
    /// </summary>
    void SuccessErrorExit()
    {
        if (GameObject.Find("InformationBg_Harbor"))
        {
            GameObject.Find("InformationBg_Harbor").gameObject.SetActiveRecursively(false);
        }
        if (GameObject.Find("TradeButtonWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
        }
        if (GameObject.Find("TradeWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
        }

        Destroy(GameObject.Find("Warning_TradeOK(Clone)"));
    }
    /// <summary>
    /// Same teardown, which also closes the just-finish window and the no-cash warning.
    /// </summary>
    void CashExit()
    {
        if (GameObject.Find("InformationBg_Harbor"))
        {
            GameObject.Find("InformationBg_Harbor").gameObject.SetActiveRecursively(false);
        }
        if (GameObject.Find("TradeButtonWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
        }
        if (GameObject.Find("TradeWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
        }
        if (GameObject.Find("Warning_JustFinish(Clone)"))
        {
            Destroy(GameObject.Find("Warning_JustFinish(Clone)").gameObject);
        }
        Destroy(GameObject.Find("Warning_NoCash(Clone)"));
    }
    /// <summary>
    /// Closes the trade window and the trade-OK warning, then has TradeCondition on
    /// TradeButtonWindow refresh its info; all three objects must exist.
    /// </summary>
    void SucceccExit()
    {
        Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
        Destroy(GameObject.Find("Warning_TradeOK(Clone)"));

        GameObject tradeButtonWindow = GameObject.Find("TradeButtonWindow(Clone)");
        TradeCondition tradeCondition = tradeButtonWindow.GetComponent<TradeCondition>();
        tradeCondition.RefreshInfo();
    }
    
    void TutorialCheck()
    {
        // Acts only on the congratulation window, during step TQ_016, while a quest is in
        // progress.
        if (gameObject.transform.parent.gameObject.name == "Warning_Congratration(Clone)")
        {
            TutorialManager tutorialManager = (TutorialManager)GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
            QuestManager questManager = (QuestManager)GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

            if (tutorialManager.TutorialReturn() == "TQ_016" && questManager.isQuesting)
            {
            	Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
				
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country =="ENG")
		        	toolTip.ChangeText("Press OK to complete");
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country =="CHN")
		        		toolTip.ChangeText("点击‘OK’按钮，可以完成任务");
				else
				    toolTip.ChangeText("OK 버튼을 눌러 완료할 수 있습니다.");


                tutorialManager.CircleOff();
                GameObject arrow = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                arrow.transform.parent = GameObject.Find("Button_OK").gameObject.transform;
                // Places the pointer at the OK button, 10 units lower on z than it.
                arrow.transform.position = new Vector3(arrow.transform.parent.gameObject.transform.position.x, arrow.transform.parent.gameObject.transform.position.y, arrow.transform.parent.gameObject.transform.position.z -10);
            }
        }

    }
}
