/*
 * Shows one of two registered missions in a two-tab window. Each fill first clears every label and
 * portrait, then asks the quest manager for both missions as '/'-separated strings. It fills the
 * text from the selected mission and turns on portraits for both slots. isParse1 records which
 * mission is displayed and is exposed through SelectState() to the scripts that complete missions.
 * Content is filled only when the loaded level is named "Level"; elsewhere the window stays
 * cleared.
 */
using UnityEngine;

public class MissionWindowScript : MonoBehaviour {
	// window1에서 주는 서술
	public SpriteText ment;
	/// <summary>
	/// purpose shows the objective plus the current count, and the three reward labels show the raw
	/// field text.
	/// </summary>
	public SpriteText purpose;
	public SpriteText reward_coin;
	public SpriteText reward_exp;
	public SpriteText reward_cash;
	
	/// <summary>
	/// One name plate per giver; only the plate of the displayed mission's giver is turned on.
	/// </summary>
	public GameObject Name_DUFF;
	public GameObject Name_LUCI;
	public GameObject Name_PELIP;
	public GameObject Name_CATHERINE;

	/// <summary>
	/// Portraits come in sets: the ...1 objects belong to slot 1 and the ...2 objects to slot 2.
	/// After a fill, exactly one object of each set is active.
	/// </summary>
	public GameObject cha_DUFF1;
	public GameObject cha_DUFF2;
	public GameObject cha_LUCI1;
	public GameObject cha_LUCI2;
	public GameObject cha_PELIP1;
	public GameObject cha_PELIP2;
	public GameObject cha_CATHERINE1;
	public GameObject cha_CATHERINE2;
	
	/// <summary>
	/// Raw mission strings and their split fields, overwritten on every fill and read nowhere else
	/// in this class.
	/// </summary>
	private string WindowData1;
	private string WindowData2;
	private string[] parse1;
	private string[] parse2;

	// Windows와 Block을 될 수 있으면 교차적으로 설정시켜야함
	public GameObject Window1;
	public GameObject Window2;
	public GameObject Block1;
	public GameObject Block2;
	
	public UIButton GetButton;					// 보상 받기 버튼
	
	/// <summary>
	/// true after Start or CallMission1 and false after CallMission2. Callers pass it to
	/// Sub_QuestManager to pick slot 1 or 2.
	/// </summary>
	private bool isParse1;
	
	void Start () {
		// 임무가 없는 경우에는, window창을 띄우지 않고 MissionNoMission 창을 띄우게 된다.
		GameObject gm = GameObject.FindGameObjectWithTag("QuestManager") as GameObject;
		Sub_QuestManager sm = gm.GetComponent("Sub_QuestManager") as Sub_QuestManager;
		if (!sm.RegisterMissionCheck ()) {
			GameObject nomission = Instantiate(Resources.Load("Mission/Prefab/Mission_Error_NoMission")) as GameObject;
			Destroy(this.gameObject);
		} else {
			// From here the body matches CallMission1, except for where the quest manager
			// reference comes from.
			ClearWindow ();
			
			// 처음에 window1을 읽어 들이도록 한다.
			isParse1 = true;
			
			if (Application.loadedLevelName == "Level") {
				// 두개의 정보 획득
				WindowData1 = sm.QuestInfoReturn1 ();														// QuestManager에 요청해서 값 받아옴
				WindowData2 = sm.QuestInfoReturn2 ();														// QuestManager에 요청해서 값 받아옴
				// Field layout read here: 0 giver id, 1 dialogue, 2 objective, 4 current count, 7
				// coin, 8 exp, 9 cash, so fewer than ten fields makes the reads below throw.
				// Example: "LUCI/hi/Catch/x/3/x/x/100/50/0" shows Luci, "Catch" with count 3, coin
				// 100, exp 50 and cash 0.
				parse1 = WindowData1.Split ('/');															// / 문자를 기준으로 잘라주었다.
				parse2 = WindowData2.Split ('/');															// / 문자를 기준으로 잘라주었다.
				
				// 미션을 주는 캐릭터를 설정한다.
				if (parse1 [0] == "DUFF") {
					cha_DUFF1.active = true;
					// Plate text is set only for ENG and CHN, with the same text for both. Any
					// other Country keeps the text the plate already has.
					if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
						Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
					}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
						Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
					}
					Name_DUFF.active = true;
				} else if (parse1 [0] == "LUCI") {
					cha_LUCI1.active = true;
					if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
						Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
					}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
						Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
					}
					Name_LUCI.active = true;
				} else if (parse1 [0] == "PETER") {
					cha_PELIP1.active = true;
					if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
						Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
					}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
						Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
					}
					Name_PELIP.active = true;
				} else {
					cha_CATHERINE1.active = true;
					if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
						Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
					}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
						Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
					}
					Name_CATHERINE.active = true;
				}
				
				// The other slot's portrait is enabled too, but without a name plate.
				if (parse2 [0] == "DUFF") {
					cha_DUFF2.active = true;
				} else if (parse2 [0] == "LUCI") {
					cha_LUCI2.active = true;
				} else if (parse2 [0] == "PETER") {
					cha_PELIP2.active = true;
				} else {
					cha_CATHERINE2.active = true;
				}
				
				// 필요 정보들에 대한 문장 입력
				ment.Text = parse1 [1];
				// ENG and CHN share the English count suffix, and every other Country gets the
				// Korean one.
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					purpose.Text = parse1 [2] + "\n (Currently count: "+parse1[4]+")";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					purpose.Text = parse1 [2] + "\n (Currently count: "+parse1[4]+")";
				}else{
					purpose.Text = parse1 [2] + "\n (현재 진행된 횟수: "+parse1[4]+")";
				}
				reward_coin.Text = parse1 [7];
				reward_exp.Text = parse1 [8];
				reward_cash.Text = parse1 [9];
				
				// Window1을 활성화시킨다
				Window1.active = true;
				Window2.active = false;
				Block1.active = false;
				Block2.active = true;
			}
		}
	}

	/// <summary>
	/// Every fill path calls this first, so portraits, plates and text left from the other mission
	/// never show. ment holds a loading text until it is overwritten.
	/// </summary>
	void ClearWindow(){
		// 변수 있는것들 모두 초기화
		cha_DUFF1.active = false;
		cha_DUFF2.active = false;
		cha_LUCI1.active = false;
		cha_LUCI2.active = false;
		cha_PELIP1.active = false;
		cha_PELIP2.active = false;
		cha_CATHERINE1.active = false;
		cha_CATHERINE2.active = false;
		
		Name_DUFF.active = false;
		Name_LUCI.active = false;
		Name_PELIP.active = false;
		Name_CATHERINE.active = false;
		
		ment.Text = "data loading....";
		purpose.Text = string.Empty;
		reward_coin.Text = string.Empty;
		reward_exp.Text = string.Empty;
		reward_cash.Text = string.Empty;
		
		Window1.active = false;
		Window2.active = false;
		Block1.active = false;
		Block2.active = false;
	}

	// 미션 1번을 보여주는 용도
	public void CallMission1(){
		ClearWindow ();

		// 처음에 window1을 읽어 들이도록 한다.
		isParse1 = true;
		
		// isParse1 is set before this check, so outside "Level" SelectState() still reports slot 1
		// while the window stays cleared.
		if (Application.loadedLevelName == "Level") {			
			// QuestManager 참조 얻어오기
			GameObject go = GameObject.FindGameObjectWithTag ("QuestManager");
			// Both missions are fetched even though only mission 1's text is shown, because the
			// portraits for both slots are enabled.
			Sub_QuestManager sq = go.GetComponent ("Sub_QuestManager") as Sub_QuestManager;
			
			// 두개의 정보 획득
			WindowData1 = sq.QuestInfoReturn1 ();														// QuestManager에 요청해서 값 받아옴
			WindowData2 = sq.QuestInfoReturn2 ();														// QuestManager에 요청해서 값 받아옴
			parse1 = WindowData1.Split ('/');															// / 문자를 기준으로 잘라주었다.
			parse2 = WindowData2.Split ('/');															// / 문자를 기준으로 잘라주었다.
			
			// 미션을 주는 캐릭터를 설정한다.
			if (parse1 [0] == "DUFF") {
				cha_DUFF1.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
				}
				Name_DUFF.active = true;
			} else if (parse1 [0] == "LUCI") {
				cha_LUCI1.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
				}
				Name_LUCI.active = true;
			} else if (parse1 [0] == "PETER") {
				cha_PELIP1.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
				}
				Name_PELIP.active = true;
			} else {
				cha_CATHERINE1.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
				}
				Name_CATHERINE.active = true;
			}
			
			if (parse2 [0] == "DUFF") {
				cha_DUFF2.active = true;
			} else if (parse2 [0] == "LUCI") {
				cha_LUCI2.active = true;
			} else if (parse2 [0] == "PETER") {
				cha_PELIP2.active = true;
			} else {
				cha_CATHERINE2.active = true;
			}
			
			// 필요 정보들에 대한 문장 입력
			ment.Text = parse1 [1];
			if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				purpose.Text = parse1 [2] + "\n (Currently count: "+parse1[4]+")";
			}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				purpose.Text = parse1 [2] + "\n (Currently count: "+parse1[4]+")";
			}else{
				purpose.Text = parse1 [2] + "\n (현재 진행된 횟수: "+parse1[4]+")";
			}
			reward_coin.Text = parse1 [7];
			reward_exp.Text = parse1 [8];
			reward_cash.Text = parse1 [9];
			
			// Window1을 활성화시킨다
			Window1.active = true;
			Window2.active = false;
			Block1.active = false;
			Block2.active = true;
		}
	}
	
	// 미션 2번을 보여주는 용도
	public void CallMission2(){
		ClearWindow ();

		isParse1 = false;
		
		if (Application.loadedLevelName == "Level") {
			// QuestManager 참조 얻어오기
			GameObject go = GameObject.FindGameObjectWithTag ("QuestManager");
			Sub_QuestManager sq = go.GetComponent ("Sub_QuestManager") as Sub_QuestManager;
			
			// 두개의 정보 획득
			WindowData1 = sq.QuestInfoReturn1 ();														// QuestManager에 요청해서 값 받아옴
			WindowData2 = sq.QuestInfoReturn2 ();														// QuestManager에 요청해서 값 받아옴
			parse1 = WindowData1.Split ('/');															// / 문자를 기준으로 잘라주었다.
			parse2 = WindowData2.Split ('/');															// / 문자를 기준으로 잘라주었다.
			
			// 미션을 주는 캐릭터를 설정한다.
			if (parse1 [0] == "DUFF") {
				cha_DUFF1.active = true;
			} else if (parse1 [0] == "LUCI") {
				cha_LUCI1.active = true;
			} else if (parse1 [0] == "PETER") {
				cha_PELIP1.active = true;
			} else {
				cha_CATHERINE1.active = true;
			}
			
			if (parse2 [0] == "DUFF") {
				cha_DUFF2.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_DUFF.GetComponent<SpriteText>().Text = "Duff";
				}
				Name_DUFF.active = true;
			} else if (parse2 [0] == "LUCI") {
				cha_LUCI2.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_LUCI.GetComponent<SpriteText>().Text = "Luci";
				}
				Name_LUCI.active = true;
			} else if (parse2 [0] == "PETER") {
				cha_PELIP2.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_PELIP.GetComponent<SpriteText>().Text = "Philip";
				}
				Name_PELIP.active = true;
			} else {
				cha_CATHERINE2.active = true;
				if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
					Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
				}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
					Name_CATHERINE.GetComponent<SpriteText>().Text = "Catherine";
				}
				Name_CATHERINE.active = true;
			}
			
			// 필요 정보들에 대한 문장 입력
			ment.Text = parse2 [1];
			if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				purpose.Text = parse2 [2] + "\n (Currently count: "+parse2[4]+")";
			}else if(UnityEngine.GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				purpose.Text = parse2 [2] + "\n (Currently count: "+parse2[4]+")";
			}else{
				purpose.Text = parse2 [2] + "\n (현재 진행된 횟수: "+parse2[4]+")";
			}
			reward_coin.Text = parse2 [7];
			reward_exp.Text = parse2 [8];
			reward_cash.Text = parse2 [9];
			
			// Window2를 활성화시킨다
			Window1.active = false;
			Window2.active = true;
			Block1.active = true;
			Block2.active = false;
		}
	}
	
	/// <summary>
	/// MissionButtonClick and MissionJustFinish read this to choose which mission slot to complete.
	/// </summary>
	public bool SelectState(){
		return isParse1;
	}
}
