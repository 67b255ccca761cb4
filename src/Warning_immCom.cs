/*
 * Offers to finish a running job at once for cash. Start reads which kind of object owns the popup
 * from its grandparent's name, takes that object's remaining time and sets the price from it.
 * ClickButton then either shows a cash warning or ends the job through whichever state component
 * was found, and hides the popup.
 */
using UnityEngine;

public class Warning_immCom : MonoBehaviour 
{
	/// <summary>
	/// Price in cash; it stays at this value when no bracket in Start matches.
	/// </summary>
	public int cash = 1;
	private PlayerManager playerManager;

	public SpriteText cashText;
	
	private ImmComplete immcom;
	private FactoryWorkingState fws;
	private HouseWorkingState hws;
	private ShipWorkingState sws;
	private SeaRefreshingState srs;
	private TimerText timer;
	private float currentTime;
	private float ct;
	
	void Start()
	{
		// The grandparent's name must be at least four characters long or Substring throws; its
		// prefix picks the component and timer, and an unmatched prefix leaves ct at 0.
		if (transform.parent.parent.gameObject.name.ToString().Substring(0, 4) == "Fact")
		{
			fws = (FactoryWorkingState)transform.parent.parent.gameObject.GetComponent("FactoryWorkingState");
			timer = (TimerText)(transform.parent.parent.FindChild("TimerText(Clone)")).GetComponent("TimerText");
			ct = timer.currentTime;
		}
		if (transform.parent.parent.gameObject.name.ToString().Substring(0, 4) == "Faci" ||
		    transform.parent.parent.gameObject.name.ToString().Substring(0, 4) == "Hous")
		{
			hws = (HouseWorkingState)transform.parent.parent.gameObject.GetComponent("HouseWorkingState");
			timer = (TimerText)(transform.parent.parent.FindChild("TimerText(Clone)")).GetComponent("TimerText");
			ct = timer.currentTime;
		}
		if (transform.parent.parent.gameObject.name.ToString().Substring(0, 4) == "Ship")
		{
			sws = (ShipWorkingState)transform.parent.parent.gameObject.GetComponent("ShipWorkingState");
			timer = (TimerText)(transform.parent.parent.FindChild("TimerText(Clone)")).GetComponent("TimerText");
			ct = timer.currentTime;
		}
		if (transform.parent.parent.gameObject.name.ToString().Substring(0, 4) == "SeaR")
		{
			srs = (SeaRefreshingState)transform.parent.parent.gameObject.GetComponent("SeaRefreshingState");
			// Sea refreshes take their time from the controller rather than from a TimerText
			// child.
			ct = srs.controller.time;
		}
			
		playerManager = (PlayerManager)GameObject.FindWithTag ("PlayerManager").GetComponent("PlayerManager");	

		// 캐시 적어 끝내기
		if (ct < 3600)
			cash = 1;
		else if (ct < 7200)
			cash = 2;
		else if (ct < 10800) cash = 3;
		else if (ct < 14400) cash = 4;
		else if (ct < 18000) cash = 5;
		else if (ct < 21600) cash = 6;
		else if (ct < 25200) cash = 7;
		else if (ct < 28800) cash = 8;
		else if (ct < 32400) cash = 9;
		else if (ct < 36000) cash = 10;
		else if (ct < 39600) cash = 11;
		else if (ct < 43200) cash = 12;
		else if (ct < 46800) cash = 13;
		else if (ct < 50400) cash = 14;
		else if (ct < 54000) cash = 15;
		else if (ct < 57600) cash = 16;
		else if (ct < 61200) cash = 17;
		else if (ct < 64800) cash = 18;
		else if (ct < 68400) cash = 19;
		else if (ct < 72000) cash = 20;
		else if (ct < 75600) cash = 21;
		else if (ct < 79200) cash = 22;
		else if (ct < 82800) cash = 23;
		else if (ct < 86400) cash = 24;
		else if (ct < 90000) cash = 25;
		else if (ct < 93600) cash = 26;
		else if (ct < 97200) cash = 27;
		else if (ct < 100800) cash = 28;
		else if (ct < 104400) cash = 29;
		else if (ct < 108000) cash = 30;
		else if (ct < 111600) cash = 31;
		else if (ct < 115200) cash = 32;
		else if (ct < 118800) cash = 33;
		else if (ct < 122400) cash = 34;
		else if (ct < 126000) cash = 35;
		else if (ct < 129600) cash = 36;
		else if (ct < 133200) cash = 37;
		else if (ct < 136800) cash = 38;
		else if (ct < 140400) cash = 39;
		else if (ct < 144000) cash = 40;
		else if (ct < 147600) cash = 41;
		else if (ct < 151200) cash = 42;
		else if (ct < 154800) cash = 43;
		else if (ct < 158400) cash = 44;
		else if (ct < 162000) cash = 45;
		else if (ct < 165600) cash = 46;
		else if (ct < 169200) cash = 47;
		else if (ct < 172800) cash = 48;
		else if (ct < 176400) cash = 49;

		// The chain above sets the price at one per started hour: 3599 seconds costs 1 and exactly
		// 7200 costs 3; from 176400 seconds on no branch matches and cash keeps its previous
		// value.
		cashText.Text = cash.ToString ();
	}
	
	public GameObject warningCash;
	
	void ClickButton()
	{
		// When cash is short only a warning popup is spawned, and this popup is still hidden
		// below.
		if (playerManager.hasCash < cash)
		{
			GameObject warningCashObject = Instantiate(warningCash) as GameObject;
		}
		else if (playerManager.hasCash >= cash)
		{
			// Unity objects test true only when assigned and not destroyed; the first one found in
			// the order fws, hws, sws, srs is ended, and the sea refresh is ended without being
			// passed the price.
			if (fws)
			{
				fws.ImmWorkEnd (cash);
			}
			else if (hws)
			{
				hws.ImmWorkEnd (cash);
			}
			else if (sws)
			{
				sws.ImmEndWork (cash);
			}
			else if (srs)
			{
				srs.RefreshEndState ();
			}

			TutorialManager tutorialTarget = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
			QuestManager questmanager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
			
			// The reward popup appears only while tutorial step TQ_007 is the active quest.
			if(tutorialTarget.TutorialReturn() == "TQ_007" && questmanager.isQuesting)
			{
				tutorialTarget.CircleOff();
				GameObject tutorial_reward = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
				Tutorial_Reward script = tutorial_reward.GetComponent<Tutorial_Reward>();
				// Message language follows the Country of the UID object: ENG and CHN have their
				// own text, and any other value falls through to Korean.
				if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG")
				{
					script.Setting(0,"You can use cash to 'Finish Now' when fishing, building etc.",1650, 15, 1);
				}
				else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN")
				{
					script.Setting(0,"不仅鱼，其他方面可以付现金使用‘即时结束’。",1650, 15, 1);
				}
				else
				{
					script.Setting(0,"물고기뿐 아니라 많은 곳에서 캐시를 사용해 '즉시완료'할 수 있으니 참고하게나.",1650, 15, 1);
				}
			}
		}
		// Runs on both paths, so the popup is hidden even when the purchase did not go through.
		gameObject.transform.parent.gameObject.SetActiveRecursively(false);
	}
}
