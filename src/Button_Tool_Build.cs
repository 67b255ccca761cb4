/*
 * Opens the build panel, hides the left-side panel if it is shown, and moves one panel button to y
 * = -82. It then checks the current tutorial step. For steps that point at a build category, it
 * sets the tutorial tooltip text for the player's country and attaches a pointer prefab to that
 * category's button.
 */
using UnityEngine;

public class Button_Tool_Build : MonoBehaviour {
	
	public UIBistateInteractivePanel Panel_Build;
	public UIBistateInteractivePanel UILeftSide;
	
	public GameObject panelButton1;
	
    public void ClickButton() {
		// If Panel_Build is left unassigned, it falls back to the object named "UILeft(Clone)",
		// the name Unity gives an instantiated copy of a "UILeft" prefab.
		if(Panel_Build == null) {
			Panel_Build = GameObject.Find("UILeft(Clone)").GetComponent<UIBistateInteractivePanel>();
		}
		// The state is assigned rather than toggled, so the click always leaves the build panel
		// open, even if it was already open.
		Panel_Build.State = UIBistateInteractivePanel.STATE.SHOWING;
		if(UILeftSide.State == UIBistateInteractivePanel.STATE.SHOWING) {
			UILeftSide.Hide();
		}
		
		// Transform.position returns a Vector3 copy, so it is read, its y is edited, and it is
		// written back.
		Vector3 l_pos = panelButton1.transform.position;
		l_pos.y = -82;
		panelButton1.transform.position = l_pos;
		
		TutorialManager questManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		// The tutorial highlight circle is cleared on every click, before the step checks decide
		// whether to show a new hint.
		questManager.CircleOff();
		QuestManager Manager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		// The parentheses bind isQuesting only to TQ_014. TQ_001 matches whether or not a quest is
		// running, while TQ_014 also needs an active quest.
		if(questManager.TutorialReturn() == "TQ_001" || (questManager.TutorialReturn() == "TQ_014" && Manager.isQuesting == true)) {
			Tutorial_ToolTipController tutorialTool = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			// "ENG" and "CHN" get their own text. Every other country code, including null, falls
			// to the last branch.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				tutorialTool.ChangeText("Press 'Ship' to see list of ships");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				tutorialTool.ChangeText("点击’船‘按钮，可引入船菜单");
			}
			else {
				tutorialTool.ChangeText("SHIP 카테고리를 눌러 배 목록을 불러올 수 있습니다.");
			}
			questManager.CircleOff();
			
			// The pointer is parented to the Ship category button so it moves with it. It is
			// placed at that button's x and y with z = -30, while the other step blocks use z =
			// -20.
			GameObject questUIPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			questUIPointer.transform.parent = GameObject.Find("UILeft01_Ship").gameObject.transform;
			questUIPointer.transform.position = new Vector3(questUIPointer.transform.parent.gameObject.transform.position.x - 0, questUIPointer.transform.parent.gameObject.transform.position.y, -30);
		}
		
		// This step also requires that no object named "PreviewFactory_01(Clone)" exists, so the
		// hint is skipped while such an object is present.
		if(questManager.TutorialReturn() == "TQ_003" && Manager.isQuesting == true && GameObject.Find("PreviewFactory_01(Clone)") == null) {
			Tutorial_ToolTipController tutorialTool = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				tutorialTool.ChangeText("Select 'Production' category to see list of factories");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				tutorialTool.ChangeText("点击‘生产’按钮， 可引入生产设备目录");
			}
			else {
				tutorialTool.ChangeText("PRODUCTION 카테고리를 눌러 생산시설 목록을 불러올 수 있습니다.");
			}
			questManager.CircleOff();
			
			GameObject questUIPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			questUIPointer.transform.parent = GameObject.Find("UILeft02_Factory").gameObject.transform;
			questUIPointer.transform.position = new Vector3(questUIPointer.transform.parent.gameObject.transform.position.x - 0, questUIPointer.transform.parent.gameObject.transform.position.y, -20);
		}
		
		// TQ_008 points at the Expansion button and, in the next block, TQ_010 points at the Deco
		// button. Both fire only while a quest is active.
		if(questManager.TutorialReturn() == "TQ_008" && Manager.isQuesting == true) {
			Tutorial_ToolTipController tutorialTool = (Tutorial_ToolTipController)GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				tutorialTool.ChangeText("Select 'Expansion' category to see list of storages");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				tutorialTool.ChangeText("点击’仓库‘按钮，可以引入‘贮存设备’目录");
			}
			else {
				tutorialTool.ChangeText("EXPANSION 카테고리를 눌러 저장시설 목록을 불러올 수 있습니다.");
			}
			questManager.CircleOff();
			
			GameObject questUIPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			questUIPointer.transform.parent = GameObject.Find("UILeft05_Expand").gameObject.transform;
			questUIPointer.transform.position = new Vector3(questUIPointer.transform.parent.gameObject.transform.position.x - 0, questUIPointer.transform.parent.gameObject.transform.position.y, -20);
		}
		
		if(questManager.TutorialReturn() == "TQ_010" && Manager.isQuesting == true) {
			Tutorial_ToolTipController tutorialTool = (Tutorial_ToolTipController)GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				tutorialTool.ChangeText("Select 'Decoration' category to see list of decorations");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				tutorialTool.ChangeText("点击‘装饰 ’类目，可以引入‘装饰’目录。");
			}
			else {
				tutorialTool.ChangeText("DECORATION 카테고리를 눌러 꾸미기 목록을 불러올 수 있습니다.");
			}
			questManager.CircleOff();
			
			GameObject questUIPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			questUIPointer.transform.parent = GameObject.Find("UILeft04_Deco").gameObject.transform;
			questUIPointer.transform.position = new Vector3(questUIPointer.transform.parent.gameObject.transform.position.x - 0, questUIPointer.transform.parent.gameObject.transform.position.y, -20);
		}
		
		// As in the first block, TQ_011 matches regardless of isQuesting, and only TQ_013 requires
		// it.
		if(questManager.TutorialReturn() == "TQ_011" || (questManager.TutorialReturn() == "TQ_013" && Manager.isQuesting == true)) {
			Tutorial_ToolTipController tutorialTool = (Tutorial_ToolTipController)GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG"){
				tutorialTool.ChangeText("Select 'House/Facility' category to see list of houses and facilities");
			}
			else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN"){
				tutorialTool.ChangeText("点击‘住宅/辅助设备’类目，可引入‘住宅/辅助设备’菜单。");
			}
			else {
				tutorialTool.ChangeText("HOUSE/FACILITY 카테고리를 눌러 집과 부대시설 목록을 불러올 수 있습니다.");
			}
			questManager.CircleOff();
			
			GameObject questUIPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			questUIPointer.transform.parent = GameObject.Find("UILeft03_House").gameObject.transform;
			questUIPointer.transform.position = new Vector3(questUIPointer.transform.parent.gameObject.transform.position.x - 0, questUIPointer.transform.parent.gameObject.transform.position.y, -20);
		}
	}
}
