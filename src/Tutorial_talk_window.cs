/*
 * Runs the tutorial dialogue window for one tutorial quest. Start asks TutorialManager for the
 * current quest ID, shows that quest's highest-numbered line in English, Chinese or Korean
 * according to the UID object's Country, and calls chaSetter to set up the speaker's portrait and
 * talk bar. Each left-button release in LateUpdate counts talk_pos down through the numbered
 * lines. At zero the window destroys itself and spawns the follow-up UI: a proceed prefab, a
 * shared tooltip message, pointers in some quests, a PlayerPrefs flag and the ShipInfo panel that
 * Start hid. While any watched overlay object exists, Start and waitme keep the window parked and
 * isExit false, so clicks are ignored.
 */
using UnityEngine;

/// <summary>
/// State lives in talk_pos, IsHiddenC, isExit and the inspector-wired portrait, name-plate and
/// talk-bar objects. TutorialManager owns which quest is current; this component only reads that
/// quest ID and calls CircleOff on it.
/// </summary>
public class Tutorial_talk_window : MonoBehaviour
{
    /// <summary>
    /// Speaker codes passed to chaSetter. Codes 0 to 3 pick a portrait on the normal talk bar. NONE
    /// (4) matches no portrait or name plate. Codes 5 to 8 select the reverse layout. The order
    /// differs between the two ranges: LUCI is 0 but LUCI_REVERSE is 6, and DUFF is 1 but
    /// DUFF_REVERSE is 5, so each reverse code is not the normal code plus a fixed offset.
    /// </summary>
    const int LUCI = 0;
    const int DUFF = 1;
    const int PETER = 2;
    const int KIM = 3;
    const int NONE = 4;
    /// <summary>
    /// Reverse codes make chaSetter look for sprite children whose names end in _reverse and turn
    /// on TALK_BAR_REVERSE and TALK_TEXT_REVERSE instead of the normal bar.
    /// </summary>
    const int DUFF_REVERSE = 5;
    const int LUCI_REVERSE = 6;
    const int PETER_REVERSE = 7;
    const int KIM_REVERSE = 8;

    /// <summary>
    /// Lines are named MQ_&lt;quest&gt;_&lt;n&gt;, where &lt;quest&gt; matches the tutorial ID
    /// TQ_&lt;quest&gt;. Line n is shown when talk_pos equals n, so the highest suffix is spoken
    /// first and _1 last. Constants without a language suffix are the Korean set, which is used
    /// whenever Country is neither ENG nor CHN. A \n inside a string embeds a newline in the label
    /// text.
    /// </summary>
    const string MQ_001_3 = "자네가 새로 부임한 시장이라고? 생각보다 젊군. \n난 이 도시의 선장 ‘더프’라고 하네.";
    /// <summary>
    /// Each MQ&lt;quest&gt;_&lt;n&gt; integer has the same value as the speaker constant that
    /// LateUpdate passes to chaSetter for the matching line. Here 1 equals DUFF, the speaker of all
    /// three quest 001 lines.
    /// </summary>
    const int MQ1_3 = 1;
    const string MQ_001_2 = "이 항구도시의 어선들을 총 관리 감독하는 일을 하고 있지. \n올해의 수확은 연안에서 새우 잡이로 시작해 볼까.";
    const int MQ1_2 = 1;
    const string MQ_001_1 = "우선, 새우 잡이를 하기 위해선 새우 잡이 배가 필요 하지.";
    const int MQ1_1 = 1;

    /// <summary>
    /// The _ENG set is chosen only when Country equals "ENG" exactly. C# string == is an ordinal,
    /// case-sensitive comparison, so "eng" falls through to the Korean set.
    /// </summary>
    const string MQ_001_3_ENG = "Are you the new mayor in town? Lot younger than I thought! Well, my name is Duff and I am captain of the city.";
    const int MQ1_3_ENG = 1;
    const string MQ_001_2_ENG = "As a captain, I am in charge of all fishing boats in this town. Should we start by catching some shrimp?";
    const int MQ1_2_ENG = 1;
    const string MQ_001_1_ENG = "First of all, you need a shrimp boat to catch some shrimps";
    const int MQ1_1_ENG = 1;

    /// <summary>
    /// The _CHN set is chosen when Country equals "CHN". That test runs only after the ENG test
    /// fails.
    /// </summary>
    const string MQ_001_3_CHN = "你是这座城的新市长吧？比我想象中年轻许多！你好，我是达夫船长。";
    const int MQ1_3_CHN = 1;
    const string MQ_001_2_CHN = "作为这座城的船长，我负责管理管辖内的所有渔船。首先我们先来捉一些虾吧？";
    const int MQ1_2_CHN = 1;
    const string MQ_001_1_CHN = "首先，你需要一艘能够捕虾的船。";
    const int MQ1_1_CHN = 1;

    /// <summary>
    /// Quest 002 has two lines, so Start sets talk_pos to 2 for TQ_002. The LateUpdate comment
    /// traces the clicks for this quest.
    /// </summary>
    const string MQ_002_2 = "날씨도 화창하고, 바다 바람도 적당하니 첫 출항부터 기분이 매우 좋군. 젊은 시장도 그렇지?";
    const int MQ2_2 = 1;
    const string MQ_002_1 = "자 모두들, 새우를 잡으러 나가세!";
    const int MQ2_1 = 1;

    const string MQ_002_2_ENG = "What a great weather! It's a good day to go on a first fishing of the year. Don't you think?";
    const int MQ2_2_ENG = 1;
    const string MQ_002_1_ENG = "Let's go out and catch some shrimps!";
    const int MQ2_1_ENG = 1;

    const string MQ_002_2_CHN = "这么好的天气下去捕鱼，你难道不觉得很美妙么？";
    const int MQ2_2_CHN = 1;
    const string MQ_002_1_CHN = "让我们去抓一些虾。";
    const int MQ2_1_CHN = 1;

    /// <summary>
    /// Every quest 003 line is spoken by DUFF (value 1), yet Start and LateUpdate set IsHiddenC
    /// during this quest. chaSetter reads that flag only in its KIM branch.
    /// </summary>
    const string MQ_003_3 = "캐서린이 새우를 잡으러 갔으니 곧 돌아 올 걸세";
    const int MQ3_3 = 1;
    const string MQ_003_2 = "우린 캐서린이 돌아왔을 때 새우들을 바로 가공 할 수 있도록 준비하자구.";
    const int MQ3_2 = 1;
    const string MQ_003_1 = "우선 생선건조 공장을 건설하여 잡은 물고기들을 다양한 상품으로 만들어 팔 수 있는 준비를 해보게나.";
    const int MQ3_1 = 1;

    const string MQ_003_3_ENG = "Catherine will be back soon with shrimps";
    const int MQ3_3_ENG = 1;
    const string MQ_003_2_ENG = "Let's get ready to process the shrimps when she gets back";
    const int MQ3_2_ENG = 1;
    const string MQ_003_1_ENG = "Why don't you build a dried fish factory to make the fish into various products?";
    const int MQ3_1_ENG = 1;

    const string MQ_003_3_CHN = "小金去捕虾，马上回来";
    const int MQ3_3_CHN = 1;
    const string MQ_003_2_CHN = "我们先准备加工虾";
    const int MQ3_2_CHN = 1;
    const string MQ_003_1_CHN = "首先，准备把捕捞的鱼可以加工的鱼干加工厂";
    const int MQ3_1_CHN = 1;

    const string MQ_004_6 = "선장님! 명령하신 새우들을 잡아 돌아왔습니다.";
    const int MQ4_6 = 3;
    const string MQ_004_5 = "수고했네, ‘캐서린’. 이번에 새로 부임한 젊은 시장님께 인사 드리게.";
    const int MQ4_5 = 1;
    const string MQ_004_4 = "앗, 안녕하세요? 전 우리 도시의 1등 항해사가 될 ‘캐서린’이라고 합니다!";
    const int MQ4_4 = 3;
    const string MQ_004_3 = "‘캐서린’은 뛰어난 항해사인데다 똑똑하니 젊은 시장에게 많은 도움이 될 게야.";
    const int MQ4_3 = 1;
    const string MQ_004_2 = "앞으로 우리 도시가 멋진 항구도시가 될 수 있도록, 제 똑똑한 머리를 조금 나눠 드릴께요. 히힛.";
    const int MQ4_2 = 3;
    const string MQ_004_1 = "똑똑한 ‘캐서린’의 첫 번째 제안입니다~. \n우선 잡아둔 새우들을 창고에 넣어두기 위해 배에서 회수해 볼까요?";
    const int MQ4_1 = 3;

    const string MQ_004_6_ENG = "Captain! The shrimp boat has returned";
    const int MQ4_6_ENG = 3;
    const string MQ_004_5_ENG = "Nicely done Catherine. Say hello to our new young mayor";
    const int MQ4_5_ENG = 1;
    const string MQ_004_4_ENG = "Hi, how are you? I'm Catherine - the number one sailor in town!";
    const int MQ4_4_ENG = 3;
    const string MQ_004_3_ENG = "Catherine is a smart and brilliant sailor, so she will be a great help to the young mayor";
    const int MQ4_3_ENG = 1;
    const string MQ_004_2_ENG = "Feel free to pick my brain anytime so that I can help you build a great ocean town";
    const int MQ4_2_ENG = 3;
    const string MQ_004_1_ENG = "Here's my first suggestion for you~ Shall we collect the shrimps from the boat so that we can put them in the storage?";
    const int MQ4_1_ENG = 3;

    const string MQ_004_6_CHN = "船长！我回来了。";
    const int MQ4_6_CHN = 3;
    const string MQ_004_5_CHN = "做得好，小金。向我们的新市长打个招呼。";
    const int MQ4_5_CHN = 1;
    const string MQ_004_4_CHN = "嗨，你好。我是小金，城里的第一大副。";
    const int MQ4_4_CHN = 3;
    const string MQ_004_3_CHN = "小金是一个聪明、才华横溢的水手，所以她可以给你带来巨大的帮助。";
    const int MQ4_3_CHN = 1;
    const string MQ_004_2_CHN = "你随时都可以来找我。我将帮助你建立一座伟大的港口城市。";
    const int MQ4_2_CHN = 3;
    const string MQ_004_1_CHN = "这是我的第一个建议~你为什么不把存在仓库里的鱼制作成新产品？让我们建造鱼干厂。";
    const int MQ4_1_CHN = 3;

    /// <summary>
    /// Quest 005 has two lines, both spoken with value 3 (KIM).
    /// </summary>
    const string MQ_005_2 = "제가 너무 엄청난 양의 물고기를 잡아오니 도시의 생산시설들이 제 속도를 따라오지 못하네요.\n죄송해요. 너무 능력이 좋아서.......";
    const int MQ5_2 = 3;
    const string MQ_005_1 = "잡아온 물고기들을 망치기 전에 얼른 생선건조 공장을 가동시키세요!";
    const int MQ5_1 = 3;

    const string MQ_005_2_ENG = "The factories in town are not able to process all the fish I'm catching. Boy, I'm good";
    const int MQ5_2_ENG = 3;
    const string MQ_005_1_ENG = "Start running the dried fish factory before they go bad";
    const int MQ5_1_ENG = 3;

    const string MQ_005_2_CHN = "在城里的工厂已经不能够处理我捕到的所有的鱼。";
    const int MQ5_2_CHN = 3;
    const string MQ_005_1_CHN = "在鱼腐烂之前让鱼干厂开始运行。";
    const int MQ5_1_CHN = 3;

    const string MQ_006_2 = "같은 새우를 잡더라도, 시간에 따라 잡아들이는 새우의 양이 달라져요.";
    const int MQ6_2 = 3;
    const string MQ_006_1 = "이번엔 한번에 많은 양을 잡아보도록 할까요?";
    const int MQ6_1 = 3;

    const string MQ_006_2_ENG = "The amount of shrimp you catch depends on the time you send out the shrimp boat";
    const int MQ6_2_ENG = 3;
    const string MQ_006_1_ENG = "Shall we try catching some more shrimps this time?";
    const int MQ6_1_ENG = 3;

    const string MQ_006_2_CHN = "按照时间，捕虾量有差异";
    const int MQ6_2_CHN = 3;
    const string MQ_006_1_CHN = "现在，我们捕更多虾。";
    const int MQ6_1_CHN = 3;

    const string MQ_007_2 = "한 번에 많은 양을 잡으려고 하니 4시간이나 걸리네요.";
    const int MQ7_2 = 3;
    const string MQ_007_1 = "그럴 땐 캐시를 사용해 '즉시완료'를 하면 오랜 시간을 기다리지 않아도 물고기를 잡아들일 수 있지!";
    const int MQ7_1 = 1;

    const string MQ_007_2_ENG = "4 hours is a long time to wait…";
    const int MQ7_2_ENG = 3;
    const string MQ_007_1_ENG = "You don't have to wait that long if you use cash to 'Finish Now'";
    const int MQ7_1_ENG = 1;

    const string MQ_007_2_CHN = "我们要等待4个小时…";
    const int MQ7_2_CHN = 3;
    const string MQ_007_1_CHN = "付现金使用‘即时结束’，不用等待过长时间";
    const int MQ7_1_CHN = 1;

    const string MQ_008_2 = "많은 양을 어획하니 창고에 넣어둘 공간이 없네요.";
    const int MQ8_2 = 3;
    const string MQ_008_1 = "시장님! 어서 창고를 지어서 잡은 새우들을 창고에 넣을 수 있게 해주세요!";
    const int MQ8_1 = 3;

    const string MQ_008_2_ENG = "We don't have enough storage to put all the fish";
    const int MQ8_2_ENG = 3;
    const string MQ_008_1_ENG = "Mayor! We need to build storage right now to put all the shrimps we caught today";
    const int MQ8_1_ENG = 3;

    const string MQ_008_2_CHN = "捕鱼量过多，仓库里没有贮存地方";
    const int MQ8_2_CHN = 3;
    const string MQ_008_1_CHN = "市长！捕捞得虾要贮存，尽快建设仓库！";
    const int MQ8_1_CHN = 3;

    /// <summary>
    /// Quest 009 and quest 010 each have two DUFF lines.
    /// </summary>
    const string MQ_009_2 = "나무가 길을 잇기 방해되는 곳에 있구만.";
    const int MQ9_2 = 1;
    const string MQ_009_1 = "일단 나무를 제거하여 길을 이어나갈 수 있게 해야겠네.";
    const int MQ9_1 = 1;

    const string MQ_009_2_ENG = "Wild tree is blocking the way…";
    const int MQ9_2_ENG = 1;
    const string MQ_009_1_ENG = "Let's remove the tree so that we can connect the road";
    const int MQ9_1_ENG = 1;

    const string MQ_009_2_CHN = "野生的树挡住了路";
    const int MQ9_2_CHN = 1;
    const string MQ_009_1_CHN = "为了道路连接，先把树拔起。";
    const int MQ9_1_CHN = 1;

    const string MQ_010_2 = "집과 공장들은 길 옆에만 건설할 수 있네.";
    const int MQ10_2 = 1;
    const string MQ_010_1 = "그럼 건물들을 건설하기 위해 우선 길부터 건설해야 하지 않겠나?";
    const int MQ10_1 = 1;

    const string MQ_010_2_ENG = "Houses and factories can only be built next to the roads";
    const int MQ10_2_ENG = 1;
    const string MQ_010_1_ENG = "Why don't you build some roads so that you can build buildings next to them?";
    const int MQ10_1_ENG = 1;

    const string MQ_010_2_CHN = "住宅和工厂只能建设在道路旁边。";
    const int MQ10_2_CHN = 1;
    const string MQ_010_1_CHN = "为了建筑，是不是首先要建设道路？";
    const int MQ10_1_CHN = 1;

    /// <summary>
    /// Quest 011 has two KIM lines. The longer texts carry embedded newlines in the Korean set
    /// only.
    /// </summary>
    const string MQ_011_2 = "시장님, 우리 도시는 맑은 날씨와 푸른 바다에 비해 사는 사람이 너무 적은 것 같아요. \n아마 사람이 살 곳이 없어서겠죠?";
    const int MQ11_2 = 3;
    const string MQ_011_1 = "사람들이 살 수 있는 집을 건설하면 사람들이 살기 좋은 우리 도시로 분명 이주해 올 거에요. \n사람들이 살게 되면 우리 도시에 정기적으로 세금을 내니 사람들이 많이 이주해 오도록 해야겠죠?";
    const int MQ11_1 = 3;

    const string MQ_011_2_ENG = "Mayor. Our town has a great weather and awesome view, but has too little population. I guess it's because there's not many houses to live in?";
    const int MQ11_2_ENG = 3;
    const string MQ_011_1_ENG = "If you build houses, people will start moving into our town. More people means more taxes, so shall we start building some houses?";
    const int MQ11_1_ENG = 3;

    const string MQ_011_2_CHN = "市长。我们的城市气候宜人、地域宽广，但人口太少。我想这是因为住房不够。";
    const int MQ11_2_CHN = 3;
    const string MQ_011_1_CHN = "如果你盖房子，人们将开始移居到我们的城市里。更多的人口意味着更多的税收，所以我们可以开始建造房屋了吗？";
    const int MQ11_1_CHN = 3;

    const string MQ_012_4 = "랄랄 라~\n랄랄 라~\n라 랄 랄랄 라";
    const int MQ12_4 = 4;
    const string MQ_012_3 = "아저씨가 새로 온 시장님이구나? \n안녕? 내 이름은 루시야. 반가워! \n시장님 있잖아~";
    const int MQ12_3 = 0;
    const string MQ_012_2 = "…...?";
    const int MQ12_2 = 4;
    const string MQ_012_1 = "우리 동네가 너무 작아! \n너무 코딱지 만해서 놀러 갈 곳이 없어. \n시장님이면 동네를 더 크게 해줄 수 있지? 그렇지? 응?";
    const int MQ12_1 = 0;

    const string MQ_012_4_ENG = "Hum Dum Dee Dum~";
    const int MQ12_4_ENG = 4;
    const string MQ_012_3_ENG = "You are the new mayor, right? Hi. I'm Luci. Nice to meet you! You know what?";
    const int MQ12_3_ENG = 0;
    const string MQ_012_2_ENG = "......?";
    const int MQ12_2_ENG = 4;
    const string MQ_012_1_ENG = "I think our town is too small. It's so small that I don't have many places to go and play. You can make the town bigger, right?";
    const int MQ12_1_ENG = 0;

    const string MQ_012_4_CHN = "坎姆迪姆〜";
    const int MQ12_4_CHN = 4;
    const string MQ_012_3_CHN = "你是新来的市长，对不对？你好。我是露西。很高兴见到你！你知道吗？";
    const int MQ12_3_CHN = 0;
    const string MQ_012_2_CHN = "…….?";
    const int MQ12_2_CHN = 4;
    const string MQ_012_1_CHN = "我认为我们的城市太小了。它是如此之小，以至于我没有太多的发挥空间。你可以扩建它，对不对？";
    const int MQ12_1_CHN = 0;

    /// <summary>
    /// Quest 013 opens with two NONE (4) lines and then has four PETER (2) lines, so it starts at
    /// talk_pos 6, like quest 004.
    /// </summary>
    const string MQ_013_6 = "똑 똑 똑";
    const int MQ13_6 = 4;
    const string MQ_013_5 = "안녕하세요? 시장님이시죠? 여기가 시장 실이니 시장님이 맞겠죠.";
    const int MQ13_5 = 4;
    const string MQ_013_4 = "이번에 이 도시로 파견 나온 해양 연구소 수석 연구원 ‘필립’입니다. \n도시가 아직 좀 수수하군요.";
    const int MQ13_4 = 2;
    const string MQ_013_3 = "전 시장님께 자연환경에 따른 적합한 해양시설 건물, 해양 재해의 예방, 효율적인 어획량 수확 등에 대해 조언하여 도시가 보다 친환경 적으로 발전할 수 있도록 하기 위해 왔습니다.";
    const int MQ13_3 = 2;
    const string MQ_013_2 = "우선 항구도시에서 가장 기본 적인 바다 바람을 활용하도록 풍력 발전기를 설치해 보시는 것이 어떨까요?";
    const int MQ13_2 = 2;
    const string MQ_013_1 = "멈추지 않는 바다 바람이 우리 도시에 정전 등의 위급한 상황을 예방해 줄 것입니다.";
    const int MQ13_1 = 2;

    const string MQ_013_6_ENG = "Knock Knock";
    const int MQ13_6_ENG = 4;
    const string MQ_013_5_ENG = "Hi. You are the mayor.. Right? You must be the mayor since I am at the mayor's office";
    const int MQ13_5_ENG = 4;
    const string MQ_013_4_ENG = "My name is Phillip and I am a head scientist at the Marine Research Center. Your city seems a bit humble";
    const int MQ13_4_ENG = 2;
    const string MQ_013_3_ENG = "I'm here to give you some advice on how you can make your town more eco-friendly: how to build structures on ocean, prevent natural disasters, take good care of ocean's ecosystem etc.";
    const int MQ13_3_ENG = 2;
    const string MQ_013_2_ENG = "First of all, why don't you build a wind turbine to make electricity using the wind from the sea?";
    const int MQ13_2_ENG = 2;
    const string MQ_013_1_ENG = "Constant wind from the sea will prevent the city from emergencies such as power outages";
    const int MQ13_1_ENG = 2;

    const string MQ_013_6_CHN = "叩叩";
    const int MQ13_6_CHN = 4;
    const string MQ_013_5_CHN = "你好。您是市长......对吗？您应该是市长，因为我在市长的办公室里。";
    const int MQ13_5_CHN = 4;
    const string MQ_013_4_CHN = "我叫皮特尔，我是一名海洋研究中心的科学家。你的城市似乎有些寒酸。";
    const int MQ13_4_CHN = 2;
    const string MQ_013_3_CHN = "我在这里给你一些建议，如何让你的城市更环保；如何建立海洋结构，防止自然灾害，照顾好海洋生态系统等。";
    const int MQ13_3_CHN = 2;
    const string MQ_013_2_CHN = "首先，为什么不建立一个风车，利用海上的风发电？";
    const int MQ13_2_CHN = 2;
    const string MQ_013_1_CHN = "风车可以确保城市的紧急情况用电。";
    const int MQ13_1_CHN = 2;

    /// <summary>
    /// Quest 014 has two DUFF lines, and quest 015 below has two KIM lines.
    /// </summary>
    const string MQ_014_2 = "일부 배들은 '캐시'를 사용해야만 구입할 수 있다네.";
    const int MQ14_2 = 1;
    const string MQ_014_1 = "이런 배들은 항구의 선박 한계치에 영향도 받지 않는데다가 여러 많은 이점이 있지. \n말로 설명하는 것 보다 한번 사용해보는 것이 좋겠지? \n대하잡이 배를 구입해 보게나.";
    const int MQ14_1 = 1;

    const string MQ_014_2_ENG = "Some boats can only be bought with cash";
    const int MQ14_2_ENG = 1;
    const string MQ_014_1_ENG = "Such boats are better in many ways. For instance, they do not affect max ship capacity. Why don't you try it? Buy a prawn boat";
    const int MQ14_1_ENG = 1;

    const string MQ_014_2_CHN = "有的船舶付‘现金’才能购买";
    const int MQ14_2_CHN = 1;
    const string MQ_014_1_CHN = "这样的船舶没有受影响最大捕捞量，还有很多其他优惠.  \n 说明好不如使用好 \n先把明虾船购买 ";
    const int MQ14_1_CHN = 1;

    const string MQ_015_2 = "많은 양의 돈이나 물고기는 무역선으로 한 번에 교환할 수 있어요.";
    const int MQ15_2 = 3;
    const string MQ_015_1 = "무역선은 그때 그때 시세가 다르니, 시세를 잘 보고 무역을 하셔야 해요!";
    const int MQ15_1 = 3;

    const string MQ_015_2_ENG = "You can trade large amounts of fish with gold using Merchant Vessel";
    const int MQ15_2_ENG = 3;
    const string MQ_015_1_ENG = "The exchange rate changes constantly, so you better check the rate before you trade";
    const int MQ15_1_ENG = 3;

    const string MQ_015_2_CHN = "许多钱和鱼，通过商船可以一下子交易";
    const int MQ15_2_CHN = 3;
    const string MQ_015_1_CHN = "商船市况时时变动，先要确认市况";
    const int MQ15_1_CHN = 3;

    /// <summary>
    /// Quest 016 has two DUFF lines. Before showing them, Start closes the trade-related objects
    /// for this quest.
    /// </summary>
    const string MQ_016_2 = "무역선을 보냈는데, 돌아오려면 시간이 꽤나 걸리겠군.";
    const int MQ16_2 = 1;
    const string MQ_016_1 = "기다리는데 시간이 너무 오래 걸리니, 캐시를 사용해 '즉시완료' 해보게나.";
    const int MQ16_1 = 1;

    const string MQ_016_2_ENG = "It's going to be a while until the merchant vessel comes back";
    const int MQ16_2_ENG = 1;
    const string MQ_016_1_ENG = "Instead of waiting, why don't you use cash and 'Finish Now'?";
    const int MQ16_1_ENG = 1;

    const string MQ_016_2_CHN = "商船回港需要很长时间。";
    const int MQ16_2_CHN = 1;
    const string MQ_016_1_CHN = "等待时间太长，付现金使用‘即时结束’。";
    const int MQ16_1_CHN = 1;



    /// <summary>
    /// The Japanese set follows the same MQ_&lt;quest&gt;_&lt;n&gt; naming with a _JPN suffix. Its
    /// speaker values match those of the Korean, English and Chinese sets line for line.
    /// </summary>
    const string MQ_001_3_JPN = "あんたが新しく赴任された市長さんかい？思ったより若いな。\nワシはこの都市の船長「ダーフ」と言う。よろしくな！";
    const int MQ1_3_JPN = 1;
    const string MQ_001_2_JPN = "この都市の漁船を総管理監督するのがワシの仕事だ。\n今年の収穫は沿岸での海老漁から始めてみようか。";
    const int MQ1_2_JPN = 1;
    const string MQ_001_1_JPN = "まずは海老漁のために海老漁船を建造する必要があるな。";
    const int MQ1_1_JPN = 1;
    const string MQ_002_2_JPN = "天気も良い、潮風も問題ない。初出航から絶好調だな！";
    const int MQ2_2_JPN = 1;
    const string MQ_002_1_JPN = "さあ、全員これから漁に出るぞ！";
    const int MQ2_1_JPN = 1;
    const string MQ_003_3_JPN = "キャサリンが漁に出たからそんなに長くはかからないはずだ。";
    const int MQ3_3_JPN = 1;
    const string MQ_003_2_JPN = "ワシらはキャサリンが戻ってきたときに海老をすぐ加工できるように準備しておこう。";
    const int MQ3_2_JPN = 1;
    const string MQ_003_1_JPN = "まずは魚乾燥工場を建てて獲った魚をいろんな商品として売れるようにしてみな。";
    const int MQ3_1_JPN = 1;
    const string MQ_004_6_JPN = "船長！ただいま漁を終えて戻りました！";
    const int MQ4_6_JPN = 3;
    const string MQ_004_5_JPN = "おー、ご苦労だった、キャサリン。お互い挨拶がまだだったな。ここは今度新しく赴任された市長さんだ。";
    const int MQ4_5_JPN = 1;
    const string MQ_004_4_JPN = "あー例の・・・。こんにちは、はじめまして。あたし、この都市で最高の航海士を目指しているキャサリンと申します。";
    const int MQ4_4_JPN = 3;
    const string MQ_004_3_JPN = "キャサリンは優秀な航海士だぞ？頭も良いからこれからあんたのサポートをすることもあるだろうよ。";
    const int MQ4_3_JPN = 1;
    const string MQ_004_2_JPN = "この都市がもっと良い都市になれるように、これからあたしも頑張ります！";
    const int MQ4_2_JPN = 3;
    const string MQ_004_1_JPN = "それでは早速、一つ案を出したいと思います。\nまずは獲ってきた海老を倉庫に保管しておくために船から回収してみましょうか？";
    const int MQ4_1_JPN = 3;
    const string MQ_005_2_JPN = "うーん・・・収穫と生産のスピードが全然合いませんね。このままではせっかくの収穫物が台無しになりそうです。";
    const int MQ5_2_JPN = 3;
    const string MQ_005_1_JPN = "あたしたちが獲ってきた魚が腐る前に早く魚乾燥工場を稼働してください！";
    const int MQ5_1_JPN = 3;
    const string MQ_006_2_JPN = "同じ海老漁だと言っても、設定した時間によって獲れる海老の量が変わります。";
    const int MQ6_2_JPN = 3;
    const string MQ_006_1_JPN = "今度はもっと多くの量を一回で獲ってみましょうか？";
    const int MQ6_1_JPN = 3;
    const string MQ_007_2_JPN = "一度で多く獲れるのは確かに魅力的ですけど、やはり４時間もかかると退屈しますよね。";
    const int MQ7_2_JPN = 3;
    const string MQ_007_1_JPN = "そういう時にはCashを使用して「即時完了」を押せば量をすぐ終わらせることができるぞ！";
    const int MQ7_1_JPN = 1;
    const string MQ_008_2_JPN = "魚を獲ってきたのはいいものの、保管する倉庫が足りませんね。";
    const int MQ8_2_JPN = 3;
    const string MQ_008_1_JPN = "市長！早く倉庫を造って獲ってきた海老を倉庫に入れてください！";
    const int MQ8_1_JPN = 3;
    const string MQ_009_2_JPN = "邪魔だな、この木は。このままでは道が作れない。";
    const int MQ9_2_JPN = 1;
    const string MQ_009_1_JPN = "まずは木を抜いて道を作ってみよう。";
    const int MQ9_1_JPN = 1;
    const string MQ_010_2_JPN = "家や工場は道の隣にしか建てられない。";
    const int MQ10_2_JPN = 1;
    const string MQ_010_1_JPN = "だから、建設の前にはまず道を作る必要があるということだな。";
    const int MQ10_1_JPN = 1;
    const string MQ_011_2_JPN = "市長。あたしはこの都市を誇りに思っていますけど、その割にはまだ住民が少ない気がします。\nつまり、この都市にはもう少し住宅を建てるべきです！";
    const int MQ11_2_JPN = 3;
    const string MQ_011_1_JPN = "居住区域が出来ればきっと人々はこの都市に移住してくると思います。だって、こんなに美しい都市に来ないなんって損ですよ。\nあと、そうした方が市長も都市開発計画のためになりますからね。";
    const int MQ11_1_JPN = 3;
    const string MQ_012_4_JPN = "ララーラー（鼻歌）\nラーラーラー（鼻歌）\nラーララー（鼻歌）";
    const int MQ12_4_JPN = 4;
    const string MQ_012_3_JPN = "もしかして新しい市長さん？\nこんにちは！ルーシーだよ！\nねね、ちょっとルーシーのお願い聞いてくれる？";
    const int MQ12_3_JPN = 0;
    const string MQ_012_2_JPN = "・・・？";
    const int MQ12_2_JPN = 4;
    const string MQ_012_1_JPN = "この町はね。ちょっと小さいんだよね。\n小さすぎて遊べるところがないもん。\n市長ならこの町をもっと広くしてくれるよね？できるよね？ね？";
    const int MQ12_1_JPN = 0;
    const string MQ_013_6_JPN = "コン　コン　コン";
    const int MQ13_6_JPN = 4;
    const string MQ_013_5_JPN = "こんにちは。新しい市長様・・・ですよね？市長室って書いてましたから、まあ、合ってるっしょ。";
    const int MQ13_5_JPN = 4;
    const string MQ_013_4_JPN = "えーと、はじめまして。この度、この都市に派遣された海洋研究所首席研究員フィリップと申します。\nいやーまだ閑散としてますね。都市が。";
    const int MQ13_4_JPN = 2;
    const string MQ_013_3_JPN = "僕は市長に自然環境に合わせた海洋施設や建物、自然災害の予防、効率的な漁獲量向上などについてサポートするために来ました。";
    const int MQ13_3_JPN = 2;
    const string MQ_013_2_JPN = "まずは港湾都市にとっては基本中の基本である潮風を利用した風力発電機を設置してみてはいかがでしょうか？";
    const int MQ13_2_JPN = 2;
    const string MQ_013_1_JPN = "停電の予防にもなります。";
    const int MQ13_1_JPN = 2;
    const string MQ_014_2_JPN = "一部の船はCashがないと購入できない。";
    const int MQ14_2_JPN = 1;
    const string MQ_014_1_JPN = "その代り港の船舶限界値に影響されないなどいろんな長所がある。\n百聞は一見に如かずという言葉もあるし、口で説明するより実際使ってみたほうが早いかもしれないな。\nコウライ海老漁船を購入してみよう。";
    const int MQ14_1_JPN = 1;
    const string MQ_015_2_JPN = "貿易船を利用すれば魚やお金を大量で交換することができます。";
    const int MQ15_2_JPN = 3;
    const string MQ_015_1_JPN = "貿易船は値段の相場が常に変わりますから、ちゃんと確認したうえで利用してくださいね。";
    const int MQ15_1_JPN = 3;
    const string MQ_016_2_JPN = "貿易船を送ったのは良いが、戻ってくるまでかなり時間がかかりそうだな。";
    const int MQ16_2_JPN = 1;
    const string MQ_016_1_JPN = "待つ時間が結構長いから、Cashを使用して即時完了をしてみよう。";
    const int MQ16_1_JPN = 1;



    /// <summary>
    /// Every dialogue string set in Start and LateUpdate goes into this label. chaSetter instead
    /// toggles TALK_TEXT and TALK_TEXT_REVERSE, so which label is visible depends on how these
    /// fields are wired in the inspector.
    /// </summary>
    public SpriteText talk_text;

    /// <summary>
    /// Filled in Start from the object tagged PlayerManager. Start requires that object and its
    /// PlayerManager component to exist.
    /// </summary>
    private PlayerManager playerManager;
    /// <summary>
    /// The TutorialManager on the object tagged QuestManager. TutorialReturn() is read in Start and
    /// again on every click to choose the conversation, and CircleOff() is called in several
    /// closing steps.
    /// </summary>
    private TutorialManager tm;

    /// <summary>
    /// Number of the next line to show. Start overwrites the inspector value for each of the
    /// sixteen known quest IDs, setting it to that quest's line count. It only counts down. At 0
    /// the next click closes the window.
    /// </summary>
    public int talk_pos;

    /// <summary>
    /// When true, the next chaSetter(KIM) shows the cha_catherine portrait and talk bar without the
    /// NAME_TRACY plate. chaSetter then clears the flag, so the effect lasts for a single KIM line.
    /// </summary>
    bool IsHiddenC = false;


    /// <summary>
    /// Portrait objects for the normal layout. chaSetter deactivates all of them on every call,
    /// then activates the child whose Sprite component has the matching name.
    /// </summary>
    public GameObject CHA_DUFF;
    public GameObject CHA_LUCI;
    public GameObject CHA_PETER;
    public GameObject CHA_TRACY;
    /// <summary>
    /// Reverse-layout portraits. They are reset the same way on each chaSetter call.
    /// </summary>
    public GameObject CHA_REVERSE_DUFF;
    public GameObject CHA_REVERSE_LUCI;
    public GameObject CHA_REVERSE_PETER;
    public GameObject CHA_REVERSE_TRACY;
    /// <summary>
    /// Name plates. For any Country other than "KOR", chaSetter overwrites a plate's SpriteText
    /// with an English name. For KOR the plate keeps the text it already has.
    /// </summary>
    public GameObject NAME_DUFF;
    public GameObject NAME_LUCI;
    public GameObject NAME_PETER;
    public GameObject NAME_TRACY;
    public GameObject NAME_REVERSE_DUFF;
    public GameObject NAME_REVERSE_LUCI;
    public GameObject NAME_REVERSE_PETER;
    public GameObject NAME_REVERSE_TRACY;
    public GameObject NAME_HIDDEN;
    /// <summary>
    /// For a recognised speaker, chaSetter ends with exactly one of TALK_BAR and TALK_BAR_REVERSE
    /// switched on. Both are switched off at the start of every call.
    /// </summary>
    public GameObject TALK_BAR;
    public GameObject TALK_BAR_REVERSE;
    public SpriteText TALK_TEXT;
    public SpriteText TALK_TEXT_REVERSE;
    public GameObject TOUCH;
    public GameObject TOUCH_REVERSE;
    public GameObject TUTORIAL_END;

    bool gamestart = false;
    /// <summary>
    /// Click gate for LateUpdate: dialogue advances only while this is true. Start or waitme sets
    /// it true once none of the watched overlay objects exist. Despite its name, it does not close
    /// the window.
    /// </summary>
    bool isExit = false;

    /// <summary>
    /// Polls every 0.1 seconds through Invoke until none of the watched overlay objects remain. It
    /// then moves the window to y -82.64362 and opens the click gate. Invoke finds the method by
    /// its string name here and in Start, so renaming waitme means updating both strings.
    /// </summary>
    void waitme()
    {
        // The watched set is a list of named clones plus any objects tagged LevelUp or Event.
        // GameObject.Find and FindGameObjectWithTag only see active objects, so an overlay that is
        // deactivated rather than destroyed also ends the wait. InformationBg_Harbor is tested
        // through Unity's implicit bool conversion, which is false for a missing object. Unlike
        // Start, this list also waits for Tutorial_reward and Tutorial_Proceed clones.
        if (GameObject.Find("Panel_Loading(Clone)") != null ||
            GameObject.Find("Event_Notice(Clone)") != null ||
            GameObject.Find("DailyBoard(Clone)") != null||
            GameObject.Find("friend_reward(Clone)") != null ||
            GameObject.Find("PanelLevel(Clone)") != null ||
            GameObject.FindGameObjectWithTag("LevelUp") != null ||
            GameObject.FindGameObjectWithTag("Event") != null ||
            GameObject.Find("DailyBoard(Clone)") != null ||
            GameObject.Find("Panel_Loading(Clone)") != null ||
            GameObject.Find("InformationBg_Harbor") ||
            GameObject.Find("Tutorial_reward(Clone)") != null || GameObject.Find("Tutorial_Proceed(Clone)") != null
        )
        {
            // Keeps the window parked at y -1500.4688, with x and z the same as the release
            // position, and polls again in 0.1 seconds. For example, an overlay lasting about 0.35
            // seconds after Start leads to roughly four polls: three that still find it and one
            // that releases the window.
            gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
            Invoke("waitme", 0.1f);
            isExit = false;
        }
        else
        {
            // Only y differs from the parked position. Clicks count from the next LateUpdate on,
            // because isExit becomes true in the next line.
            gameObject.transform.position = new Vector3(-589.3617f, -82.64362f, -134.0244f);
            isExit = true;

        }
    }

    /// <summary>
    /// Shows the first line of the current conversation straight away, even when an overlay keeps
    /// the window parked, so the text is already in place when waitme releases it.
    /// </summary>
    void Start()
    {
        // Same overlay test as waitme, minus the Tutorial_reward and Tutorial_Proceed clones. Its
        // outcome decides whether the window starts parked with polling scheduled or accepts
        // clicks at once.
        if (GameObject.Find("Panel_Loading(Clone)") != null ||
            GameObject.Find("Event_Notice(Clone)") != null ||
            GameObject.Find("DailyBoard(Clone)") != null ||
            GameObject.Find("friend_reward(Clone)") != null ||
            GameObject.Find("PanelLevel(Clone)") != null ||
            GameObject.FindGameObjectWithTag("LevelUp") != null ||
            GameObject.FindGameObjectWithTag("Event") != null ||
            GameObject.Find("DailyBoard(Clone)") != null ||
            GameObject.Find("Panel_Loading(Clone)") != null ||
            GameObject.Find("InformationBg_Harbor"))
        {
            // Same parking step as waitme. The first poll runs 0.1 seconds after Start.
            gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
            Invoke("waitme", 0.1f);
            isExit = false;
        }
        else
        {
            // With no overlay present, the position is left as it already is, unlike waitme's
            // release branch, which sets y explicitly.
            isExit = true;
        }

        // Hides the ShipInfo panel for the length of the conversation. Every closing branch in
        // LateUpdate calls ShowShipButton to reverse this. The object tagged ShipInfo must carry a
        // ShipInfoSetter, since HideMe is called on the component directly.
        if (GameObject.FindGameObjectWithTag("ShipInfo"))
        {
            GameObject btnTmp = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
            ShipInfoSetter ShipInfoSetter = (ShipInfoSetter)btnTmp.GetComponent(typeof(ShipInfoSetter));
            ShipInfoSetter.HideMe();
        }

        // Both lookups run once, here. They require objects tagged PlayerManager and QuestManager
        // with the named components; otherwise Start stops before any text is set.
        GameObject PlayerManager = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = (PlayerManager)PlayerManager.GetComponent<PlayerManager>();
		tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();

		// Only the IDs TQ_001 to TQ_016 are handled. For each one, talk_pos is set to that quest's
		// line count and the highest-numbered line is shown with its speaker. Any other ID leaves
		// the window with no text set by this method.
		switch(tm.TutorialReturn())
        {
            // TQ_001 has three DUFF lines, so talk_pos starts at 3.
            case "TQ_001":
                talk_pos = 3;
                // Country is read from the object named UID on every branch. Korean is the
                // fallback for any value other than ENG and CHN, including KOR and null, because
                // == against a null string is false.
                if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   

                    chaSetter(DUFF);
                    talk_text.Text = MQ_001_3_ENG;
                }
                else if(GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_001_3_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_001_3;
                }
                break;
            // TQ_002 has two DUFF lines.
            case "TQ_002":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   

                    chaSetter(DUFF);
                    talk_text.Text = MQ_002_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_002_2_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_002_2;
                }
                break;

            case "TQ_003":
                talk_pos = 3;
                // Set before chaSetter runs. This conversation only passes DUFF, and chaSetter
                // reads the flag only for KIM, so the flag is not consumed while this quest's
                // dialogue runs.
                IsHiddenC = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   

                    chaSetter(DUFF);
                    talk_text.Text = MQ_003_3_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_003_3_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_003_3;
                }
                break;

            // TQ_004 opens on a KIM line. IsHiddenC is false here, so the NAME_TRACY plate is
            // shown with it.
            case "TQ_004":
                talk_pos = 6;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {

                    
                    chaSetter(KIM);
                    talk_text.Text = MQ_004_6_ENG;
                    
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_004_6_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_004_6;
                }
                break;
            // TQ_005 through TQ_008 each have two KIM lines and start at talk_pos 2.
            case "TQ_005":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   
                    
                    chaSetter(KIM);
                    talk_text.Text = MQ_005_2_ENG;
                    
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_005_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_005_2;
                }
                break;
            case "TQ_006":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   

                    chaSetter(KIM);
                    talk_text.Text = MQ_006_2_ENG;

                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_006_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_006_2;
                }
                break;
            case "TQ_007":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                  

                    chaSetter(KIM);
                    talk_text.Text = MQ_007_2_ENG;

                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_007_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_007_2;
                }
                break;
            case "TQ_008":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(KIM);
                    talk_text.Text = MQ_008_2_ENG;
                    
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_008_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_008_2;
                }
                break;
            // TQ_009 and TQ_010 each start at talk_pos 2 with DUFF.
            case "TQ_009":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(DUFF);
                    talk_text.Text = MQ_009_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_009_2_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_009_2;
                }
                break;
            case "TQ_010":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(DUFF);
                    talk_text.Text = MQ_010_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_010_2_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_010_2;
                }
                break;
            // TQ_011 starts at talk_pos 2 with KIM.
            case "TQ_011":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(KIM);
                    talk_text.Text = MQ_011_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_011_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_011_2;
                }
                break;
            // TQ_012 opens with NONE. chaSetter shows no portrait or name plate for code 4.
            // Whether a talk bar appears depends on a child named cha_catherine_reverse, as the
            // chaSetter comments explain.
            case "TQ_012":
                talk_pos = 4;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                   

                    chaSetter(NONE);
                    talk_text.Text = MQ_012_4_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(NONE);
                    talk_text.Text = MQ_012_4_CHN;
                }
                else
                {
                    chaSetter(NONE);
                    talk_text.Text = MQ_012_4;
                }
                break;
            // TQ_013 opens with NONE as well. Its first two lines have no portrait, before PETER
            // takes over at talk_pos 4.
            case "TQ_013":
                talk_pos = 6;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(NONE);
                    talk_text.Text = MQ_013_6_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(NONE);
                    talk_text.Text = MQ_013_6_CHN;
                }
                else
                {
                    chaSetter(NONE);
                    talk_text.Text = MQ_013_6;
                }
                break;
            // TQ_014 starts at talk_pos 2 with DUFF, and TQ_015 below starts at 2 with KIM.
            case "TQ_014":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(DUFF);
                    talk_text.Text = MQ_014_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_014_2_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_014_2;
                }
                break;
            case "TQ_015":
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    

                    chaSetter(KIM);
                    talk_text.Text = MQ_015_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_015_2_CHN;
                }
                else
                {
                    chaSetter(KIM);
                    talk_text.Text = MQ_015_2;
                }
                break;
            case "TQ_016":
                // Before the dialogue, Start deactivates the InformationBg_Harbor panel and
                // destroys three trade-related clones if they are active. The overlay test above
                // has already run, so if InformationBg_Harbor was active the window is parked.
                // Deactivating it here lets the next waitme poll, 0.1 seconds later, no longer see
                // it and release the window, unless other overlays remain.
                if(GameObject.Find("InformationBg_Harbor"))
                {
                    GameObject.Find("InformationBg_Harbor").SetActiveRecursively(false);
                }
                if(GameObject.Find("TradeButtonWindow(Clone)"))
                {
                    // Destroy only takes effect at the end of the current frame. Each clone is
                    // looked up by its exact name, so at most one object per name is removed.
                    Destroy(GameObject.Find("TradeButtonWindow(Clone)"));
                }

                if(GameObject.Find("TradeWindow(Clone)"))
                {
                    Destroy(GameObject.Find("TradeWindow(Clone)"));
                }

                if(GameObject.Find("Warning_TradeOK(Clone)"))
                {
                    Destroy(GameObject.Find("Warning_TradeOK(Clone)"));
                }

                // TQ_016 then starts at talk_pos 2 with DUFF, like the other two-line quests.
                talk_pos = 2;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    
                    chaSetter(DUFF);
                    talk_text.Text = MQ_016_2_ENG;
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_016_2_CHN;
                }
                else
                {
                    chaSetter(DUFF);
                    talk_text.Text = MQ_016_2;
                }
                break;
        }
    }

    /// <summary>
    /// Handles one dialogue step per left-button release. Start has already displayed the top line
    /// and set talk_pos to that line's number, so the first accepted click redraws that same line
    /// before counting down. For TQ_002, which starts at 2: click 1 shows MQ_002_2 again and leaves
    /// talk_pos at 1, click 2 shows MQ_002_1 and leaves 0, and click 3 closes the window.
    /// </summary>
    void LateUpdate()
    {
        // GetMouseButtonUp(0) is true only in the frame the primary button is released, so holding
        // the button does not skip lines. While isExit is false, clicks are dropped, not queued.
        if (Input.GetMouseButtonUp(0) && isExit == true)
        {
            gamestart = true;
            // The quest ID is read again on every click. If TutorialManager changes its current
            // quest mid-conversation, the next click follows the new quest's branch with the
            // current talk_pos value.
            switch (tm.TutorialReturn())
            {
                case "TQ_001":
                    // Each step shows line n when talk_pos equals n and then decrements. Nothing
                    // increments talk_pos, so the dialogue cannot go back a line.
                    if (talk_pos == 3)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_3_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_3_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_3;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_001_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step. Destroy takes effect at the end of the frame, so the rest
                        // of this block still runs on this component and can use tm. talk_pos
                        // stays at 0, and no further click reaches this branch because the object
                        // is gone after this frame.
                        Destroy(gameObject);
                        // A new Tutorial_Proceed instance is created on every close, loaded by
                        // path from a Resources folder. Instantiate throws if the path does not
                        // resolve, and the steps after it would then not run.
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        // Only one Tutorial_Message is kept. It is created only when no active
                        // object with its clone name exists. Either way it is then found by name,
                        // so a message left from an earlier quest is reused and only its text
                        // changes.
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }
                        // The lookup depends on Instantiate naming the copy with Unity's default
                        // "(Clone)" suffix. It also requires the prefab to carry a
                        // Tutorial_ToolTipController.
                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        // The tooltip language follows the same ENG, then CHN, then Korean
                        // fallback order as the dialogue lines.
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' button for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击’建造‘按钮，可引入生产菜单");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
						// In this quest CircleOff runs before the pointer is placed and regardless
						// of whether Button_Build exists. Quests 010, 011, 013 and 014 call it
						// only when Button_Build is found.
						tm.CircleOff();

						// In this class, Tutorial_Pointer is attached to Button_Build, while
						// Tutorial_Pointer_MainCamera is used for the ship, harbor and expand-sign
						// targets.
						var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                        // If Button_Build is not active, the pointer is still created but stays
                        // unparented at the prefab's own position.
                        if (GameObject.Find("Button_Build"))
                        {
                            // Setting parent keeps the pointer's world position, so the next line
                            // copies the button's world position to centre the pointer on it.
                            // Being a child, it then moves with the button and is destroyed along
                            // with it.
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }
                           
                            // talk_state is written as the string "true" on every close.
                            // PlayerPrefs keeps it across sessions, and this class only ever sets
                            // it.
                            PlayerPrefs.SetString("talk_state", "true");
                         // Restores the ShipInfo panel that Start hid.
                         ShowShipButton();
                    }
                    break;

                // TQ_002 walks two DUFF lines and closes with the idle-boat tooltip.
                case "TQ_002":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_1_CHN;
                        }
                        else
                        {
                           
                            chaSetter(DUFF);
                            talk_text.Text = MQ_002_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }
                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Select an idle boat to go fishing");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("选择空闲船， 可以开始捕鱼");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("대기 중인 배를 눌러 어업을 명령 할 수 있습니다.");
                        }
						tm.CircleOff();
						// For quest 002 the pointer goes on the active object named
						// Ship_01(Clone). When several ships share that name, GameObject.Find
						// returns only one of them. With none, the pointer stays unparented.
						var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
                        if (GameObject.Find("Ship_01(Clone)"))
                        {
                            tutorialLadingPointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }
 
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;

                // TQ_003 walks three DUFF lines.
                case "TQ_003":
                    if (talk_pos == 3)
                    {

                        IsHiddenC = true;
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_3_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_3_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_3;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 2)
                    {
                        IsHiddenC = true;
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        // On the last line the flag is not set again. DUFF ignores it either way.
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_003_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closes like quest 001, with the same Build tooltip and Button_Build
                        // pointer, but without calling tm.CircleOff().
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' button for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击’建造‘按钮，可引入生产菜单");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
                        // The pointer is created even when Button_Build is missing, and then
                        // remains at the prefab's own position.
                        var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                        if (GameObject.Find("Button_Build"))
                        {
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;

                // TQ_004 is the six-step conversation. Each step passes its speaker explicitly:
                // KIM on 6, DUFF on 5, KIM on 4, DUFF on 3, and KIM on 2 and 1.
                case "TQ_004":
                    if (talk_pos == 6)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_6_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_6_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_6;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 5)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_5_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_5_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_5;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 4)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_4_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_4_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_4;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 3)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_3_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_3_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_004_3;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_004_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step for quest 004. The tooltip text refers to collecting fish
                        // from a returned boat.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press fish icon to collect fish from the returning boat");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘鱼’泡状框，可以收获捕捞完成的鱼");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("물고기 말풍선을 누르면, 어업이 끝난 배가 잡아온 물고기를 얻을 수 있습니다.");
                        }
                        // Here CircleOff and the pointer both depend on finding Ship_01(Clone).
                        // With no such ship, the quest closes with only the tooltip, talk_state
                        // and the ship panel.
                        if (GameObject.Find("Ship_01(Clone)") != null)
                        {
							tm.CircleOff();
							var tutorialLandingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
                            tutorialLandingPointer.transform.parent = GameObject.Find("Ship_01(Clone)").gameObject.transform;
                            // Same centring as the Button_Build pointer: parent first, then copy
                            // the parent's world position.
                            tutorialLandingPointer.transform.position = tutorialLandingPointer.transform.parent.transform.position;
                        }
                        
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_005 walks two KIM lines.
                case "TQ_005":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_005_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Quest 005 closes without a pointer or CircleOff: just the proceed
                        // prefab, the factory tooltip, talk_state and the ship panel. Quests 006,
                        // 007 and 008 close the same way with their own tooltip text.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Select an idle factory to start manufacturing products using fish in storage");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击空闲工厂，使用一定数量的鱼可以开工。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("대기 중인 생산 시설을 누르면 일정량의 물고기를 소비하여 공장을 가동 시킬 수 있습니다.");
                        }

                        // Written after the tooltip text, as in every other closing branch.
                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_006 walks two KIM lines.
                case "TQ_006":
                    if (talk_pos >= 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_006_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step with the idle-boat tooltip. Unlike quest 002, this quest
                        // places no ship pointer.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Select an idle boat to go fishing");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("选择空闲的船，可以开始捕鱼");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("대기 중인 배를 눌러 어업을 명령 할 수 있습니다.");
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                case "TQ_007":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_007_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_007_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_007_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        // The speaker switches to DUFF for the final line, so chaSetter swaps the
                        // portrait and name plate while the talk bar stays on.
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_007_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_007_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_007_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closes with a tooltip about checking fishing progress. There is no
                        // pointer and no CircleOff.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Select boat to check fishing progress");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击捕鱼中的船，可以看捕鱼进行程度");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("어업중인 배를 누르면 어업의 진행 정도를 확인 할 수 있습니다.");
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_008 walks two KIM lines and closes with the Build tooltip, but no pointer.
                case "TQ_008":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_008_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step for quest 008. The Build tooltip is set, but unlike quest
                        // 001 no Button_Build pointer is created.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘建造’按钮，可以打开‘生产’菜单。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_009 walks two DUFF lines and ends by marking removable obstacles.
                case "TQ_009":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_009_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step with the removal tooltip. CircleOff runs unconditionally
                        // before pointers are placed on obstacles.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }
                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Select tress or rocks to remove them");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("选择树木或岩石可以删除");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("마을 발전에 방해가 되는 나무나 돌등은 누르면 간편하게 없앨 수 있습니다.");
                        }
						tm.CircleOff();
						// Every active object tagged TutorialTree is examined. A pointer goes on
						// those whose parent is an unlocked Tree02(Clone) or SeaStone01(Clone).
						// For example, a tagged child under an unlocked Tree02(Clone) gets a
						// pointer, the same child under a locked one gets none, and one named
						// Road(Clone) is skipped before its parent is looked at.
						GameObject[] zone = GameObject.FindGameObjectsWithTag("TutorialTree");
                        foreach (GameObject zoneTmp in zone)
                        {

                            // The skip tests run left to right with short-circuit ||. A
                            // Road(Clone) object is skipped before its parent is read. Every other
                            // tagged object must have a parent, because the Cloud(Clone) test
                            // reads parent.gameObject.
                            if (zoneTmp.name == "Road(Clone)" || zoneTmp.gameObject.transform.parent.gameObject.name == "Cloud(Clone)"
                                || zoneTmp.name == "Image-Ani")
                                continue;

                            // BGLockController is fetched from the parent by its type-name string.
                            // The parent must carry one for isLock to be read on the next line.
                            BGLockController objTmp = (BGLockController)zoneTmp.gameObject.transform.parent.GetComponent("BGLockController");
                            
                            // Locked obstacles are left without a pointer.
                            if (objTmp.isLock == false)
                            {
                                // Only these two exact clone names get a pointer. Other unlocked
                                // tagged obstacles are passed over.
                                if (zoneTmp.gameObject.transform.parent.gameObject.name == "Tree02(Clone)" || zoneTmp.gameObject.transform.parent.gameObject.name == "SeaStone01(Clone)")
                                {

                                    // Tutorial_Pointer_Build is parented to the tagged child
                                    // itself, not its parent, and moved onto its world position.
                                    // Several pointers can appear, one per matching object.
                                    var tutorialLandingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject;
                                    tutorialLandingPointer.transform.parent = zoneTmp.gameObject.transform;
                                    tutorialLandingPointer.transform.position = tutorialLandingPointer.transform.parent.gameObject.transform.position;
                                }
                            }
                        }
                        
                            // As in the other closing branches, talk_state is written and the ship
                            // panel is restored after the pointers are placed.
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_010 walks two DUFF lines.
                case "TQ_010":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_010_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘建造’按钮，可以打开‘生产’菜单。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
                        // Here CircleOff and the Build pointer both depend on Button_Build being
                        // found. Quests 011, 013 and 014 close the same way.
                        if (GameObject.Find("Button_Build"))
                        {
							tm.CircleOff();
                            var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }
                        
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_011 walks two KIM lines and closes like quest 010.
                case "TQ_011":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_011_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘建造’按钮，可以打开‘生产’菜单。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
                        // Without Button_Build, neither CircleOff nor the pointer happens, and
                        // only the tooltip guides the player.
                        if (GameObject.Find("Button_Build"))
                        {
							tm.CircleOff();
                            var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                        ShowShipButton();
                    }
                    break;
                // TQ_012 alternates NONE and LUCI: NONE on 4, LUCI on 3, NONE on 2 and LUCI on 1.
                case "TQ_012":
                    // On the NONE lines no portrait or plate is shown; only the talk bar may
                    // appear, through the cha_catherine_reverse branch in chaSetter.
                    if (talk_pos == 4)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_4_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_4_CHN;
                        }
                        else
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_4;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 3)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_3_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_3_CHN;
                        }
                        else
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_3;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_2_CHN;
                        }
                        else
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_012_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_1_CHN;
                        }
                        else
                        {
                            chaSetter(LUCI);
                            talk_text.Text = MQ_012_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closing step for quest 012. There is no CircleOff call here.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'SALE' button on empty land to expand");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("Press 'SALE' button on empty land to expand");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("点击与城市接近的空地的‘购买’按钮");
                        }

                        // One MainCamera pointer is created per active object tagged
                        // TutorialExpandSign and placed at its world position without parenting.
                        // The pointers stay where they are if a sign moves or is removed. With no
                        // tagged signs, no pointer is created.
                        GameObject[] signs = GameObject.FindGameObjectsWithTag("TutorialExpandSign");
                        foreach (GameObject signsTmp in signs)
                        {
                            var tutorialLandingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
                            tutorialLandingPointer.transform.position = signsTmp.transform.position;
                        }
                        
                            PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_013 walks six lines: NONE on 6 and 5, then PETER on 4 through 1.
                case "TQ_013":
                    if (talk_pos == 6)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_6_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_6_CHN;
                        }
                        else
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_6;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 5)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_5_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_5_CHN;
                        }
                        else
                        {
                            chaSetter(NONE);
                            talk_text.Text = MQ_013_5;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 4)
                    {
                        // PETER speaks from here to the end. chaSetter matches the sprite named
                        // cha_philip for code 2.
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_4_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_4_CHN;
                        }
                        else
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_4;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 3)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_3_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_3_CHN;
                        }
                        else
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_3;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_2_CHN;
                        }
                        else
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_1_CHN;
                        }
                        else
                        {
                            chaSetter(PETER);
                            talk_text.Text = MQ_013_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        // Closes like quest 010, with the Build tooltip and a conditional
                        // Button_Build pointer.
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘建造’按钮，可以打开‘生产’菜单。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
                        if (GameObject.Find("Button_Build"))
                        {
							tm.CircleOff();
                            var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_014 walks two DUFF lines and closes like quest 010.
                case "TQ_014":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_014_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Build' for building menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘建造’按钮，可以打开‘生产’菜单。");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");
                        }
                        // CircleOff and the pointer again depend on Button_Build being active.
                        if (GameObject.Find("Button_Build"))
                        {
						tm.CircleOff();
                            var tutorialLadingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                            tutorialLadingPointer.transform.parent = GameObject.Find("Button_Build").gameObject.transform;
                            tutorialLadingPointer.transform.position = tutorialLadingPointer.transform.parent.gameObject.transform.position;
                        }

                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // TQ_015 walks two KIM lines and ends by pointing at the harbor.
                case "TQ_015":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_2_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_1_CHN;
                        }
                        else
                        {
                            chaSetter(KIM);
                            talk_text.Text = MQ_015_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Port' for port menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘港口’按钮，可以打开港口菜单");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("항구를 눌러 항구 메뉴를 불러 올 수 있습니다.");
                        }
						// Quests 015 and 016 both point at the harbor. CircleOff is unconditional
						// here. The pointer is parented to Harbor_01(Clone), which must be active,
						// because its Find result is used directly.
						tm.CircleOff();
						var tutorialLandingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
                        tutorialLandingPointer.transform.parent = GameObject.Find("Harbor_01(Clone)").gameObject.transform;
                        // localScale is set after parenting, so the doubling is relative to the
                        // harbor's own scale. With a harbor scaled 1.5, the pointer's world scale
                        // becomes about 3.
                        tutorialLandingPointer.transform.localScale = new Vector3(2f, 2f, 2f);
                        // The world position is the harbor's position shifted by -60 on x, +50 on
                        // y and -30 on z. A harbor at (100, 200, 0) puts the pointer at (40, 250,
                        // -30).
                        tutorialLandingPointer.transform.position = new Vector3(tutorialLandingPointer.transform.parent.gameObject.transform.position.x - 60f, tutorialLandingPointer.transform.parent.gameObject.transform.position.y + 50f, tutorialLandingPointer.transform.parent.gameObject.transform.position.z - 30f);
                        
                        PlayerPrefs.SetString("talk_state", "true");
                        ShowShipButton();
                    }
                    break;
                // TQ_016 walks two DUFF lines. Start has already closed the trade-related objects
                // for this quest.
                case "TQ_016":
                    if (talk_pos == 2)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_2_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_2_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_2;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 1)
                    {
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_1_ENG;
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_1_CHN;
                        }
                        else
                        {
                            chaSetter(DUFF);
                            talk_text.Text = MQ_016_1;
                        }
                        talk_pos--;
                    }
                    else if (talk_pos == 0)
                    {
                        Destroy(gameObject);
                        var tutorialLandingCircle = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Proceed")) as GameObject;
                        if (GameObject.Find("Tutorial_Message(Clone)") == null)
                        {
                            var questmessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        }

                        var questmessagecontroller = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                        {
                            questmessagecontroller.ChangeText("Press 'Port' for port menu");
                        }
                        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                        {
                            questmessagecontroller.ChangeText("点击‘港口’按钮，可以打开港口菜单");
                        }
                        else
                        {
                            questmessagecontroller.ChangeText("항구를 눌러 항구 메뉴를 불러 올 수 있습니다.");
                        }
						// Same harbor tooltip, scale and offset pointer as quest 015.
						tm.CircleOff();
						var tutorialLandingPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_MainCamera")) as GameObject;
                        tutorialLandingPointer.transform.parent = GameObject.Find("Harbor_01(Clone)").gameObject.transform;
                        tutorialLandingPointer.transform.localScale = new Vector3(2f, 2f, 2f);
                        tutorialLandingPointer.transform.position = new Vector3(tutorialLandingPointer.transform.parent.gameObject.transform.position.x - 60f, tutorialLandingPointer.transform.parent.gameObject.transform.position.y + 50f, tutorialLandingPointer.transform.parent.gameObject.transform.position.z - 30f);
                        
                        PlayerPrefs.SetString("talk_state", "true");
                         ShowShipButton();
                    }
                    break;
                // Any other quest ID, including null from TutorialReturn(), makes clicks do
                // nothing. The window then stays until something else removes it.
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Shows the portrait, name plate and talk bar for one speaker code. It first switches off
    /// every portrait, plate, bar and text field. It then scans this window's Sprite components,
    /// including inactive ones, and activates the one whose GameObject name fits the code. Codes 0
    /// to 3 end with the normal bar on, codes 5 to 8 switch to the reverse bar and return at once,
    /// and NONE matches no portrait.
    /// </summary>
    void chaSetter(int questCharacter)
    {
        // Setting active to false on every field makes each call start from a blank layout,
        // whatever the previous line showed.
        CHA_LUCI.active = false;
        CHA_DUFF.active = false;
        CHA_PETER.active = false;
        CHA_TRACY.active = false;

        CHA_REVERSE_LUCI.active = false;
        CHA_REVERSE_DUFF.active = false;
        CHA_REVERSE_PETER.active = false;
        CHA_REVERSE_TRACY.active = false;

        NAME_LUCI.active = false;
        NAME_DUFF.active = false;
        NAME_PETER.active = false;
        NAME_TRACY.active = false;

        NAME_REVERSE_LUCI.active = false;
        NAME_REVERSE_DUFF.active = false;
        NAME_REVERSE_PETER.active = false;
        NAME_REVERSE_TRACY.active = false;

        // Both bars and both text objects are switched off as well. A code that matches no branch
        // leaves no visible bar unless the cha_catherine_reverse branch below turns the normal bar
        // back on.
        TALK_BAR_REVERSE.active = false;
        TALK_TEXT_REVERSE.gameObject.active = false;
        TALK_BAR.active = false;
        TALK_TEXT.gameObject.active = false;


        // Passing true makes GetComponentsInChildren also return components on inactive children,
        // which is needed because the steps above may just have deactivated them. The result
        // includes components on this object itself.
        Sprite[] icon = gameObject.GetComponentsInChildren<Sprite>(true);
        // For codes 0 to 3 the loop does not stop at the first match, so every child with a
        // matching name would be activated. Only the reverse branches return early.
        foreach (Sprite numberTmp in icon)
        {
           
            // Code 0 with the sprite named cha_luci shows that portrait, the LUCI plate and the
            // normal bar.
            if (numberTmp.name == "cha_luci" && questCharacter == 0)
            {
                numberTmp.gameObject.active = true;
                NAME_LUCI.active = true;
                // The UID object is looked up again for each plate. Only for Country "KOR" is the
                // plate's existing text kept.
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_LUCI.GetComponent<SpriteText>().Text = "Luci"; }
                TALK_BAR.active = true;
                TALK_TEXT.gameObject.active = true;
            }

            // Code 1 uses the sprite named cha_duff and the DUFF plate.
            if (numberTmp.name == "cha_duff" && questCharacter == 1)
            {
                numberTmp.gameObject.active = true;
                NAME_DUFF.active = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_DUFF.GetComponent<SpriteText>().Text = "Duff"; }
                TALK_BAR.active = true;
                TALK_TEXT.gameObject.active = true;
            }

            // Code 2 (PETER) uses the sprite named cha_philip and the NAME_PETER plate, which
            // reads "Philip" outside KOR.
            if (numberTmp.name == "cha_philip" && questCharacter == 2)
            {
                numberTmp.gameObject.active = true;
                NAME_PETER.active = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_PETER.GetComponent<SpriteText>().Text = "Philip"; }
                TALK_BAR.active = true;
                TALK_TEXT.gameObject.active = true;
            }

            
            // Code 3 (KIM) uses the sprite named cha_catherine and the NAME_TRACY plate.
            if (numberTmp.name == "cha_catherine" && questCharacter == 3)
            {
                // With IsHiddenC set, the portrait and bar appear without any name plate, and the
                // flag is cleared. Only this one line is shown unnamed, and the next KIM line
                // shows NAME_TRACY again.
                if (IsHiddenC == true)
                {
                    numberTmp.gameObject.active = true;
                    TALK_BAR.active = true;
                    TALK_TEXT.gameObject.active = true;
                    IsHiddenC = false;
                }
                else
                {
                    numberTmp.gameObject.active = true;
                    NAME_TRACY.active = true;
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_TRACY.GetComponent<SpriteText>().Text = "Catherine"; }

                    TALK_BAR.active = true;
                    TALK_TEXT.gameObject.active = true;
                }
            }

           

            // Reverse codes: code 6 matches cha_luci_reverse. Each reverse branch turns the normal
            // bar back off, because the cha_catherine_reverse branch may already have switched it
            // on earlier in the same loop, and then returns immediately.
            if (numberTmp.name == "cha_luci_reverse" && questCharacter == 6)
            {
                numberTmp.gameObject.active = true;
                NAME_REVERSE_LUCI.active = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_REVERSE_LUCI.GetComponent<SpriteText>().Text = "Luci"; }

                TALK_BAR_REVERSE.active = true;
                TALK_TEXT_REVERSE.gameObject.active = true;
                TALK_TEXT.gameObject.active = false;
                TALK_BAR.active = false;
                return;
            }

            // Code 5 matches cha_duff_reverse and uses the reverse DUFF plate.
            if (numberTmp.name == "cha_duff_reverse" && questCharacter == 5)
            {
                numberTmp.gameObject.active = true;
                NAME_REVERSE_DUFF.active = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_REVERSE_DUFF.GetComponent<SpriteText>().Text = "Duff"; }

                TALK_BAR_REVERSE.active = true;
                TALK_TEXT_REVERSE.gameObject.active = true;
                TALK_TEXT.gameObject.active = false;
                TALK_BAR.active = false;
                return;
            }

            // Code 7 matches cha_philip_reverse and uses the reverse PETER plate.
            if (numberTmp.name == "cha_philip_reverse" && questCharacter == 7)
            {
                numberTmp.gameObject.active = true;
                NAME_REVERSE_PETER.active = true;
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_REVERSE_PETER.GetComponent<SpriteText>().Text = "Philip"; }

                TALK_BAR_REVERSE.active = true;
                TALK_TEXT_REVERSE.gameObject.active = true;
                TALK_TEXT.gameObject.active = false;
                TALK_BAR.active = false;
                return;
            }

            // This branch runs for every code whenever a child named cha_catherine_reverse is
            // reached. With code 8 it shows the reverse Catherine layout and returns. With any
            // other code it turns the normal bar and text on. That is how NONE (4) still gets a
            // talk bar when the child exists, and why the reverse branches above switch the normal
            // bar off again.
            if (numberTmp.name == "cha_catherine_reverse")
            {
                if (questCharacter == 8)
                {
                    numberTmp.gameObject.active = true;
                    NAME_REVERSE_TRACY.active = true;
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country != "KOR") { NAME_REVERSE_TRACY.GetComponent<SpriteText>().Text = "Catherine"; }

                    TALK_BAR_REVERSE.active = true;
                    TALK_TEXT_REVERSE.gameObject.active = true;
                    TALK_TEXT.gameObject.active = false;
                    TALK_BAR.active = false;
                    return;
                }
                else
                {
                    // For codes 0 to 3 this repeats what the matching branch does. For NONE it is
                    // the only step that makes the bar visible.
                    TALK_TEXT.gameObject.active = true;
                    TALK_BAR.active = true;
                }
            }
        }
        // Reached when no reverse branch returned. The result is the normal layout for codes 0 to
        // 3, or the bar-only or empty layout for NONE.
        return;
    }

    /// <summary>
    /// Counterpart of the hide step in Start. It calls ShowMe on the ShipInfoSetter of the object
    /// tagged ShipInfo. Every closing branch of LateUpdate calls it right after talk_state is
    /// written.
    /// </summary>
    void ShowShipButton()
    {

        // FindGameObjectWithTag does not see inactive objects. If the ShipInfo object is inactive
        // when the conversation ends, nothing is shown.
        if (GameObject.FindGameObjectWithTag("ShipInfo"))
        {
            GameObject btnTmp = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
            ShipInfoSetter ShipInfoSetter = (ShipInfoSetter)btnTmp.GetComponent(typeof(ShipInfoSetter));
            ShipInfoSetter.ShowMe();
        }
    }
}
