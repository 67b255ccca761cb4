/*
 * Fills a tutorial quest window once, when it starts. It finds the TutorialManager on the object
 * tagged "QuestManager" and asks it for the current quest id, a string from "TQ_001" to "TQ_016".
 * That id becomes a speaker portrait, a name label, a message, a goal line and three reward
 * amounts. Each lookup is a switch on the id string. The message, goal and name texts also switch
 * on the Country field of the UID_Info component on the object named "UID". All values are written
 * only in Start, so the window does not refresh if the quest changes while it stays open.
 */
using UnityEngine;
using Facebook;
using System.Linq;

/// <summary>
/// Start and SetCha read the public fields without null checks, so each one must reference a scene
/// object before Start runs.
/// </summary>
public class Tutorial_Proceed_Window : MonoBehaviour {

    // cha id
    public GameObject CHA_DUFF;
    public GameObject CHA_LUCI;
    public GameObject CHA_PETER;
    public GameObject CHA_KIM;

    // cha name text
    public GameObject NAME_DUFF;
    public GameObject NAME_LUCI;
    public GameObject NAME_PETER;
    public GameObject NAME_KIM;

    // quest message
    public SpriteText Q_message;

    // Quest reward
    public SpriteText coin;
    /// <summary>
    /// The reward labels get plain decimal strings straight from GetCoin, GetExp and GetCash, with
    /// no number formatting or parsing on the way.
    /// </summary>
    public SpriteText exp;
    public SpriteText cash;

    // Quest purpose
    public SpriteText purpose;

	// Get Questmanager
	private TutorialManager tm;

	// Use this for initialization
	void Start () {
	
		// Resolved once and cached. Every later switch calls tm.TutorialReturn(), so this line
		// must run before SetCha and the text getters. If the lookup fails, the exception ends
		// Start before any label is written.
		tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();

		// Set character face
		SetCha();

        // Set quest info text
		Q_message.Text = QuestTextReturn();

		// The three rewards come from parallel tables keyed by the same id. For example, TQ_011
		// yields coin "1750", exp "25" and cash "2".
		coin.Text = GetCoin();
		exp.Text = GetExp();
		// GetCash returns "0" for TQ_009 and TQ_010 as well as for unknown ids, so a zero cash
		// label does not by itself mean the id was unrecognised.
		cash.Text = GetCash();

        // Goal line. Unlike the reward getters, an unknown id shows up here as the raw id text
        // rather than a zero.
        purpose.Text = QuestPurposeReturn();

	}

    /// <summary>
    /// Experience reward for the current quest, as display text. Values never decrease from TQ_001
    /// to TQ_016: they run from 3 to 65, with repeats such as 5 for both TQ_003 and TQ_004. Any
    /// other id, null included, falls to default and shows "0".
    /// </summary>
    string GetExp()
    {
        // The id is fetched from the manager on each call rather than passed in. Each getter in
        // Start therefore sees whatever the manager reports at that moment.
        switch (tm.TutorialReturn())
        {
            case "TQ_001": { return "3"; }
            case "TQ_002": { return "4"; }
            case "TQ_003": { return "5"; }
            case "TQ_004": { return "5"; }
            case "TQ_005": { return "11"; }
            case "TQ_006": { return "12"; }
            case "TQ_007": { return "15"; }
            case "TQ_008": { return "16"; }
            case "TQ_009": { return "16"; }
            case "TQ_010": { return "16"; }
            case "TQ_011": { return "25"; }
            case "TQ_012": { return "35"; }
            case "TQ_013": { return "40"; }
            case "TQ_014": { return "48"; }
            case "TQ_015": { return "60"; }
            case "TQ_016": { return "65"; }
            default: { return "0"; }
        }
    }
    /// <summary>
    /// Coin reward text. After TQ_001's 10, amounts start at 1500 and mostly rise by 50 every two
    /// quests; for example, TQ_009 and TQ_010 both give 1700. TQ_016 steps up 50 from TQ_015 to
    /// 1900. Unrecognised ids return "0".
    /// </summary>
    string GetCoin()
    {
        switch (tm.TutorialReturn())
        {
            case "TQ_001": { return "10"; }
            case "TQ_002": { return "1500"; }
            case "TQ_003": { return "1550"; }
            case "TQ_004": { return "1550"; }
            case "TQ_005": { return "1600"; }
            case "TQ_006": { return "1600"; }
            case "TQ_007": { return "1650"; }
            case "TQ_008": { return "1650"; }
            case "TQ_009": { return "1700"; }
            case "TQ_010": { return "1700"; }
            case "TQ_011": { return "1750"; }
            case "TQ_012": { return "1750"; }
            case "TQ_013": { return "1800"; }
            case "TQ_014": { return "1800"; }
            case "TQ_015": { return "1850"; }
            case "TQ_016": { return "1900"; }
            default: { return "0"; }
        }
    }
    /// <summary>
    /// Cash reward text. It is "1" for TQ_001 through TQ_008 and "0" for TQ_009 and TQ_010, then
    /// varies between "2" and "7" up to TQ_016. The default is "0".
    /// </summary>
    string GetCash()
    {
        switch (tm.TutorialReturn())
        {
            case "TQ_001": { return "1"; }
            case "TQ_002": { return "1"; }
            case "TQ_003": { return "1"; }
            case "TQ_004": { return "1"; }
            case "TQ_005": { return "1"; }
            case "TQ_006": { return "1"; }
            case "TQ_007": { return "1"; }
            case "TQ_008": { return "1"; }
            case "TQ_009": { return "0"; }
            case "TQ_010": { return "0"; }
            case "TQ_011": { return "2"; }
            case "TQ_012": { return "5"; }
            case "TQ_013": { return "3"; }
            case "TQ_014": { return "5"; }
            case "TQ_015": { return "3"; }
            case "TQ_016": { return "7"; }
            default: { return "0"; }
        }
    }
    /// <summary>
    /// Short goal line for the current quest in the player's language. Each case finds the UID
    /// object and compares Country again, so a call can do two scene searches. "ENG" gets English,
    /// "CHN" gets Chinese, and every other Country value gets Korean.
    /// </summary>
    string QuestPurposeReturn()
    {
        switch (tm.TutorialReturn())
        {
            case "TQ_001":
                {
                    // English is tested first. The Korean line in the final else also serves as
                    // the fallback for any Country value not matched above; the same three-way
                    // shape repeats in every case below.
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a shrimp boat"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "造钓虾船"; }
                    else { return "새우잡이 배 만들기"; }
                }
            case "TQ_002": {
                    // The 30-second duration here, like the four hours in TQ_006, is display text
                    // only. Nothing in this class starts or checks a timer.
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Have the shrimp boat go fishing for 30 seconds"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "钓虾船渔业30秒"; }
                    else { return "새우잡이 배 30초 어업 시키기"; }
                }
            case "TQ_003": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a fish-drying factory"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "鱼干加工厂建设"; }
                    else { return "생선건조 공장 만들기"; }
                }
            case "TQ_004": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Collect shrimp from the shrimp boats"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "收获钓虾船上的虾"; }
                    else { return "새우잡이 배 물고기를 회수하기"; }
                }
            case "TQ_005": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Put the fish-drying factory into operation"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "鱼干加工厂开工"; }
                    else { return "생선건조 공장을 가동 시키기"; }
                }
            case "TQ_006": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Have the shrimp boat go fishing for 4 hours"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "送出去‘钓虾船’ 4 个小时。"; }
                    else { return "새우잡이 배 4시간 어업 시키기"; }
                }
            case "TQ_007": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Complete fishing quicker by using cash"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "使用现金钓鱼及时完成"; }
                    else { return "캐시를 사용하여 어업을 빨리 끝내보기"; }
                }
            case "TQ_008": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a warehouse"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "建设仓库"; }
                    else { return "창고 건설하기"; }
                }
            case "TQ_009":
                {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Remove a tree or rock"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "摆脱野生树木和岩石"; }
                    else { return "야생 나무 또는 돌 제거 해보기"; }
                }
            case "TQ_010": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a stone road"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "建道路1"; }
                    else { return "돌길 1 지어보기"; }
                }
            case "TQ_011": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a house"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "建设房屋1"; }
                    else { return "주택1 지어보기"; }
                }
            case "TQ_012": { 
                    if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Expand the ground"; }
                    else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "扩展土地"; }
                    else { return "지상 확장 해보기"; }
                }
            case "TQ_013": { 
                    
                    if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a wind power plant"; }
                    else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "建设风力发电所"; }
                    else { return "풍력 발전소 지어보기"; }
                }
            case "TQ_014": {
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Build a boat to catch king prawns"; }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "造钓明虾船"; }
                    else { return "대하잡이 배 만들기"; }
                }
            case "TQ_015": { 
                    if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Send trading ships"; }
                    else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "商船出港"; }
                    else { return "무역선 보내보기"; }
                }
            case "TQ_016": { 
                    if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") { return "Complete trading quicker by using cash"; }
                    else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") { return "用现金及时完成贸易"; }
                    else { return "캐시를 사용하여 무역 빨리 끝내보기"; }
                }
            // Unknown ids are echoed back, so the goal line shows the raw id instead of staying
            // blank or showing a made-up goal.
            default: { return tm.TutorialReturn(); }
        }
    }
	/// <summary>
	/// Longer speech text for the current quest. Unlike QuestPurposeReturn, this tests Country once
	/// up front and then runs one of three id switches. A new quest therefore needs a case in each
	/// language block here, in QuestPurposeReturn, in the three reward getters and in SetCha.
	/// </summary>
	string QuestTextReturn()
	{
		// Branch order sets the fallback. Only an exact "ENG" or "CHN" matches, and every other
		// value, "KOR" included, lands in the last block.
		if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
		{
			// English messages. Their order and ids mirror the Chinese and Korean switches below.
			switch (tm.TutorialReturn()) // ENG
			{
                case "TQ_001": { return "You need Shrimp Boat to catch shrimps. Let's get ready for some shrimp fishing"; }
                case "TQ_002": { return "Now that you are ready, tap on Shrimp Boat and select 'Go Fishing'"; }
                case "TQ_003": { return "You can make money by selling the fish you caught. Build 'Dried Fish Factory' to turn fish into products"; }
                case "TQ_004": { return "I'm back from fishing. Select the 'Shrimp Boat' that just came in and put the shrimps in the storage"; }
                case "TQ_005": { return "Try making the fish in storage into products. 'Dried fish factory' will use fish to turn them into gold"; }
                case "TQ_006": { return "Send out the shrimp boat for 4 hours to catch more fish at once!"; }
                case "TQ_007": { return "Select boats that are busy fishing and press 'Complete' button to finish. You can use 'Finish Now' button for factories, houses, and merchant vessel"; }
                case "TQ_008": { return "Number of fish cannot exceed storage capacity. Build more 'Storages' to keep more fish"; }
                case "TQ_009": { return "Why don't you get rid of wild trees and rocks? Don't worry about the trees - you can plant them later"; }
                case "TQ_010": { return "Houses and factories can only be built next to roads. Try building the roads first"; }
                case "TQ_011": { return "Building more houses will allow people to move into our town. Try building 'House 1'"; }
                case "TQ_012": { return "Press 'SALE' button outside of town to expand territory"; }
                case "TQ_013": { return "Wind mills can be built on ocean"; }
                case "TQ_014": { return "Try buying 'Prawn Boat' with cash. Believe me, you won't be dissapointed."; }
                case "TQ_015": { return "Fish in storages can be traded with gold by using 'Merchant vessel'"; }
                case "TQ_016": { return "You can make the merchant vessel come back instantly using cash. It will save you lot of time."; }
                // Same raw-id echo as in QuestPurposeReturn, so an unknown quest shows its id as
                // both message and goal.
                default: { return tm.TutorialReturn(); }
            }
		}
		else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
		{
			// Chinese messages, keyed by the same sixteen ids as the English switch, with the same
			// raw-id default.
			switch (tm.TutorialReturn()) // CHN
			{
                case "TQ_001": { return "为了获得虾，我们需要'捕虾船'.请准备钓虾"; }
                case "TQ_002": { return "钓虾的准备好像已经结束。那么，选择钓虾船以后尝试渔业"; }
                case "TQ_003": { return "您可以通过你的钓到鱼转变产品赚钱。建立 '干鱼工厂' 要转变成产品的鱼"; }
                case "TQ_004": { return "捕鱼回来。选择捕虾船，将虾放在仓库里面"; }
                case "TQ_005": { return "请尝试仓库里面鱼转变成商品，'干鱼工厂‘将使用鱼来把他们变成金币"; }
                case "TQ_006": { return "送出去‘钓虾船’ 4 个小时，你会一次钓鱼的更多的鱼 ！"; }
                case "TQ_007": { return "选择钓鱼中的船以后， 按“完成”的按钮的话就完成。钓鱼，工厂，房屋，还有商船也一样。您参考一下"; }
                case "TQ_008": { return "鱼的数量不能超过存储容量。建立更多的 '仓库' 保持更多的鱼"; }
                case "TQ_009": { return "清除野生树木和岩石。以后能栽树。别担心"; }
                case "TQ_010": { return "房屋和工厂只能修建道路旁边。请尝试建道路"; }
                case "TQ_011": { return "建设更多的房屋将使人民能够进入我们的城市。请尝试建设'房屋1 '"; }
                case "TQ_012": { return "如果按城市外“销售”标志牌的话，可用于建设面积增加。"; }
                case "TQ_013": { return "大风车可以建在海洋上"; }
                case "TQ_014": { return "请尝试用现金购买 ' 大虾船 '。相信我，你不会失望。"; }
                case "TQ_015": { return "你尝试，仓库里面有鱼，通过“商船”换金币一下。"; }
                case "TQ_016": { return "请尝试用现金快回来“商船”你会节约时间"; }
                default: { return tm.TutorialReturn(); }
            }
		}
		else
		{
			// Korean messages. This block also serves any Country value other than "ENG" or "CHN",
			// so an unexpected code still gets a full message set rather than the raw id.
			switch (tm.TutorialReturn()) // KOR
			{
                case "TQ_001": { return "새우를 잡기 위해선 '새우잡이 배'가 필요하지. 자 어서 새우를 잡을 준비를 해주게나."; }
                case "TQ_002": { return "새우를 잡을 준비가 끝났으니, 새우잡이 배를 선택해 '어업'을 실행해 보게나."; }
                case "TQ_003": { return "잡은 물고기를 이용해 상품을 만들어 돈을 얻을 수 있지. '생선건조공장'을 건설하여 물고기를 상품으로 만들 준비를 해야겠네."; }
                case "TQ_004": { return "어업을 마치고 돌아왔어요. 어업을 마친 '새우잡이 배'를 눌러 제가 잡아온 물고기를 창고에 넣어주세요!"; }
                case "TQ_005": { return "창고에 있는 물고기를 상품으로 만들어 봐요. '생선건조공장'을 눌러 물고기를 소비하고, 시간이 지나면 골드를 얻을 수 있어요."; }
                case "TQ_006": { return "한 번에 많은 양의 물고기를 잡기 위해 '새우잡이 배'를 통해 4시간 짜리 어업을 명령해 주세요!"; }
                case "TQ_007": { return "어업 중인 배를 눌러 'Complete'버튼을 누르면 즉시 끝낼 수 있지, 어업뿐 아니라 공장이나 주택, 무역선도 마찬가지니 참고하라구."; }
                case "TQ_008": { return "물고기는 창고의 크기만큼만 저장할 수 있습니다. 많은 물고기를 저장하기 위해 '창고'를 지어주세요."; }
                case "TQ_009": { return "야생 나무나 돌을 제거해보게. 나무는 나중에 다시 심을 수 있으니 걱정하지 말게나."; }
                case "TQ_010": { return "집이나 공장들은 '길'옆에만 지을 수 있으니, '길'을 우선 설치해 보게나."; }
                case "TQ_011": { return "집을 지어야 사람들이 우리 마을로 이주해 올 거에요. '주택1'을 지어 이주민이 올 수 있도록 해주세요."; }
                case "TQ_012": { return "마을 외곽에 있는 'Sale'표지판을 누르면 우리 마을의 영역을 늘릴 수 있지."; }
                case "TQ_013": { return "'풍력 발전소'는 바다 위에 건설 할 수 있습니다."; }
                case "TQ_014": { return "캐시를 사용해 '대하잡이 배'를 생산해보게. 실망시키지 않을 걸세."; }
                case "TQ_015": { return "창고에 쌓여있는 물고기를 '무역선'을 통해 골드로 바꿔보세요."; }
                case "TQ_016": { return "캐시를 사용하여 '무역선'을 바로 돌아오도록 해보게. 시간을 아낄 수 있지."; }
                default: { return tm.TutorialReturn(); }
            }
		}
	}
	// 국가별 카와 이름 변경
	void SetCha()
	{
		// Each known id turns on exactly one portrait and its matching name label and turns the
		// other three pairs off. An id with no case changes nothing, so the objects keep whatever
		// active state they were given in the scene.
		switch (tm.TutorialReturn())
        {
            // All eight objects are set explicitly in every case, so the result does not depend on
            // which speaker was shown before. A new case must set all eight too.
            case "TQ_001": { 
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            // The label text is replaced only when Country is not "KOR", so Korean players
		            // keep the text already on the SpriteText. The text getters use a different
		            // test: a Country that is none of ENG, CHN or KOR gets Korean messages but
		            // this romanized name.
		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_002": { 
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_003": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            // TQ_004, TQ_005, TQ_006, TQ_008, TQ_011 and TQ_015 all use the CHA_KIM pair. The text
            // written to its label when Country is not "KOR" is the same in all six.
            case "TQ_004": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            case "TQ_005": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            case "TQ_006": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            case "TQ_007": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_008": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            case "TQ_009": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_010": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_011": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            case "TQ_012": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            // TQ_013 is the only quest that shows the CHA_PETER pair, and the only place its label
            // text is overwritten.
            case "TQ_013": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = true;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = true;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_PETER.GetComponent<SpriteText>().Text = "Philip"; }
                break; }
            case "TQ_014": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
            case "TQ_015": {
                    CHA_DUFF.active = false;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = true;

		            NAME_DUFF.active = false;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = true;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_KIM.GetComponent<SpriteText>().Text = "Catherine"; }
                break; }
            // Of the sixteen cases, nine show the CHA_DUFF pair, six the CHA_KIM pair and one the
            // CHA_PETER pair.
            case "TQ_016": {
                    CHA_DUFF.active = true;
                    CHA_LUCI.active = false;
		            CHA_PETER.active = false;
		            CHA_KIM.active = false;

		            NAME_DUFF.active = true;
		            NAME_LUCI.active = false;
		            NAME_PETER.active = false;
		            NAME_KIM.active = false;

		            if(GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                break; }
        }
	}
}
