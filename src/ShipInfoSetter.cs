/*
 * Drives a ship info panel. SetName shows a localized boat name for the selected ship and hides
 * the bottom UI, while the close, work and fish-button handlers move the tutorial along. The
 * country read from the UID object's UID_Info picks the text: "ENG" gives English, "CHN" gives
 * Chinese, and any other value gives Korean. SetParent must store the ship before ProductCall
 * forwards the "ProductCall" message to it. The tutorial steps TQ_002 and TQ_006 reuse one
 * Tutorial_Message, creating it only when none is found, and attach a pointer prefab to a named
 * target.
 */
using UnityEngine;

public class ShipInfoSetter : State {
	public SpriteText ShipName;
	public SpriteText Description;
	public GameObject FishButton;
	public GameObject XButton;

	/// <summary>
	/// Ship that ProductCall sends its message to; it stays null until SetParent is called.
	/// </summary>
	public GameObject ParentShip;
	
	/// <summary>
	/// SetName and ShowFishButton deactivate Blocker, and HideFishButton activates it again.
	/// </summary>
	public GameObject Blocker;

	GameObject Button1;
	GameObject Button2;
	GameObject Button3;
	GameObject Button4;
	GameObject Button5;
	/// <summary>
	/// Records whether HideMe has raised the panel by 1000 units, so HideMe and ShowMe each shift
	/// it only once and a repeated call does nothing.
	/// </summary>
	bool isHide=false;

	/// <summary>
	/// The name must match the clone name Unity gives an instantiated prefab, such as
	/// "Ship_03(Clone)". A name not in the switch leaves ShipName's text unchanged, but the blocker
	/// reset and HideAllUI still happen.
	/// </summary>
	public void SetName(string NameOfShip)
	{
		Blocker.active = false;
		isHide = false;
		switch(NameOfShip)
		{
		case "Ship_01(Clone)":
			// Each case looks up the UID object again for every language test, always checking ENG
			// first, then CHN, with Korean as the fallback.
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Shrimp Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "捕虾船";
			}else{
				ShipName.Text = "새우잡이 배";
			}
			break;
		case "Ship_02(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Saury Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "秋刀鱼船";
			}else{
				ShipName.Text = "꽁치잡이 배";
			}
			break;
		case "Ship_03(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Anchovy Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "鳀鱼船";
			}else{
				ShipName.Text = "멸치잡이 배";
			}
			break;
		case "Ship_04(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Cod Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "鳕鱼船";
			}else{
				ShipName.Text = "대구잡이 배";
			}
			break;
		case "Ship_05(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Flatfish Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "跌渔船";
			}else{
				ShipName.Text = "가자미잡이 배";
			}
			break;
		case "Ship_06(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Mackerel Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "青花鱼船";
			}else{
				ShipName.Text = "고등어잡이 배";
			}
			break;
		case "Ship_07(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Squid Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "鱿鱼船";
			}else{
				ShipName.Text = "오징어잡이 배";
			}
			break;
		case "Ship_08(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Spanish Mackerel Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "鲅鱼船";
			}else{
				ShipName.Text = "삼치잡이 배";
			}
			break;
		case "Ship_09(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Icefish Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "银鱼船";
			}else{
				ShipName.Text = "뱅어잡이 배";
			}
			break;
		case "Ship_10(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Pollack Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "明太鱼船";
			}else{
				ShipName.Text = "명태잡이 배";
			}
			break;
		// The cash ships follow the same three-language pattern as the numbered ships.
		case "Ship_cash_01(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Prawn Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "明虾船";
			}else{
				ShipName.Text = "대하잡이 배";
			}
			break;
		case "Ship_cash_02(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "King Crab Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "帝王蟹船";
			}else{
				ShipName.Text = "킹크랩잡이 배";
			}
			break;
		case "Ship_cash_03(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Salmon Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "三文鱼船";
			}else{
				ShipName.Text = "연어잡이 배";
			}
			break;
		case "Ship_cash_04(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Hairtail Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "带渔船";
			}else{
				ShipName.Text = "갈치잡이 배";
			}
			break;
		case "Ship_cash_05(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Boarfish Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "帆鳍鱼船";
			}else{
				ShipName.Text = "줄돔잡이 배";
			}
			break;
		case "Ship_cash_06(Clone)":
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ShipName.Text = "Ray Boat";
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ShipName.Text = "鳐鱼船";
			}else{
				ShipName.Text = "가오리잡이 배";
			}
			break;
		}
		// Sends HideAllUI to UI_Down, so the bottom bar stays hidden until CloseButtonClick calls
		// ShowButton.
		HiddenButton ();
	}

	public void SetParent(GameObject ShipPointer)
	{
		ParentShip = ShipPointer;
	}

	/// <summary>
	/// Sets the next state and restores the bottom UI. It may then move the tutorial on, and it
	/// ends by destroying the object tagged ShipInfo.
	/// </summary>
	public void CloseButtonClick () {

		// Inherited from State; this single entry names the state to move to once the panel
		// closes.
		transition = new string[1]{ "ShipWorkReadyState" };
		ShowButton ();

		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		if(tm.TutorialReturn()=="TQ_002" || tm.TutorialReturn()=="TQ_006" && qm.isQuesting && Application.loadedLevelName=="Level"){
			// Keeps a single tooltip: a new Tutorial_Message is instantiated only when the clone
			// is absent, and the next line finds whichever one exists by its clone name.
			if(GameObject.Find("Tutorial_Message(Clone)")==null){
				GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ttc.ChangeText("Select an idle boat to go fishing");
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ttc.ChangeText("选择空闲船， 可以开始捕鱼");
			}else{
				ttc.ChangeText("대기 중인 배를 눌러 어업을 명령 할 수 있습니다.");
			}
			tm.CircleOff();
			
			// The pointer is instantiated even when Ship_01(Clone) is absent; it is parented and
			// moved onto the ship only if one is found.
			GameObject circle_1 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
			if(GameObject.Find("Ship_01(Clone)")){
				circle_1.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
				circle_1.transform.position = circle_1.transform.parent.gameObject.transform.position;
			}
		}
		
		// Removes the panel by tag rather than by reference, so whichever object tagged ShipInfo
		// the lookup returns is the one destroyed.
		Destroy(GameObject.FindGameObjectWithTag ("ShipInfo"));
	}
	
	/// <summary>
	/// Sets the same ShipWorkReadyState transition as CloseButtonClick, without touching the UI or
	/// the tutorial.
	/// </summary>
	void ShipWork () {
		
		transition = new string[1]{ "ShipWorkReadyState" };
	}

	/// <summary>
	/// Reaches the panel through the scene object named ShipInfo(Clone) by message, so ProductCall
	/// runs there and is passed on to that panel's ParentShip.
	/// </summary>
	public void WorkButtonClick()
	{

		GameObject ship =GameObject.Find("ShipInfo(Clone)");
		ship.SendMessage("ProductCall");
	}
	
	/// <summary>
	/// Forwards to the ship first and then updates the tutorial. TQ_002 points at Shrimp01(Clone),
	/// the leftmost option, and TQ_006 at Shrimp03(Clone), matching the instruction text. Both
	/// branches also need isQuesting and the Level scene.
	/// </summary>
	public void ProductCall()
	{
		ParentShip.SendMessage("ProductCall");

		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		if(tm.TutorialReturn()=="TQ_002" && qm.isQuesting && Application.loadedLevelName=="Level"){
			tm.CircleOff();
			if(GameObject.Find("Tutorial_Message(Clone)")==null){
				GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ttc.ChangeText("Select how long you want the boat to continue fishing. For now, select the button on the very left");
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ttc.ChangeText("选择捕鱼量开始钓鱼。目前要选择左侧按钮。");
			}else{
				ttc.ChangeText("원하는 어업량을 선택하여 어업을 시작 할 수 있습니다. 지금은 가장 왼쪽 버튼을 선택합니다.");
			}
			GameObject circle_1 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			if(GameObject.Find("Shrimp01(Clone)")){
				circle_1.transform.parent = GameObject.Find("Shrimp01(Clone)").gameObject.transform;
				// The pointer keeps the target's x and y but is placed at z = -30.
				circle_1.transform.position = new Vector3(circle_1.transform.parent.gameObject.transform.position.x, circle_1.transform.parent.gameObject.transform.position.y,-30);
			}
		}
		if(tm.TutorialReturn()=="TQ_006" && qm.isQuesting && Application.loadedLevelName=="Level"){
			tm.CircleOff();
			if(GameObject.Find("Tutorial_Message(Clone)")==null){
				GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ttc.ChangeText("Select how long you want the boat to continue fishing. For now, select the third button");
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ttc.ChangeText("选择捕鱼量开始钓鱼。目前要选择第三个按钮。");
			}else{
				ttc.ChangeText("원하는 어업량을 선택하여 어업을 시작 할 수 있습니다. 지금은 세 번째 버튼을 선택합니다.");
			}
			GameObject circle_1 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			if(GameObject.Find("Shrimp03(Clone)")){
				circle_1.transform.parent = GameObject.Find("Shrimp03(Clone)").gameObject.transform;
				circle_1.transform.position = new Vector3(circle_1.transform.parent.gameObject.transform.position.x, circle_1.transform.parent.gameObject.transform.position.y,-30);
			}
		}
	
	}

	/// <summary>
	/// Hides the panel by moving it 1000 units up in y instead of deactivating it; ShowMe moves it
	/// back down by the same amount.
	/// </summary>
	public void HideMe()
	{
		if(!isHide){
			isHide =true;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y+1000,gameObject.transform.position.z);
		}
	}

	public void ShowMe()
	{
		if(isHide){
			isHide=false;
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y-1000,gameObject.transform.position.z);
		}
	}

	/// <summary>
	/// Deactivates the blocker and activates the fish button, then, during the tutorial, points at
	/// the FishWorkButton object.
	/// </summary>
	public void ShowFishButton()
	{
		Blocker.active = false;
		FishButton.active = true;
		TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
		QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
		if(tm.TutorialReturn()=="TQ_002" || tm.TutorialReturn()=="TQ_006" && Application.loadedLevelName=="Level" && qm.isQuesting){
			tm.CircleOff();
			if(GameObject.Find("Tutorial_Message(Clone)")==null){
				GameObject message = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
			}
			Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
			if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="ENG"){
				ttc.ChangeText("Press 'Start Fishing' button to choose what type of fish to catch");
			}else if(GameObject.Find("UID").GetComponent<UID_Info>().Country=="CHN"){
				ttc.ChangeText("点击‘钓鱼’按钮，选择捕鱼类型");
			}else{
				ttc.ChangeText("Fishing버튼을 눌러 어업의 종류를 선택합니다.");
			}
			GameObject circle_1 = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
			circle_1.transform.parent = GameObject.Find("FishWorkButton").gameObject.transform;
			// The pointer keeps the button's x and y and is placed 100 units lower on z than the
			// button.
			circle_1.transform.position = new Vector3(circle_1.transform.parent.gameObject.transform.position.x, circle_1.transform.parent.gameObject.transform.position.y,circle_1.transform.parent.gameObject.transform.position.z-100);
		}
	}
	
	/// <summary>
	/// Only reactivates Blocker; the active state of FishButton is left as it is.
	/// </summary>
	public void HideFishButton()
	{
		Blocker.active = true;
	}

	/// <summary>
	/// HiddenButton and ShowButton both depend on a scene object named UI_Down that handles the
	/// HideAllUI and ShowAllUI messages.
	/// </summary>
	public void HiddenButton()
	{
		GameObject.Find ("UI_Down").SendMessage ("HideAllUI");
	}

	public void ShowButton()
	{
		GameObject.Find ("UI_Down").SendMessage ("ShowAllUI");
	}
}
