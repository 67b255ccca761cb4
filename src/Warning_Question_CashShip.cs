/*
 * Confirmation window for buying a unit with paid currency. Setting fills in the cost and question
 * in the player's language and keeps the BuildButton, and ClickButton closes the window's parent
 * and calls CashShipBuy. At tutorial step TQ_014, Start also shows a tutorial message and a
 * pointer on this window.
 */
using UnityEngine;

public class Warning_Question_CashShip : MonoBehaviour {

    private int cash_count;
    private BuildButton bb;
	
	public SpriteText cashText;
	public SpriteText warnMsg;
	void Start(){
		TutorialManager tM = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager QM = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		
		// Runs only while the tutorial is at TQ_014 and a quest is active; an existing message
		// object is reused instead of creating a second one.
		if(tM.TutorialReturn() == "TQ_014" && QM.isQuesting == true) {
			tM.CircleOff();
			if(GameObject.Find("Tutorial_Message(Clone)") == null) {
				GameObject tMessageObj = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
				
			}
			Tutorial_ToolTipController tMessage = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			// ENG and CHN get their own text; any other country value falls through to the Korean
			// text.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
				tMessage.ChangeText("Press 'OK' to confirm");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
				tMessage.ChangeText("点击‘OK'的按钮，开始任务");
			}
			else {//KOR
				tMessage.ChangeText("OK버튼을 눌러 명령을 실행합니다.");
			}
			tM.CircleOff();
			GameObject p = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			
			p.transform.parent = gameObject.transform;
			// Places the pointer at this window's position, 30 units lower on z.
			p.transform.position = new Vector3(p.transform.parent.gameObject.transform.position.x, p.transform.parent.gameObject.transform.position.y, p.transform.parent.gameObject.transform.position.z - 30);
			
		}
		
	}
	
	/// <summary>
	/// Must run before ClickButton, because bb is assigned only here.
	/// </summary>
	public void Setting(GameObject obb, int cash, string name) {
		cash_count = cash;
		bb = obb.gameObject.GetComponent<BuildButton>();
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
			cashText.Text = "-"+ cash+ " cash";
			warnMsg.Text = "You want to produce "+name +"?";
		}
		else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
			cashText.Text = "-"+ cash+ " 金币";
			warnMsg.Text = "You want to produce "+name +"?";
		}
		else {//KOR
			cashText.Text = "-"+ cash+ " 캐시";
			warnMsg.Text = name +"를 생산하시겠습니까?";
		}
	}
	
	private void ClickButton(){
		// The purchase call still runs after this, because Unity carries out Destroy at the end of
		// the frame.
		Destroy(gameObject.transform.parent.gameObject);
		bb.CashShipBuy();
	}
}
