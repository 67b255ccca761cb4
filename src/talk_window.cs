/*
 * Holds the fixed data of a Unity dialogue-window component: speaker codes 0 to 8, then for quests
 * 1 to 62 and quest 1000 a numbered run of lines, each a private string constant paired with a
 * private int constant holding its speaker code. Korean and English pairs come first, interleaved
 * by quest, then a full Japanese block and a full Chinese block; quest 1000 exists only in Korean
 * and English. Public fields at the end reference portraits, name labels, talk bars, text, touch
 * prompts and a tutorial-end object in the scene. Because the class is partial, every part of
 * talk_window can read these private members.
 */
using UnityEngine;
using System.Resources;

public partial class talk_window : MonoBehaviour
{
    /// <summary>
    /// Base speaker codes. Every int paired with a dialogue string holds one of the values 0 to 8,
    /// but as a bare literal: MQ1_3 is written 1, not DUFF. Renumbering a constant here leaves all
    /// line codes unchanged, so the named codes and the literals would no longer agree. The line
    /// codes would have to be edited one by one to follow. The fields further down use TRACY for a
    /// fourth character, a name that appears nowhere among these constants.
    /// </summary>
    private const int LUCI = 0;
    private const int DUFF = 1;
    private const int PETER = 2;
    private const int KIM = 3;
    /// <summary>
    /// Code 4 goes with lines that are sound effects or bare punctuation, such as the dots of
    /// MQ3_1, the knock MQ8_6 and the ringing MQ20_2. None of the CHA_ or NAME_ portrait fields
    /// below has NONE in its name, so this code has no named slot of its own.
    /// </summary>
    private const int NONE = 4;

    /// <summary>
    /// Reverse speaker codes. They are not the base code plus 5 for every character: DUFF 1 becomes
    /// 5 and LUCI 0 becomes 6, while PETER 2 to 7 and KIM 3 to 8 do follow +5. Worked case: 0 + 5
    /// gives 5, which is DUFF_REVERSE, not LUCI_REVERSE, so turning a base code into its reverse
    /// needs an explicit mapping. The line constants declared in this class use 6, 7 and 8, and
    /// none of them carries 5.
    /// </summary>
    private const int DUFF_REVERSE = 5;
    private const int LUCI_REVERSE = 6;
    private const int PETER_REVERSE = 7;
    private const int KIM_REVERSE = 8;

    /// <summary>
    /// A SpriteText reference that is separate from TALK_TEXT further down. C# names are
    /// case-sensitive, so talk_text and TALK_TEXT are two fields, each needing its own assignment
    /// in the inspector. Setting one leaves the other unchanged.
    /// </summary>
    public SpriteText talk_text;

    /// <summary>
    /// Private and without [SerializeField], so Unity does not fill it from the scene; it stays
    /// null until code in this class assigns it.
    /// </summary>
    private PlayerManager playerManager;
    private QuestManager qm;
    private PanelButtonHidden pbh;
    private Button_Tool_Build pb;
	
	/// <summary>
	/// Quest 1, Korean. String names are MQ_ plus a zero-padded three-digit quest number plus a
	/// line suffix. The matching speaker int drops both the padding and the first underscore, so
	/// MQ_001_3 pairs with MQ1_3 and MQ_012_2 pairs with MQ12_2. Within each quest the suffixes are
	/// declared from the highest down to _1. All three lines here carry 1 (DUFF), and the Japanese
	/// and Chinese pairs keep those codes.
	/// </summary>
	private const string MQ_001_3 = "자네가 새로 부임한 시장이라고? 생각보다 젊군. \n난 이 도시의 선장 ‘더프’라고 하네.";
    /// <summary>
    /// Speaker codes are private const int, so the compiler copies each value into every place that
    /// reads it. Changing one needs a rebuild of every part of talk_window. A string and its int
    /// also have to be renamed or removed together to stay paired, since nothing ties them other
    /// than their names.
    /// </summary>
    private const int MQ1_3 = 1;
    private const string MQ_001_2 = "이 항구도시의 어선들을 총 관리 감독하는 일을 하고 있지. \n올해의 수확은 연안에서 새우 잡이로 시작해 볼까.";
    private const int MQ1_2 = 1;
    private const string MQ_001_1 = "우선, 새우 잡이를 하기 위해선 새우 잡이 배가 필요 하지.";
    private const int MQ1_1 = 1;
    /// <summary>
    /// English lines reuse the Korean names with _ENG at the end of both the string and the int,
    /// e.g. MQ_001_3_ENG with MQ1_3_ENG. Unlike the Korean text, most English strings contain no \n
    /// escapes, so one slot can hold a different number of text lines in each language.
    /// </summary>
    private const string MQ_001_3_ENG = "Are you the new mayor in town? Lot younger than I thought! Well, I'm Captain Duff.";
    private const int MQ1_3_ENG  = 1;
    private const string MQ_001_2_ENG  = "As a captain, I am in charge of all fishing boats in this town. Should we start by catching some shrimps?";
    private const int MQ1_2_ENG  = 1;
    private const string MQ_001_1_ENG  = "First of all, you need a shrimp boat to catch the shrimps";
    private const int MQ1_1_ENG  = 1;
    
    /// <summary>
    /// Quest 2: two lines, both 1 (DUFF), setting out to catch shrimp. The English, Japanese and
    /// Chinese pairs repeat 1 and 1, so the speaker sequence is the same in every language.
    /// </summary>
    private const string MQ_002_2 = "날씨도 화창하고, 바다 바람도 적당하니 첫 출항부터 기분이 매우 좋군. 젊은 시장도 그렇지?";
    private const int MQ2_2 = 1;
    private const string MQ_002_1 = "자 모두들, 새우를 잡으러 나가세!";
    private const int MQ2_1 = 1;
    private const string MQ_002_2_ENG = "What a beautiful weather to go fishing! Don't you have a good feeling about this trip?";
    private const int MQ2_2_ENG  = 1;
    private const string MQ_002_1_ENG  = "Let's go out and catch some shrimps!";
    private const int MQ2_1_ENG  = 1;
    
    /// <summary>
    /// Quest 3: line _2 carries 3 (KIM) and line _1, made only of dots, carries 4 (NONE). The
    /// Korean _2 string has one \n, so it splits into two text lines.
    /// </summary>
    private const string MQ_003_2 = "물고기를 넣어둘 창고가 없다고? \n 이 물고기들을 어떡하지.......";
    private const int MQ3_2 = 3;
    private const string MQ_003_1 = ".......";
    private const int MQ3_1 = 4;
    
    /// <summary>
    /// The English quest 3 pair keeps the Korean codes, 3 then 4, and its dots line is six
    /// characters long against seven in Korean. The speaker code depends on the int alone, not on
    /// the length of the text.
    /// </summary>
    private const string MQ_003_2_ENG = "There is no storage to put all those fish? What do we do?";
    private const int MQ3_2_ENG  = 3;
    private const string MQ_003_1_ENG  = "......";
    private const int MQ3_1_ENG  = 4;
    
    /// <summary>
    /// Quest 4 has five lines, _5 down to _1, coded 1, 3, 1, 3, 3: DUFF and KIM alternate, and KIM
    /// ends with the suggestion to start a dried fish factory. The Korean _1 string holds two \n
    /// escapes, giving three text lines.
    /// </summary>
    private const string MQ_004_5 = "수고했네, ‘캐서린’. 이번에 새로 부임한 젊은 시장님께 인사 드리게.";
    private const int MQ4_5 = 1;
    private const string MQ_004_4 = "앗, 안녕하세요? 전 우리 도시의 1등 항해사가 될 ‘캐서린’이라고 합니다!";
    private const int MQ4_4 = 3;
    private const string MQ_004_3 = "‘캐서린’은 뛰어난 항해사인데다 똑똑하니 젊은 시장에게 많은 도움이 될 게야.";
    private const int MQ4_3 = 1;
    private const string MQ_004_2 = "앞으로 우리 도시가 멋진 항구도시가 될 수 있도록, 제 똑똑한 머리를 조금 나눠 드릴께요. 히힛.";
    private const int MQ4_2 = 3;
    private const string MQ_004_1 = "똑똑한 ‘캐서린’의 첫 번째 제안입니다~. \n창고에 쌓인 물고기들로 새로운 상품을 만들어 보는 것이 좋을 것 같아요. \n우선 생선건조공장부터 시작해볼까요?";
    private const int MQ4_1 = 3;

    /// <summary>
    /// English quest 4 repeats 1, 3, 1, 3, 3. The Japanese and Chinese blocks use the same
    /// sequence, so moving a line to another speaker means editing four separate ints.
    /// </summary>
    private const string MQ_004_5_ENG  = "Nicely done Catherine. Say hello to our new young mayor";
    private const int MQ4_5_ENG  = 1;
    private const string MQ_004_4_ENG  = "Hi, how are you? I'm Catherine and I'm the number one sailor in town";
    private const int MQ4_4_ENG  = 3;
    private const string MQ_004_3_ENG  = "Catherine is a smart and brilliant sailor, so she will be a great help to you";
    private const int MQ4_3_ENG = 1;
    private const string MQ_004_2_ENG  = "Feel free to pick my brain anytime. I'll help you build a great port and city";
    private const int MQ4_2_ENG  = 3;
    private const string MQ_004_1_ENG  = "Here's my first suggestion~ Why don't you start making new products from all the fish in storage? Let's start with the dried fish factory";
    private const int MQ4_1_ENG  = 3;

    private const string MQ_005_2 = "제가 너무 엄청난 양의 물고기를 잡아오니 도시의 생산시설들이 제 속도를 따라오지 못하네요. \n 죄송해요. 너무 능력이 좋아서.......";
    private const int MQ5_2 = 3;
    private const string MQ_005_1 = "잡아온 물고기들을 망치기 전에 얼른 생선건조 공장을 가동시키세요!";
    private const int MQ5_1 = 3;

    private const string MQ_005_2_ENG  = "The factories in town are not able to process all the fish I'm catching. Boy, I'm good";
    private const int MQ5_2_ENG  = 3;
    private const string MQ_005_1_ENG  = "Start running the dried fish factory before they go bad";
    private const int MQ5_1_ENG = 3;

    /// <summary>
    /// Quest 6: two lines, both 3 (KIM), asking for houses because more residents mean more taxes.
    /// Each Korean string holds one \n. The codes match across all four languages.
    /// </summary>
    private const string MQ_006_2 = "시장님, 우리 도시는 맑은 날씨와 푸른 바다에 비해 사는 사람이 너무 적은 것 같아요. \n아마 사람이 살 곳이 없어서겠죠?";
    private const int MQ6_2 = 3;
    private const string MQ_006_1 = "사람들이 살 수 있는 집을 건설하면 사람들이 살기 좋은 우리 도시로 분명 이주해 올 거에요. \n사람들이 살게 되면 우리 도시에 정기적으로 세금을 내니 사람들이 많이 이주해 오도록 해야겠죠?";
    private const int MQ6_1 = 3;

    private const string MQ_006_2_ENG  = "Mayor. Our town has a great weather and awesome view, but has too little population. I guess it's because there's not many houses to live in";
    private const int MQ6_2_ENG  = 3;
    private const string MQ_006_1_ENG  = "If you build houses, people will start moving into our town. More people means more taxes, so shall we start building some houses?";
    private const int MQ6_1_ENG  = 3;



    /// <summary>
    /// Quest 7 has four lines coded 0, 0, 4, 0 from _4 to _1. LUCI hums and then introduces
    /// herself, a NONE line of punctuation follows, and LUCI asks for a bigger town. The Korean _4
    /// string has two \n escapes, so it forms three text lines.
    /// </summary>
    private const string MQ_007_4 = "랄랄 라~\n랄랄 라~\n라 랄 랄랄 라";
    private const int MQ7_4 = 0;
    private const string MQ_007_3 = "아저씨가 새로 온 시장님이구나? \n안녕? 내 이름은 루시야. 반가워! \n시장님 있잖아~";
   private const int MQ7_3 = 0;
    private const string MQ_007_2 = "......?";
    private const int MQ7_2 = 4;
    private const string MQ_007_1 = "우리 동네가 너무 작아! \n너무 코딱지 만해서 놀러 갈 곳이 없어. \n시장님이면 동네를 더 크게 해줄 수 있지? 그렇지? 응?";
    private const int MQ7_1 = 0;
    
    /// <summary>
    /// English quest 7 keeps 0, 0, 4, 0. Its hummed _4 line is one run with no \n, unlike the
    /// three-line Korean version.
    /// </summary>
    private const string MQ_007_4_ENG  = "Hum Dum Dee Dum~";
    private const int MQ7_4_ENG = 0;
    private const string MQ_007_3_ENG  = "You are the new mayor, right? Hi. I'm Luci. Nice to meet you! You know what?";
   private const int MQ7_3_ENG  = 0;
    private const string MQ_007_2_ENG  = "...?";
    private const int MQ7_2_ENG = 4;
    private const string MQ_007_1_ENG  = "I think our town is too small. It's so small that I don't have many places to go and play. You can make the town bigger, right?";
    private const int MQ7_1_ENG  = 0;



    /// <summary>
    /// Quest 8 has six lines, _6 to _1. The knock at _6 carries 4 (NONE) and the other five carry 2
    /// (PETER), ending with the idea of a wind turbine against power outages. Six lines is the most
    /// of any quest up to here; quest 19 later reaches eight.
    /// </summary>
    private const string MQ_008_6 = "똑 똑 똑";
    private const int MQ8_6 = 4;
    private const string MQ_008_5 = "안녕하세요? 시장님이시죠? 여기가 시장 실이니 시장님이 맞겠죠.";
    private const int MQ8_5 = 2;
    private const string MQ_008_4 = "이번에 이 도시로 파견 나온 해양 연구소 수석 연구원 ‘필립’입니다. \n도시가 아직 좀 수수하군요.";
    private const int MQ8_4 = 2;
    private const string MQ_008_3 = "전 시장님께 자연환경에 따른 적합한 해양시설 건물, 해양 재해의 예방, 효율적인 어획량 수확등에 대해 조언하여 도시가 보다 친환경 적으로 발전할 수 있도록 하기 위해 왔습니다.";
    private const int MQ8_3 = 2;
    private const string MQ_008_2 = "우선 항구도시에서 가장 기본 적인 바다 바람을 활용하도록 풍력 발전기를 설치해 보시는 것이 어떨까요?";
    private const int MQ8_2 = 2;
    private const string MQ_008_1 = "멈추지 않는 바다 바람이 우리 도시에 정전 등의 위급한 상황을 예방해 줄 것입니다.";
    private const int MQ8_1 = 2;

    /// <summary>
    /// English quest 8 keeps the knock at 4 and the five PETER lines at 2. The Japanese and Chinese
    /// knock lines are coded 4 as well.
    /// </summary>
    private const string MQ_008_6_ENG  = "Knock Knock";
    private const int MQ8_6_ENG  = 4;
    private const string MQ_008_5_ENG  = "Hi. You are the mayor.. Right? You must be the mayor since I am at the mayor's office";
    private const int MQ8_5_ENG  = 2;
    private const string MQ_008_4_ENG  = "My name is Phillip and I am a head scientist at the Marine Research Center. Your city seems a bit humble";
    private const int MQ8_4_ENG  = 2;
    private const string MQ_008_3_ENG  = "I'm here to give you some advice on how you can make your town more eco-friendly: how to build structures on ocean, prevent natural disasters, take good care of ocean's ecosystem etc.";
    private const int MQ8_3_ENG  = 2;
    private const string MQ_008_2_ENG  = "First of all, why don't you build a wind turbine to make electricity using the wind from the sea?";
    private const int MQ8_2_ENG  = 2;
    private const string MQ_008_1_ENG  = "Constant wind from the sea will prevent the city from emergencies such as power outages";
    private const int MQ8_1_ENG  = 2;





    /// <summary>
    /// Quest 9: two lines, both 0 (LUCI), asking for a swing. Every language keeps two lines with
    /// code 0.
    /// </summary>
    private const string MQ_009_2 = "시~장~님~. 루시가 매일 물고기들이랑 놀아야겠어?";
    private const int MQ9_2 = 0;
    private const string MQ_009_1 = "루시도 그네 타고 싶어~! 그네!";
    private const int MQ9_1 = 0;

    private const string MQ_009_2_ENG  = "Hello mayor. I'm bored";
    private const int MQ9_2_ENG  = 0;
    private const string MQ_009_1_ENG  = "Luci wants a swing! A swing!";
    private const int MQ9_1_ENG  = 0;



    /// <summary>
    /// Quest 10: codes 3, 4, 3, 3 for _4 to _1. The NONE line at _3 is only punctuation between
    /// KIM's opening and her request for flowers. Quest 7 has the same kind of NONE interjection,
    /// but at _2.
    /// </summary>
    private const string MQ_010_4 = "저...... 시장님?";
    private const int MQ10_4 = 3;
    private const string MQ_010_3 = "......?";
    private const int MQ10_3 = 4;
    private const string MQ_010_2 = "도시가 너무 삭막하지 않나요?";
    private const int MQ10_2 = 3;
    private const string MQ_010_1 = "아름다운 제가 사는 도시에 맞게 화사한 꽃이 필요한 것 같아요.";
    private const int MQ10_1 = 3;

    private const string MQ_010_4_ENG  = "Umm…. Excuse me, Mayor";
    private const int MQ10_4_ENG  = 3;
    private const string MQ_010_3_ENG  = "...?";
    private const int MQ10_3_ENG  = 4;
    private const string MQ_010_2_ENG  = "Don't you think the city need some bright colors?";
    private const int MQ10_2_ENG  = 3;
    private const string MQ_010_1_ENG  = "I think beautiful flowers will certainly help";
    private const int MQ10_1_ENG  = 3;



    /// <summary>
    /// Quest 11: two lines, both 1 (DUFF), advising the player to make contact with mayors of other
    /// towns. The Korean _1 string has one \n. The codes are the same in the English, Japanese and
    /// Chinese pairs.
    /// </summary>
    private const string MQ_011_2 = "젊은 시장. 다른 도시의 시장들과 연락은 해보았나?";
    private const int MQ11_2 = 1;
    private const string MQ_011_1 = "다른 시장들도 우리 젊은 시장과 같이 도시를 운영하는 입장이니, 알고 지내면 많은 도움을 받을 수 있을 게야. 물론 도움도 주고 말이지. \n서로 도우며 살아야지. 안 그래?";
    private const int MQ11_1 = 1;

    private const string MQ_011_2_ENG  = "Hey young mayor, did you talk with mayors of other towns?";
    private const int MQ11_2_ENG  = 1;
    private const string MQ_011_1_ENG  = "They are also running their own towns so you can get a lot of advice from them. Of course, you can help them as well, so it's a win-win, right?";
    private const int MQ11_1_ENG  = 1;




    /// <summary>
    /// Quest 12: three lines coded 2, 3, 3. PETER opens with the need for a market, and KIM answers
    /// twice, ending by asking who the other speaker is. All four languages use the same codes.
    /// </summary>
    private const string MQ_012_3 = "사람들은 늘어가는데 필요한 물건을 사고 팔 시장이 아직 없군요? \n조용해서 좋긴 합니다만.";
    private const int MQ12_3 = 2;
    private const string MQ_012_2 = "맞아요 시장님! 사람들끼리 서로 필요한 물건을 사고 팔 시장이 있어야 도시가 발전하는 것 아니겠어요?";
    private const int MQ12_2 = 3;
    private const string MQ_012_1 = "어머, 근데 그쪽은 누구세요?";
    private const int MQ12_1 = 3;

    private const string MQ_012_3_ENG  = "More and more people are moving into our town. We need a market so that people can buy and sell products";
    private const int MQ12_3_ENG  = 2;
    private const string MQ_012_2_ENG  = "I totally agree! Building a market will make our town much better place to live in";
    private const int MQ12_2_ENG  = 3;
    private const string MQ_012_1_ENG  = "Oh, by the way, I believe we haven't been introduced?";
    private const int MQ12_1_ENG  = 3;




    /// <summary>
    /// Quest 13: _2 is 1 (DUFF) and _1 is 3 (KIM), about fish cake. The speaker changes once
    /// between the two lines, and it does so in all four languages.
    /// </summary>
    private const string MQ_013_2 = "항구도시에 어떻게 어묵이 없을 수 있나!? 어묵은 물고기로 만들 수 있는 최고의 음식 중 하나라고!";
    private const int MQ13_2 = 1;
    private const string MQ_013_1 = "알록달록 보기 좋은 어묵이 맛도 좋겠죠?";
    private const int MQ13_1 = 3;

    private const string MQ_013_2_ENG  = "How can we not have a fish cake factory in our town? Fish cake is one of the best food you can make with fish!";
    private const int MQ13_2_ENG  = 1;
    private const string MQ_013_1_ENG  = "Fish cake which looks good will also taste good";
    private const int MQ13_1_ENG  = 3;




    private const string MQ_014_2 = "밤이나 이른 새벽에만 잡히는 물고기도 있어서 많은 어부들이 밤낮 가리지 않고 바다에 나가지.";
    private const int MQ14_2 = 1;
    private const string MQ_014_1 = "하지만 밤에 등대가 없어 어부들이 밤에 배를 타기 꺼려하더군. \n등대가 있어야 어부들이 안심을 하고 어업을 할 수 있을 게야.";
    private const int MQ14_1 = 1;

    private const string MQ_014_2_ENG  = "Many fishermen go out to sea day and night.";
    private const int MQ14_2_ENG  = 1;
    private const string MQ_014_1_ENG  = "At night, ships cannot find their way home because our town does not have a lighthouse. If you build one, fishermen will feel safe working out in the ocean at night";
    private const int MQ14_1_ENG  = 1;



    private const string MQ_015_2 = "상황에 따라선 오랜 시간 바다와 싸워야 하는 경우도 많아요.";
    private const int MQ15_2 = 3;
    private const string MQ_015_1 = "모두 체력 좋은 바다사나이들이지만 그들도 쉬어야 한다구요.";
    private const int MQ15_1 = 3;

    private const string MQ_015_2_ENG  = "Fishermen have to fight with the sea for a long time";
    private const int MQ15_2_ENG  = 3;
    private const string MQ_015_1_ENG  = "They sure are strong, but they need to rest as well";
    private const int MQ15_1_ENG  = 3;




    private const string MQ_016_2 = "여기 저기 담배 꽁초가 엄청나구만! \n담배는 피는 사람은 물론 주위의 사람들까지 피해를 주는 나쁜 것이지.";
    private const int MQ16_2 = 1;
    private const string MQ_016_1 = "일단 사람들이 많은 곳은 금연 팻말을 설치해서 금연 구역을 만들어야 하지 않겠나?";
    private const int MQ16_1 = 1;

    private const string MQ_016_2_ENG  = "Look at all those cigarette butts on the floor! Cigarettes not only are bad for your health but also cause harm to others";
    private const int MQ16_2_ENG  = 1;
    private const string MQ_016_1_ENG  = "Let's put up a no-smoking sign so that people will not smoke here";
    private const int MQ16_1_ENG  = 1;




    /// <summary>
    /// Quest 17 has five lines coded 1, 0, 1, 0, 4: DUFF and LUCI alternate over a fish katsu idea,
    /// and the last line, only dots, is NONE. All four languages keep this sequence. The Korean _2
    /// string has one \n.
    /// </summary>
    private const string MQ_017_5 = "우리 도시에서는 신선하고 맛 좋은 물고기들이 많이 잡히지. 이 물고기들로 우리 도시만의 특산품을 만들어야 할 텐데.......";
    private const int MQ17_5 = 1;
    private const string MQ_017_4 = "루시는 생선까스 먹고 싶어!";
    private const int MQ17_4 = 0;
    private const string MQ_017_3 = "생선까스? 오 그래! 생선까스가 좋겠구나!";
    private const int MQ17_3 = 1;
    private const string MQ_017_2 = "참치로 만든 생선까스!\n도미로 만든 생선까스!";
    private const int MQ17_2 = 0;
    private const string MQ_017_1 = ".......";
    private const int MQ17_1 = 4;

    private const string MQ_017_5_ENG  = "Our town needs a special cuisine which no other town has. What can we make with so many fresh and tasty fish in storage?";
    private const int MQ17_5_ENG  = 1;
    private const string MQ_017_4_ENG  = "Luci wants fish katsu!";
    private const int MQ17_4_ENG  = 0;
    private const string MQ_017_3_ENG  = "Fish katsu? Yes! Fish katsu would be nice!";
    private const int MQ17_3_ENG  = 1;
    private const string MQ_017_2_ENG  = "Tuna Katsu! Porgy Katsu!";
    private const int MQ17_2_ENG  = 0;
    private const string MQ_017_1_ENG  = "......";
    private const int MQ17_1_ENG  = 4;



    /// <summary>
    /// Quest 18: two lines, both 0 (LUCI), upset about trash left in the sea.
    /// </summary>
    private const string MQ_018_2 = "으앙, 피서객들이 쓰레기를 막 버려놨어!";
    private const int MQ18_2 = 0;
    private const string MQ_018_1 = "쓰레기 싫어, 바다가 아파할 거야!";
    private const int MQ18_1 = 0;

    private const string MQ_018_2_ENG  = "Look at all those trash in the ocean!";
    private const int MQ18_2_ENG  = 0;
    private const string MQ_018_1_ENG  = "The ocean is hurt. Can we help her?";
    private const int MQ18_1_ENG  = 0;



    /// <summary>
    /// Quest 19 is the longest quest, eight lines from _8 to _1, coded 3, 3, 3, 3, 7, 3, 7, 3. It
    /// is the first quest in declaration order that uses a reverse code. Code 7 (PETER_REVERSE)
    /// goes to _4 and _2, while KIM keeps the normal code 3 throughout. Traced: _8 to _5 KIM, _4
    /// PETER_REVERSE, _3 KIM, _2 PETER_REVERSE, _1 KIM.
    /// </summary>
    private const string MQ_019_8 = "시장님이 분명 그 훈남이 이 근처에 있을 거라고 했는데.......";
    private const int MQ19_8 = 3;
    private const string MQ_019_7 = "나같이 예쁜 여자가 먼저 찾아오게 하다니, 대단한 남자야.";
    private const int MQ19_7 = 3;
    private const string MQ_019_6 = "근데 왜 그 훈남은 안 보이는 거야? 시장님이 날 속인 건가? \n앗, 저기 있다.";
    private const int MQ19_6 = 3;
    private const string MQ_019_5 = "안녕하세요? 새로 오신 연구원님이시죠? 시장님을 많이 도와주신다고 들었어요.";
    private const int MQ19_5 = 3;
    private const string MQ_019_4 = "안녕하세요. 필립입니다. \n그러고 보니 몇 번 뵌 적 있는 것 같네요.";
    private const int MQ19_4 = 7;
    private const string MQ_019_3 = "네, 저도 시장님을 도와 드리고 있어요. 제 소개를 안 했네요. \n곧 1등 항해사가 될 캐서린 이랍니다. \n근데 여긴 어쩐 일이세요?";
    private const int MQ19_3 = 3;
    private const string MQ_019_2 = "절대 길을 잃은 건 아닙니다. \n이 도시로 이사를 오려고 좀 보고 있습니다. 이쪽으로 옮기고 싶은데 아직 이곳엔 집이 없네요.";
    private const int MQ19_2 = 7;
    private const string MQ_019_1 = "제가 시장님께 말씀드릴께요! 시장님도 필립씨가 이곳에 지내시면 많은 도움을 받으실 수 있을 거에요.";
    private const int MQ19_1 = 3;

    private const string MQ_019_8_ENG  = "Mayor said a handsome guy will be around here..";
    private const int MQ19_8_ENG  = 3;
    private const string MQ_019_7_ENG  = "Let's see how good looking this guy is to have a pretty lady like me to come and wait";
    private const int MQ19_7_ENG  = 3;
    private const string MQ_019_6_ENG  = "Where is he anyways? Was the mayor pulling pranks on me? Oh, here he comes!";
    private const int MQ19_6_ENG  = 3;
    private const string MQ_019_5_ENG  = "Hi. You must be the new scientist. I heard you are a big help to the mayor.";
    private const int MQ19_5_ENG  = 3;
    private const string MQ_019_4_ENG  = "Hi, my name is Phillip. I think I've seen you around here couple of times";
    private const int MQ19_4_ENG  = 7;
    private const string MQ_019_3_ENG  = "Yes, I am also helping the mayor. Let me officially introduce myself. I'm Catherine, number one sailor in town. So, What brings you to this town?";
    private const int MQ19_3_ENG  = 3;
    private const string MQ_019_2_ENG  = "Oh, I'm not here because I'm lost (chuckles). I'm thinking about moving into this town, but I don't see many houses here";
    private const int MQ19_2_ENG  = 7;
    private const string MQ_019_1_ENG  = "I can talk to the mayor for you! The mayor will be happy to hear that you have decided to live here";
    private const int MQ19_1_ENG  = 3;


    /// <summary>
    /// Quest 20: codes 2, 4, 2. The middle line is a phone ring coded 4 (NONE). It sits between
    /// PETER noticing the dark streets and his call asking for streetlights. The Korean _3 string
    /// has two \n escapes.
    /// </summary>
    private const string MQ_020_3 = "집까지 가는 길이 밤엔 너무 어둡네. \n난 괜찮지만 어린애들과 여자분들도 있으니 위험하겠지? \n시장님께 말씀 드려 봐야겠군.";
    private const int MQ20_3 = 2;
    private const string MQ_020_2 = "뚜르르 뚜르르르";
    private const int MQ20_2 = 4;
    private const string MQ_020_1 = "여보세요? 시장님. 저희 동네의 밤이 너무 어둡군요. 가로등이 필요할 것 같습니다. \n절대로 저는 괜찮지만 다른 사람들을 위해서 말씀 드리는 겁니다.";
    private const int MQ20_1 = 2;

    private const string MQ_020_3_ENG  = "Gee, the streets are so dark. I don't mind the darkness but I worry about the ladies and children. I'll have to talk to the mayor about this";
    private const int MQ20_3_ENG  = 2;
    private const string MQ_020_2_ENG  = "Ring, ring…";
    private const int MQ20_2_ENG  = 4;
    private const string MQ_020_1_ENG  = "Hi Mayor, the streets in our neighborhood are too dark at nights. We need streetlights. Really, I'm ok. Just speaking on behalf of the neighbors...";
    private const int MQ20_1_ENG  = 2;


    /// <summary>
    /// Quest 21: three lines with three different codes, 0, 7, 1. LUCI speaks, then PETER_REVERSE,
    /// then DUFF, who mentions an artist who makes craftwork from fish scales. The same codes
    /// appear in each language.
    /// </summary>
    private const string MQ_021_3 = "물고기들은 매일 매일 축제를 하나 봐. 옷이 항상 알록 달록 화려한 거 같아.";
    private const int MQ21_3 = 0;
    private const string MQ_021_2 = "수 많은 어종들이 모두 다른 모양과 무늬, 색깔을 가진 비늘 옷을 입고 있지. \n물고기도 똑 같은 옷 입은걸 보면 기분이 안 좋은 가봐.";
    private const int MQ21_2 = 7;
    private const string MQ_021_1 = "특이한 재료로 각종 공예품을 만드는 예술가를 아는데, 생선 비늘로도 제품을 만든다고 하더라구.";
    private const int MQ21_1 = 1;

    private const string MQ_021_3_ENG  = "Fish are having a carvinal everyday! They're all wearing fancy dress all the time";
    private const int MQ21_3_ENG  = 0;
    private const string MQ_021_2_ENG  = "Each species has different kind of patterns and colors of scale. Fish also don't like it when they look the same as others";
    private const int MQ21_2_ENG  = 7;
    private const string MQ_021_1_ENG  = "I know an artist who makes craftwork out of various materials, and she told me that fish scale are great raw material to work with";
    private const int MQ21_1_ENG  = 1;


    /// <summary>
    /// Quest 22: three lines, all 0 (LUCI), about a friend's claim that her town has a park on the
    /// sea.
    /// </summary>
    private const string MQ_022_3 = "시장님~ 루시가 옆 동네 사는 친구들이랑 놀다 왔는데";
    private const int MQ22_3 = 0;
    private const string MQ_022_2 = "옆 동네에 사는 친구들이 자기네 동네 공원은 바다 위에 있대!";
    private const int MQ22_2 = 0;
    private const string MQ_022_1 = "바다 위에 공원이 있을 수 있는 거야? 그 친구가 나한테 거짓말 한 거지? 그치?";
    private const int MQ22_1 = 0;

    private const string MQ_022_3_ENG  = "I was just talking to my friend who came from a neighboring town...";
    private const int MQ22_3_ENG  = 0;
    private const string MQ_022_2_ENG  = "and she says that her town has park in the middle of the ocean!";
    private const int MQ22_2_ENG  = 0;
    private const string MQ_022_1_ENG  = "Is it even possible? or is she just making fun of me?";
    private const int MQ22_1_ENG  = 0;



    private const string MQ_023_2 = "이제 슬슬 사람들이 늘어가니 그에 맞게 어업의 규모도 늘려야 하지 않겠나?";
    private const int MQ23_2 = 1;
    private const string MQ_023_1 = "아직 항구의 규모가 작아 어업의 규모를 늘리기 힘들구만. \n일단 항구의 크기부터 늘리도록 하게.";
    private const int MQ23_1 = 1;

    private const string MQ_023_2_ENG  = "Now we have more people in town, we need to catch more fish to support them";
    private const int MQ23_2_ENG  = 1;
    private const string MQ_023_1_ENG  = "Our port is now too small. Shall we make it bigger so that we can catch more fish?";
    private const int MQ23_1_ENG  = 1;



    /// <summary>
    /// Quest 24: _2 is 0 (LUCI) asking for hotdogs, and _1 is dots coded 4 (NONE). The Korean _2
    /// string has two \n escapes.
    /// </summary>
    private const string MQ_024_2 = "루시가 먹을게 어묵밖에 없어, 다른 거 먹고 싶어! \n핫도그! 핫도그! 핫도그 먹고 싶단 말야!";
    private const int MQ24_2 = 0;
    private const string MQ_024_1 = ".......";
    private const int MQ24_1 = 4;

    private const string MQ_024_2_ENG  = "Luci don't want fish cake anymore. I want something new and tasty. Hotdogs! Hotdogs!";
    private const int MQ24_2_ENG  = 0;
    private const string MQ_024_1_ENG  = "......";
    private const int MQ24_1_ENG  = 4;



    /// <summary>
    /// Quest 25: four lines alternating 3 and 6, so KIM is answered by LUCI_REVERSE (6) and not by
    /// LUCI (0). Traced: _4 KIM on the colliding currents, _3 LUCI_REVERSE asks what that means, _2
    /// KIM explains, _1 LUCI_REVERSE reacts. The codes match in all four languages.
    /// </summary>
    private const string MQ_025_4 = "시장님 한류와 난류가 만나는 조경수역이 꽤 오랫동안 지속 될 것 같아요.";
    private const int MQ25_4 = 3;
    private const string MQ_025_3 = "그게 무슨 말이야?";
    private const int MQ25_3 = 6;
    private const string MQ_025_2 = "추운걸 좋아하는 물고기와 따뜻한걸 좋아하는 물고기를 모~두 잡을 수 있다는 말이야~.";
    private const int MQ25_2 = 3;
    private const string MQ_025_1 = "정말? 우와! \n참치 까스! \n도미 까스!";
    private const int MQ25_1 = 6;

    private const string MQ_025_4_ENG  = "Mayor. Our researchers have found out that warm and cold currents will be colliding in our waters for a while";
    private const int MQ25_4_ENG  = 3;
    private const string MQ_025_3_ENG  = "What does it mean?";
    private const int MQ25_3_ENG  = 6;
    private const string MQ_025_2_ENG  = "It means that we can catch all the fish living in both cold and warm waters";
    private const int MQ25_2_ENG  = 3;
    private const string MQ_025_1_ENG  = "OMG! Does it mean I can have tuna katsu and porgy katsu at the same time?";
    private const int MQ25_1_ENG  = 6;



    private const string MQ_026_2 = "우리 마을은 경치가 정말 좋군요. \n그런데 제 집에서는 이런 경치를 구경할 수 없네요.";
    private const int MQ26_2 = 2;
    private const string MQ_026_1 = "이런 경치를 보며 머리를 식힐 수 있게 팔각정을 설치해 주셨으면 합니다. \n사람 구경도 좀 하고요.......";
    private const int MQ26_1 = 2;

    private const string MQ_026_2_ENG  = "Our town really has a great view. Too bad that I can't enjoy the view from my house";
    private const int MQ26_2_ENG  = 2;
    private const string MQ_026_1_ENG  = "How about building an observatory so that people in town can come out and enjoy the view?";
    private const int MQ26_1_ENG  = 2;


    private const string MQ_027_2 = "시장님, 조경수역이 지속됨에 따라 어획량이 풍부한 상태네요.";
    private const int MQ27_2 = 3;
    private const string MQ_027_1 = "물고기를 창고에만 저장하는 것은 좋지 않아요! 통조림으로 만들어 팔아보는 건 어떨까요?";
    private const int MQ27_1 = 3;

    private const string MQ_027_2_ENG  = "Mayor. We are catching lots of fish recently";
    private const int MQ27_2_ENG  = 3;
    private const string MQ_027_1_ENG  = "Why don't we build a canned fish factory instead of putting all the fish in the storage?";
    private const int MQ27_1_ENG  = 3;



    /// <summary>
    /// Quest 28: codes 3, 3, 4, 0. KIM speaks twice about dark parts of town, a dots line is coded
    /// NONE, and LUCI ends the quest afraid of the dark street.
    /// </summary>
    private const string MQ_028_4 = "아직 도시의 많은 곳이 밤에 빛을 받지 못하네요. \n자체 발광인 제가 밤마다 도시 이곳 저곳을 돌아 다닐 수도 없고 말이죠.";
    private const int MQ28_4 = 3;
    private const string MQ_028_3 = "가로등이 필요한 위치는 이미 파악하고 계시겠죠?";
    private const int MQ28_3 = 3;
    private const string MQ_028_2 = ".......";
    private const int MQ28_2 = 4;
    private const string MQ_028_1 = "루시 집 앞이 너무 어두워서 친구들이랑 놀다 집에 갈 때 너무 무서워!";
    private const int MQ28_1 = 0;

    private const string MQ_028_4_ENG  = "Many parts of town are still dark at nights. We can't always expect moon to shine bright.";
    private const int MQ28_4_ENG  = 3;
    private const string MQ_028_3_ENG  = "You know where to put the streetlights, right?";
    private const int MQ28_3_ENG  = 3;
    private const string MQ_028_2_ENG  = "......";
    private const int MQ28_2_ENG  = 4;
    private const string MQ_028_1_ENG  = "Luci don't like dark streets. I'm afraid of ghosts.";
    private const int MQ28_1_ENG  = 0;




    private const string MQ_029_2 = "우리 도시에 관광객들이 점점 많아지는 군!";
    private const int MQ29_2 = 1;
    private const string MQ_029_1 = "근데 관광객들이 먹을게 어묵과 통조림, 생선 까스 밖에 없다면 안되겠지?";
    private const int MQ29_1 = 1;

    private const string MQ_029_2_ENG  = "We are getting more and more tourists visiting our town!";
    private const int MQ29_2_ENG  = 1;
    private const string MQ_029_1_ENG  = "The only things that they can eat are fish cake, canned fish and fish katsu. We can do better than this";
    private const int MQ29_1_ENG  = 1;



    private const string MQ_030_2 = "루시가 키우던 '테리'가 죽어버렸어...... 훌쩍 훌쩍";
    private const int MQ30_2 = 0;
    private const string MQ_030_1 = "아주 어릴때 부터 함께 했는데... 시장님이 잘 묻어주면 천국에 갈 수 있을거야.";
    private const int MQ30_1 = 0;

    private const string MQ_030_2_ENG  = "Waaah.... My friend Terry just died";
    private const int MQ30_2_ENG  = 0;
    private const string MQ_030_1_ENG  = "We've been together for a long time.. if we bury him properly, he'll go to the heaven for sure";
    private const int MQ30_1_ENG  = 0;



    /// <summary>
    /// Quest 31: codes 3, 1, 3. KIM's two lines come before and after DUFF's line about a shrimp
    /// burger. The Korean _2 and _1 strings each break once at \n.
    /// </summary>
    private const string MQ_031_3 = "새우잡이를 열심히 해서 창고에 새우 물량이 아주 많네요.";
    private const int MQ31_3 = 3;
    private const string MQ_031_2 = "레스토랑의 셰프가 자기만의 특제 새우버거를 만들 테니 새우가 많이 필요하다고 하는 구만. \n엄청나게 팔릴 거라고 장담하던데.";
    private const int MQ31_2 = 1;
    private const string MQ_031_1 = "다행이네요! \n새우 버거가 잘 팔려서 새우가 부족한 상황이 왔으면 좋겠네요.";
    private const int MQ31_1 = 3;

    private const string MQ_031_3_ENG  = "We have lots of shrimps in the storage";
    private const int MQ31_3_ENG  = 3;
    private const string MQ_031_2_ENG  = "Chef at the restaurant needs a lot of shrimps to make a shrimp burger. He guarantees that it'll sell like crazy!";
    private const int MQ31_2_ENG  = 1;
    private const string MQ_031_1_ENG  = "Let's hope so!";
    private const int MQ31_1_ENG  = 3;




    private const string MQ_032_2 = "이곳 저곳을 조사하던 중에 도시에 지하수가 흐른다는 것을 발견했습니다. \n제가 이렇게 시키지 않은 일도 척척하죠.";
    private const int MQ32_2 = 2;
    private const string MQ_032_1 = "지하수를 이용해 우물을 만들면 외부의 공급 없이 도시 자체가 물을 해결할 수 있을 것 같습니다.";
    private const int MQ32_1 = 2;

    private const string MQ_032_2_ENG  = "I found out that we have lots of underground water. It's quite a discovery, right?";
    private const int MQ32_2_ENG  = 2;
    private const string MQ_032_1_ENG  = "If we build a well, our town will no longer have to depend on other sources for water";
    private const int MQ32_1_ENG  = 2;


    private const string MQ_033_2 = "필립씨네 옆집으로 이사 가고 싶은데 근처에 마땅한 집이 없네.......";
    private const int MQ33_2 = 3;
    private const string MQ_033_1 = "시장님께 말씀 드려봐야겠다.";
    private const int MQ33_1 = 3;

    private const string MQ_033_2_ENG  = "I want to live near Phillip but there are not many houses to move into...";
    private const int MQ33_2_ENG  = 3;
    private const string MQ_033_1_ENG  = "I'll tell the mayor about this";
    private const int MQ33_1_ENG  = 3;



    /// <summary>
    /// Quest 34: codes 2, 2, 3. PETER speaks twice about whales and a whale-town idea, then KIM
    /// answers.
    /// </summary>
    private const string MQ_034_3 = "인근 연안에서 고래가 지속적으로 출연하고 잇습니다.";
    private const int MQ34_3 = 2;
    private const string MQ_034_2 = "고래를 볼 수 있는 도시! 멋진데요? 우리 도시를 고래 도시로 홍보하여 관광객을 늘릴 수 있을 것 같습니다.";
    private const int MQ34_2 = 2;
    private const string MQ_034_1 = "고래 도시라, 멋지겠네요. 역시 필립씨에요. 근데 난 왜 아직 고래를 본적이 없지?";
    private const int MQ34_1 = 3;

    private const string MQ_034_3_ENG  = "Did you hear that many people are seeing whale from our town?";
    private const int MQ34_3_ENG  = 2;
    private const string MQ_034_2_ENG  = "Really? That will be a great tourist attraction for our town!";
    private const int MQ34_2_ENG  = 2;
    private const string MQ_034_1_ENG  = "A whale town! That sounds really cool. By the way, why haven't I seen one yet?";
    private const int MQ34_1_ENG  = 3;



    private const string MQ_035_2 = "어패류들은 상하기 쉬워요. 그래서 젓갈로 많이 만들어 먹죠.";
    private const int MQ35_2 = 3;
    private const string MQ_035_1 = "생선의 알이나 창자 등도 젓갈로 만든다면 정말 버릴 곳이 하나도 없겠죠?";
    private const int MQ35_1 = 3;

    private const string MQ_035_2_ENG  = "Fish can go bad really easily, especially in hot weather";
    private const int MQ35_2_ENG  = 3;
    private const string MQ_035_1_ENG  = "Our ancestors used to put lots of salt on the fish to keep them for a long time";
    private const int MQ35_1_ENG  = 3;



    private const string MQ_036_2 = "시장님! 이번에 ‘다이 아웃’이란 영화가 개봉한대요, 예고편 보니 정말 재미있어 보이던데.";
    private const int MQ36_2 = 3;
    private const string MQ_036_1 = "우리 도시에 광고를 해주고 광고비를 받는 건 어떨까요? 영화 티켓도 좋은데.......";
    private const int MQ36_1 = 3;

    private const string MQ_036_2_ENG  = "Did you watch the movie 'Die Out'? The trailor seems really fun";
    private const int MQ36_2_ENG  = 3;
    private const string MQ_036_1_ENG  = "Do you think it would be possible to build a billboard and advertise the movie? It'd make great money";
    private const int MQ36_1_ENG  = 3;


    /// <summary>
    /// Quest 37 has three lines in Korean and English, all 2 (PETER), ending with the call for an
    /// inn. The Japanese and Chinese blocks declare only _2 and _1 for this quest. The number of
    /// lines in a quest can therefore differ by language, and a top suffix of _3 exists here only
    /// in Korean and English.
    /// </summary>
    private const string MQ_037_3 = "우리 도시가 고래를 활용한 관광 도시로 거듭나면서 많은 관광객을 유치하게 되었습니다.";
    private const int MQ37_3 = 2;
    private const string MQ_037_2 = "그런데 숙박시설이 부족하여 관광객들이 불편을 겪는다고 합니다. \n제 집에 남는 방을 가끔 관광객들에게 빌려주기도 합니다.";
    private const int MQ37_2 = 2;
    private const string MQ_037_1 = "여관을 지어 관광객에게 숙박시설을 제공해야 할 것 같습니다! \n제 부업은 없어지겠지만요.";
    private const int MQ37_1 = 2;

    private const string MQ_037_3_ENG  = "Our town has become really popular as a Whale Town";
    private const int MQ37_3_ENG  = 2;
    private const string MQ_037_2_ENG  = "but we don't have enough accomodations for our tourists. I actually make some extra cash by renting out the guest room in my house";
    private const int MQ37_2_ENG  = 2;
    private const string MQ_037_1_ENG  = "We should build an inn, although I won't be able to make money anymore...";
    private const int MQ37_1_ENG  = 2;



    /// <summary>
    /// Quest 38: four lines alternating 3 and 6, the same pattern as quest 25. KIM and LUCI_REVERSE
    /// trade lines, ending with the lack of a parasol.
    /// </summary>
    private const string MQ_038_4 = "오늘도 나의 건강미를 뽐내기 위해 태닝을 해볼까, 루시야 언니 오일 좀 발라줘~";
    private const int MQ38_4 = 3;
    private const string MQ_038_3 = "응, 어? \n캐서린 언니....... \n피부가 정말.......";
    private const int MQ38_3 = 6;
    private const string MQ_038_2 = "왜? 건강미 넘치는 언니 피부가 부럽니?";
    private const int MQ38_2 = 3;
    private const string MQ_038_1 = "엄청 빨갛게 됐어! 얼른 그늘 가서 쉬어! \n근처에 파라솔이 없네?";
    private const int MQ38_1 = 6;

    private const string MQ_038_4_ENG  = "I'll go out and get tanned again. Luci, can you help me with the oil?";
    private const int MQ38_4_ENG  = 3;
    private const string MQ_038_3_ENG  = "Catherine, your skin is....";
    private const int MQ38_3_ENG  = 6;
    private const string MQ_038_2_ENG  = "What? Do you like my dark skin?";
    private const int MQ38_2_ENG  = 3;
    private const string MQ_038_1_ENG  = "No, you have a sun burn! You should stay home and get some rest today. Next time, try using a beach umbrella";
    private const int MQ38_1_ENG  = 6;



    /// <summary>
    /// Quest 39: codes 2, 6, 1, 6 for _4 to _1. PETER suggests growing bananas, LUCI_REVERSE asks
    /// whether monkeys will come, DUFF answers, and LUCI_REVERSE closes. That makes three speakers,
    /// one of them in reverse form.
    /// </summary>
    private const string MQ_039_4 = "우리 도시는 아열대 기후의 따뜻한 도시라서 바나나를 재배하면 정말 잘 자라겠는데요? \n제가 먹고 싶어서 하는 소리는 아닙니다.";
    private const int MQ39_4 = 2;
    private const string MQ_039_3 = "바나나를 키우면 바나나 먹으러 원숭이도 오는 거지?";
    private const int MQ39_3 = 6;
    private const string MQ_039_2 = "와하하! 그럼, 바나나를 키우면 원숭이도 먹으러 올 게야.";
    private const int MQ39_2 = 1;
    private const string MQ_039_1 = "와~ 원숭이다, 원숭이! 시장님 얼른 바나나 키워주세요!";
    private const int MQ39_1 = 6;

    private const string MQ_039_4_ENG  = "Our town is warm enough to raise banana trees. How about we plant some? I'm not saying this because I love bananas and can eat them all day...";
    private const int MQ39_4_ENG  = 2;
    private const string MQ_039_3_ENG  = "If we have banana trees, will monkeys come to our town?";
    private const int MQ39_3_ENG  = 6;
    private const string MQ_039_2_ENG  = "Yes dear. There will be lots of monkeys";
    private const int MQ39_2_ENG  = 1;
    private const string MQ_039_1_ENG  = "Monkeys are so cute! Can we have banana trees, pleeeease?";
    private const int MQ39_1_ENG  = 6;



    /// <summary>
    /// Quest 40: codes 0, 8, 0. KIM appears only as 8 (KIM_REVERSE) in the middle line, between two
    /// LUCI lines about dolphins. This is the first use of code 8 in declaration order.
    /// </summary>
    private const string MQ_040_3 = "삐~유, 삐~융\n삐유~웅!";
    private const int MQ40_3 = 0;
    private const string MQ_040_2 = "루시야~ 시끄러워, 무슨 소리를 내고 있는 거야?";
    private const int MQ40_2 = 8;
    private const string MQ_040_1 = "돌고래 말 하고 있어, 돌고래는 이렇게 소리를 내서 물속에서도 친구랑 얘기할 수 있대, 근데 돌고래들이 나랑 안 놀아줘....... \n시장님한테 돌고래랑 같이 놀 수 있는 공원을 만들어 달라고 해야겠다!";
    private const int MQ40_1 = 0;

    private const string MQ_040_3_ENG  = "Eee~ Eeeeee~ Eee~";
    private const int MQ40_3_ENG  = 0;
    private const string MQ_040_2_ENG  = "Luci! What's the noise you're making?";
    private const int MQ40_2_ENG  = 8;
    private const string MQ_040_1_ENG  = "I'm talking in dolphin language. Dolphins talk like this in the water to chat with other dolphins. But they don't want to play with me. I'll ask the mayor to build a dolphin park so that I can play with them!";
    private const int MQ40_1_ENG  = 0;



    /// <summary>
    /// Quest 41: codes 1, 1, 8, 8. DUFF complains twice about octopus, then two KIM_REVERSE lines
    /// propose catching them and making octopus products.
    /// </summary>
    private const string MQ_041_4 = "이 놈의 문어 놈들 때문에 큰일 일세! 연안에 모시조개가 풍년인데";
    private const int MQ41_4 = 1;
    private const string MQ_041_3 = "문어 놈들이 바지락을 몽땅 잡아먹고, 껍데기만 잔뜩 남겨두지 뭔가, 이 대머리놈들!";
    private const int MQ41_3 = 1;
    private const string MQ_041_2 = "그렇다면, 제가 처리 하겠습니다! 시장님, 문어 수확량이 많이 늘어나겠군요!";
    private const int MQ41_2 = 8;
    private const string MQ_041_1 = "시장님 문어를 이용한 제품을 만들어보죠?";
    private const int MQ41_1 = 8;

    private const string MQ_041_4_ENG  = "There are so many octopus in the ocean that I cannot catch other fish!";
    private const int MQ41_4_ENG  = 1;
    private const string MQ_041_3_ENG  = "I hate those bald-headed creatures...";
    private const int MQ41_3_ENG  = 1;
    private const string MQ_041_2_ENG  = "I'll take care of them. I'll just catch them all!";
    private const int MQ41_2_ENG  = 8;
    private const string MQ_041_1_ENG  = "And make octopus products at the octopus factory";
    private const int MQ41_1_ENG  = 8;



    private const string MQ_042_2 = "루시는 바다 친구들이랑 놀아봤으면 좋겠어!";
    private const int MQ42_2 = 0;
    private const string MQ_042_1 = "그런데 아직 수영을 못해, 시장님 도와줘!";
    private const int MQ42_1 = 0;

    private const string MQ_042_2_ENG  = "Luci wants to play with friends living in the ocean";
    private const int MQ42_2_ENG  = 0;
    private const string MQ_042_1_ENG  = "But I can't swim. What do I do?";
    private const int MQ42_1_ENG  = 0;



    /// <summary>
    /// Quest 43 is the only quest with a single line, _1, coded 1 (DUFF), asking the chef for a
    /// sauce. Counting down from its highest suffix, _1 is both the first and the last line.
    /// </summary>
    private const string MQ_043_1 = "생선가스에 찍어 먹을 제대로 된 소스가 없나? \n어이 셰프! 자넨 요리사잖아. 빨리 만들어와!";
    private const int MQ43_1 = 1;

    private const string MQ_043_1_ENG  = "We have lots of fish katsu, but no sauce? Chef! Can you make a fish sauce for me?";
    private const int MQ43_1_ENG  = 1;



    /// <summary>
    /// Quest 44: three lines, all 2 (PETER), on the town's growth and the need to expand the port
    /// again.
    /// </summary>
    private const string MQ_044_3 = "시장님의 뛰어난 능력 덕분에 우리 항구 도시가 크게 성장하였습니다. \n물론 제 능력도 컸지요.";
    private const int MQ44_3 = 2;
    private const string MQ_044_2 = "이 기세라면 곧 최고의 항구도시가 될 수 있을 것 같습니다. \n물론 제가 항상 옆에 있어드려야겠지만요.";
    private const int MQ44_2 = 2;
    private const string MQ_044_1 = "도시가 커졌으니 그에 걸 맞는 어업을 할 수 있게 항구를 확장하여야 할 것 같습니다.";
    private const int MQ44_1 = 2;

    private const string MQ_044_3_ENG  = "Our town is getting bigger and bigger, thanks to you. Of course, I helped a lot too...";
    private const int MQ44_3_ENG  = 2;
    private const string MQ_044_2_ENG  = "I'm sure our town is going to be the best ocean town in the country soon";
    private const int MQ44_2_ENG  = 2;
    private const string MQ_044_1_ENG  = "Now that the town is bigger, it needs a bigger port as well";
    private const int MQ44_1_ENG  = 2;



    private const string MQ_045_2 = "시장님 태닝 해보셨나요? \n모래 사장에서 타올 깔고 선탠을 하면 모래 때문에 너무 불편해요.";
    private const int MQ45_2 = 3;
    private const string MQ_045_1 = "저같이 예쁜 여자가 태닝 할 때 모래 위에서 하는 게 어울리겠어요? \n비치의자 정도는 있어야죠.";
    private const int MQ45_1 = 3;

    private const string MQ_045_2_ENG  = "I have sand all over my stuff because I was lying on the towel at the beach";
    private const int MQ45_2_ENG  = 3;
    private const string MQ_045_1_ENG  = "If only our town had some beach chairs....";
    private const int MQ45_1_ENG  = 3;



    private const string MQ_046_2 = "우리 도시로 이주하려는 사람이 점점 늘고 있군요. \n그 중 예쁜 처자도 분명 있겠죠.";
    private const int MQ46_2 = 2;
    private const string MQ_046_1 = "이제 관광객뿐 아니라 이주자도 신경 써야 할 것 같은데요? \n어서 이주자들을 위한 집을 지어주세요.";
    private const int MQ46_1 = 2;

    private const string MQ_046_2_ENG  = "I see more and more people wanting to move into our town. Including beautiful ladies, of course";
    private const int MQ46_2_ENG  = 2;
    private const string MQ_046_1_ENG  = "It's time that we take care of people who would like to move in. We need more houses.";
    private const int MQ46_1_ENG  = 2;



    /// <summary>
    /// Quest 47: _2 is 2 (PETER) and _1 is 1 (DUFF). Both call for more drinking water.
    /// </summary>
    private const string MQ_047_2 = "도시의 사람들이 늘어나니 식수 소모량이 크게 늘었습니다. \n사람들이 마실 물이 없어 고생하기 전에 어서 조치를 취해주세요.";
    private const int MQ47_2 = 2;
    private const string MQ_047_1 = "그래, 어업을 할 때도 식수는 중요하지. \n요즘 어업 량도 많이 늘었으니 어서 식수를 얻을 수 있는 우물을 건설해주게.";
    private const int MQ47_1 = 1;

    private const string MQ_047_2_ENG  = "Small well is not enought for all the people in town to drink. We need a bigger well";
    private const int MQ47_2_ENG  = 2;
    private const string MQ_047_1_ENG  = "I agree. All the fishermen out in the sea needs fresh water to drink as well.";
    private const int MQ47_1_ENG  = 1;



    /// <summary>
    /// Quest 48: codes 1, 2, 1, 2. DUFF and PETER alternate over rising oil prices and an oil
    /// source found in town.
    /// </summary>
    private const string MQ_048_4 = "석유 값이 폭등하여 어업을 해도 적자를 면하기 굉장히 어렵구만. 이를 어쩐다.";
    private const int MQ48_4 = 1;
    private const string MQ_048_3 = "시장님 제가 도시 이곳 저곳을 돌아다니다 우리 도시에 석유가 나오는 곳이 있다는 것을 알아냈습니다!";
    private const int MQ48_3 = 2;
    private const string MQ_048_2 = "아니 우리 도시에 석유가 나온다고?";
    private const int MQ48_2 = 1;
    private const string MQ_048_1 = "네, 많은 량은 아니지만 도시 사람들과 어업을 위해 사용하기엔 충분한 양일 것이라 생각됩니다.";
    private const int MQ48_1 = 2;

    private const string MQ_048_4_ENG  = "The oil prices are rapidly increasing and it's hurting the bottom line of the fishermen";
    private const int MQ48_4_ENG  = 1;
    private const string MQ_048_3_ENG  = "Mayor! I just found out that we have oil reservoir under our land";
    private const int MQ48_3_ENG  = 2;
    private const string MQ_048_2_ENG  = "Really?";
    private const int MQ48_2_ENG  = 1;
    private const string MQ_048_1_ENG  = "Yup. According to my research, it's just enough for people in our town to use";
    private const int MQ48_1_ENG  = 2;



    /// <summary>
    /// Quest 49: codes 0, 0, 2, 2. LUCI asks for a tennis court over two lines, and PETER supports
    /// it over two. The Korean _4 string has two \n escapes.
    /// </summary>
    private const string MQ_049_4 = "학교에 테니스 동아리 들었어. 선생님이 루시 테니스 잘한다고 칭찬해 줬어! \n시장님 이제 루시를 테니스의 여왕이라고 불러줘. \n루시포바가 나가신다!";
    private const int MQ49_4 = 0;
    private const string MQ_049_3 = "시장님 그래서 말인데 우리 마을에도 테니스장 좀 만들어 줘~";
    private const int MQ49_3 = 0;
    private const string MQ_049_2 = "그래요. 어린이가 꿈을 이룰 수 있도록 도와주는 것이 어른들의 몫이죠.";
    private const int MQ49_2 = 2;
    private const string MQ_049_1 = "테니스장을 만들 장소는 도시에 있으니 바로 시작하면 되겠는데요? \n제가 테니스를 치고 싶어서 그러는 것은 아닙니다.";
    private const int MQ49_1 = 2;

    private const string MQ_049_4_ENG  = "I joined tennis club today at school. My teacher told me I'm pretty good! You can call me 'Queen of the Court' from now. Here comes Luci-pova!";
    private const int MQ49_4_ENG  = 0;
    private const string MQ_049_3_ENG  = "I love tennis! Can you make a tennis court?";
    private const int MQ49_3_ENG  = 0;
    private const string MQ_049_2_ENG  = "I saw Luci play and she is really talented";
    private const int MQ49_2_ENG  = 2;
    private const string MQ_049_1_ENG  = "We have enough land to build a tennis court, so shall I get started right away?";
    private const int MQ49_1_ENG  = 2;



    private const string MQ_050_2 = "우리 도시를 위해 항상 노력하는 필립씨가 연구소가 없어 마을 여기 저기를 돌아다니는 것을 보니 마음이 편치 않네요.";
    private const int MQ50_2 = 3;
    private const string MQ_050_1 = "필립씨도 필립씨지만 도시 발전을 위해 연구소는 필요하지 않겠어요?";
    private const int MQ50_1 = 3;

    private const string MQ_050_2_ENG  = "Phillip has been a great asset to us but he has been working in many different places because there is no research lab in our town";
    private const int MQ50_2_ENG  = 3;
    private const string MQ_050_1_ENG  = "Won't we need a research lab to attract more scientists and engineers?";
    private const int MQ50_1_ENG  = 3;



    /// <summary>
    /// Quest 51, Korean: codes 0, 3, 3. LUCI wants somewhere to sit, KIM agrees that benches are
    /// lacking, and the last line, offering a bench design, is coded 3 in this block.
    /// </summary>
    private const string MQ_051_3 = "시장님 루시는 돌아다니는 거 좋아하는데, 다리 아파서 잠깐 땅에 앉으면 나중에 엄마한테 혼나, 땅에 앉지 말라고. \n루시는 다리 아플 때 앉을 수 있는 의자가 있었으면 좋겠어. 엄마한테 혼나기 싫어!";
    private const int MQ51_3 = 0;
    private const string MQ_051_2 = "맞아요, 마을에 벤치가 많이 부족해요. 지나가던 사람들이 벤치가 없어 비치의자에 앉더라구요! \n전 태닝 해야 하는데.";
    private const int MQ51_2 = 3;
    private const string MQ_051_1 = "기왕 벤치 만들 거라면 멋진 벤치면 좋겠죠? \n제가 예전에 디자인 했던 사각 벤치를 우리 도시를 위해 저작권료 없이 제공하죠. 저 착하죠?";
    private const int MQ51_1 = 3;

    private const string MQ_051_3_ENG  = "Luci likes to walk around but there's no place to sit when my leg hurts. My mom told me ladies don't sit on the floor.";
    private const int MQ51_3_ENG  = 0;
    private const string MQ_051_2_ENG  = "I agree with Luci. Tourists don't have a place to sit either, so they are using my beach chairs. I can't get tanned when they are sitting around...";
    private const int MQ51_2_ENG  = 3;
    /// <summary>
    /// The English last line of quest 51 carries 2 (PETER), while the Korean MQ51_1 is 3. The
    /// Japanese and Chinese MQ51_1 ints also carry 2. Speaker codes are set per language, so each
    /// language's int has to be checked on its own.
    /// </summary>
    private const string MQ_051_1_ENG  = "I happened to design a bench back in college and I think I can donate it for our town. You'll love the design!";
    private const int MQ51_1_ENG  = 2;



    /// <summary>
    /// Quest 52 has five lines coded 1, 0, 2, 2, 2. DUFF talks about rotting fish, LUCI about the
    /// smell, then PETER gives three lines on a fertilizer factory.
    /// </summary>
    private const string MQ_052_5 = "어업을 많이 하다 보니 썩은 물고기도 많이 생기는 구만. \n처리하는데 비용이 너무 많이 들어 걱정이구만.";
    private const int MQ52_5 = 1;
    private const string MQ_052_4 = "으~ 선장 아저씨한테 고약한 냄새나!";
    private const int MQ52_4 = 0;
    private const string MQ_052_3 = "썩은 물고기는 좋은 비료가 될 수 있습니다.";
    private const int MQ52_3 = 2;
    private const string MQ_052_2 = "비료 공장을 이용해 비료를 생산하면 쓰레기도 처리하고, 비료도 만들어 팔 수 있습니다.";
    private const int MQ52_2 = 2;
    private const string MQ_052_1 = "그리고 선장님한테 고약한 냄새도 안 날 테니, 일석삼조의 효과를 얻을 수 있겠군요.";
    private const int MQ52_1 = 2;

    private const string MQ_052_5_ENG  = "Hot weather makes lots of fish to go bad. Should I just throw them all away?";
    private const int MQ52_5_ENG  = 1;
    private const string MQ_052_4_ENG  = "Captain, you smell really bad...";
    private const int MQ52_4_ENG  = 0;
    private const string MQ_052_3_ENG  = "Rotten fish makes a great fertilizer";
    private const int MQ52_3_ENG  = 2;
    private const string MQ_052_2_ENG  = "Fertilizer factory will take care of all the bad fish and we can also sell the fertilizer at a good price";
    private const int MQ52_2_ENG  = 2;
    private const string MQ_052_1_ENG  = "Captain won't smell bad anymore, so it's like hitting three birds with one stone";
    private const int MQ52_1_ENG  = 2;




    private const string MQ_053_2 = "우리 도시가 발전하여, 많은 곳에서 우리 마을에 광고를 의뢰하고 있습니다.";
    private const int MQ53_2 = 2;
    private const string MQ_053_1 = "광고판을 세워 광고 수익을 얻는 것도 좋을 것 같습니다. \n영화 광고가 다시 들어와서 영화 표좀 줬으면 좋겠네요.";
    private const int MQ53_1 = 2;

    private const string MQ_053_2_ENG  = "Many companies are asking for an opportunity to advertise to our people in town";
    private const int MQ53_2_ENG  = 2;
    private const string MQ_053_1_ENG  = "It won't hurt to build a billboard and sell the space to the advertisers. Which company do you think will pay the most?";
    private const int MQ53_1_ENG  = 2;



    /// <summary>
    /// Quest 54: codes 1, 1, 0. DUFF asks for houses ahead of new arrivals, and LUCI closes, glad
    /// to have more friends.
    /// </summary>
    private const string MQ_054_3 = "전국 모든 곳에 우리 도시가 살기 좋은 도시라고 소문이 났네!";
    private const int MQ54_3 = 1;
    private const string MQ_054_2 = "앞으로도 이주자들이 많이 올 것 같은데 이주자 들이 살 집을 미리 건설해야 하지 않겠나?";
    private const int MQ54_2 = 1;
    private const string MQ_054_1 = "와~ 루시 또 친구들 생기는 거야? 신난다!";
    private const int MQ54_1 = 0;

   private const string MQ_054_3_ENG  = "Even a five year old heard the news that our town is the best place to live!";
    private const int MQ54_3_ENG  = 1;
    private const string MQ_054_2_ENG  = "Many people will be moving in soon. We should start building more houses";
    private const int MQ54_2_ENG  = 1;
    private const string MQ_054_1_ENG  = "Will Luci then have more friends to play with? Yay!";
    private const int MQ54_1_ENG  = 0;



    /// <summary>
    /// Quest 55: codes 3, 2, 3, 3. KIM raises the problem of shipping far away, PETER proposes a
    /// frozen food factory, and KIM agrees and then invites PETER out.
    /// </summary>
    private const string MQ_055_4 = "우리 도시의 물고기들이 품질이 좋아 전국 이곳 저곳에서 찾고 있어요! \n하지만 전국의 많은 곳에 배송하기가 쉽지 않아요.";
    private const int MQ55_4 = 3;
    private const string MQ_055_3 = "간단합니다. 물고기들을 냉동시키면 전국 각지에 배송할 수 있을 것입니다. \n우리 도시엔 아직 냉동식품공장은 없지만요.";
    private const int MQ55_3 = 2;
    private const string MQ_055_2 = "네 필립씨 말대로 냉동식품공장을 건설하여 우리 도시의 물고기들을 냉동 시킬 수 있어야 할 것 같아요!";
    private const int MQ55_2 = 3;
    private const string MQ_055_1 = "그나저나 필립 씨, 오랜만에 보는데 식사라도 같이 하실래요?";
    private const int MQ55_1 = 3;

    private const string MQ_055_4_ENG  = "Supermarkets all across the country want to sell our fish but it's not easy to sell to all of them, especially to ones that are far away";
    private const int MQ55_4_ENG  = 3;
    private const string MQ_055_3_ENG  = "There's an easy solution! We can build a frozen food factory so that we can freeze the fish and send them to all the supermarkets";
    private const int MQ55_3_ENG  = 2;
    private const string MQ_055_2_ENG  = "That's a great idea!";
    private const int MQ55_2_ENG  = 3;
    private const string MQ_055_1_ENG  = "By the way, it has been a while since we met. Do you want to grab coffee later?";
    private const int MQ55_1_ENG  = 3;





    /// <summary>
    /// Quest 56: three lines, all 2 (PETER), about building a refinery so foreign engineers will
    /// move in.
    /// </summary>
    private const string MQ_056_3 = "사실 우리 도시에서 기름은 나오지만 그것을 정제할 수 있는 기술이 없어 타국에 의존하였습니다.";
    private const int MQ56_3 = 2;
    private const string MQ_056_2 = "하지만 타국의 기술자 들이 우리 도시를 마음에 들어해서 정제할 수 있는 환경만 만들어 지면 우리 도시에서 살고 싶다고 합니다.";
    private const int MQ56_2 = 2;
    private const string MQ_056_1 = "어서 우리 도시에 정제소를 짓도록 하죠. \n제가 영어까지 잘해서 정말 다행입니다.";
    private const int MQ56_1 = 2;

    private const string MQ_056_3_ENG  = "We've been relying on foreign technology to refine the oil from our town...";
    private const int MQ56_3_ENG  = 2;
    private const string MQ_056_2_ENG  = "Those engineers contacted me and said that they are willing to move into our town if we only build a refinery";
    private const int MQ56_2_ENG  = 2;
    private const string MQ_056_1_ENG  = "That will save us a lot of money, so shall we start building one?";
    private const int MQ56_1_ENG  = 2;




    /// <summary>
    /// Quest 57: three lines, all 1 (DUFF), about a growing catch and storage filling up.
    /// </summary>
    private const string MQ_057_3 = "하하 우리 선원들이 워낙 뛰어나서 어업 량이 기하급수적으로 늘고 있다네.";
    private const int MQ57_3 = 1;
    private const string MQ_057_2 = "도시 창고에 자리는 많은 것 같지만 우리 선원들 능력이면 금방 꽉 차게 될 것 같구만.";
    private const int MQ57_2 = 1;
    private const string MQ_057_1 = "자 그럼 창고를 가득 채우는데 얼마나 걸리는지 확인해 볼까?";
    private const int MQ57_1 = 1;

   private const string MQ_057_3_ENG  = "Our sailors are so talented that we are catching more and more fish";
    private const int MQ57_3_ENG  = 1;
    private const string MQ_057_2_ENG  = "We now have some empty space in our storage, but it seems like it will fill up pretty quickly";
    private const int MQ57_2_ENG  = 1;
    private const string MQ_057_1_ENG  = "Let's check how long it takes to fill up our storage!";
    private const int MQ57_1_ENG  = 1;



    /// <summary>
    /// Quest 58: _2 is 2 (PETER) and _1 is 1 (DUFF). Both ask for a bank. The Korean _2 string has
    /// two \n escapes.
    /// </summary>
    private const string MQ_058_2 = "아직 마을에 은행이 없군요. \n은행은 사람들에게 꼭 필요합니다. \n저도 많이 불편하네요.";
    private const int MQ58_2 = 2;
    private const string MQ_058_1 = "나도 다른 마을 은행 쓰는게 지쳤네! 우리 마을에도 은행을 만드세!";
    private const int MQ58_1 = 1;

    private const string MQ_058_2_ENG  = "We don't have a bank in town. People are complaining about it and I feel the same way";
    private const int MQ58_2_ENG  = 2;
    private const string MQ_058_1_ENG  = "I'm also sick of using other town's banks. Let's build a bank!";
    private const int MQ58_1_ENG  = 1;



    /// <summary>
    /// Quest 59: _2 is 1 (DUFF) and _1 is 2 (PETER), about using leftover fish oil. The two
    /// speakers come in the opposite order to quest 58.
    /// </summary>
    private const string MQ_059_2 = "생선이 넘치다보니 생선 기름도 많이 남는구만! 시장, 남는 생선기름을 이용해 보는건 어떻겠는가?";
    private const int MQ59_2 = 1;
    private const string MQ_059_1 = "좋은 생각이십니다. 생선 기름을 이용하여 각종 제품을 만들 수 있을겁니다. \n뭐가 있을까요?";
    private const int MQ59_1 = 2;

    private const string MQ_059_2_ENG  = "We have plenty of fish oil from all the fish we're catching. Do you think we can use it somehow?";
    private const int MQ59_2_ENG  = 1;
    private const string MQ_059_1_ENG  = "We sure can. People make many different products using fish oil";
    private const int MQ59_1_ENG  = 2;




    /// <summary>
    /// Quest 60: _2 is 0 (LUCI) calling for help in the water, and _1 is 3 (KIM) asking why there
    /// is no lifeguard station.
    /// </summary>
    private const string MQ_060_2 = "어푸어푸!!\n어푸어푸!!";
    private const int MQ60_2 = 0;
    private const string MQ_060_1 = "아니 아직 해상 경비소가 없단 말이야?! \n루시야 좀만 기다려! 언니가 갈게!";
    private const int MQ60_1 = 3;

    private const string MQ_060_2_ENG  = "Help! Help!";
    private const int MQ60_2_ENG  = 0;
    private const string MQ_060_1_ENG  = "Luci! I'm coming! How does this town not have a lifeguard station?";
    private const int MQ60_1_ENG  = 3;



    private const string MQ_061_2 = "시장님 요새 독감이 유행한다고 합니다. 우리 도시에 제약공장을 세워야 할 것 같습니다.";
    private const int MQ61_2 = 2;
    private const string MQ_061_1 = "제약공장을 건설한다면 약의 수급과 병의 퇴치가 수월해 질 것입니다.";
    private const int MQ61_1 = 2;

    private const string MQ_061_2_ENG  = "Mayor. Lots of people in town are suffering from flu. We need a pharmaceutical factory to make pills";
    private const int MQ61_2_ENG  = 2;
    private const string MQ_061_1_ENG  = "Medicine will cure the ill and make our people more healthier";
    private const int MQ61_1_ENG  = 2;



    /// <summary>
    /// Quest 62: codes 1, 1, 1, 3. Three DUFF lines call for a larger port, and KIM agrees in the
    /// last line.
    /// </summary>
    private const string MQ_062_4 = "젊은 시장, 우리 도시도 이제 많이 번창했고, 어업활동도 더욱 활발해지고 있네!";
    private const int MQ62_4 = 1;
    private const string MQ_062_3 = "그래서 말인데...... 도시의 위상에 걸맞게 항구를 조금 더 증축시키는 것은 어떤가!";
    private const int MQ62_3 = 1;
    private const string MQ_062_2 = "도시의 상징이 됨과 더불어 도시의 재정에 도움이 될 걸세.";
    private const int MQ62_2 = 1;
    private const string MQ_062_1 = "맞아요 시장님, 우리 항구를 조금 더 키워주세요~";
    private const int MQ62_1 = 3;

    private const string MQ_062_4_ENG  = "Mayor. You are doing a great job. Our town is getting better everyday";
    private const int MQ62_4_ENG  = 1;
    private const string MQ_062_3_ENG  = "I suggest that it's time that we make our port bigger";
    private const int MQ62_3_ENG  = 1;
    private const string MQ_062_2_ENG  = "It will become a true landmark for our town and also help the town financially";
    private const int MQ62_2_ENG  = 1;
    private const string MQ_062_1_ENG  = "Yes Mayor, I agree with the captain";
    private const int MQ62_1_ENG  = 3;



    /// <summary>
    /// Japanese block: quests 1 to 62 again, with _JPN at the end of both the string and the int
    /// names. The codes match the Korean ones line for line, e.g. MQ4_4_JPN and MQ4_4 are both 3,
    /// except for quest 51's last line. Like the Korean text, these strings use \n escapes.
    /// </summary>
    private const string MQ_001_3_JPN = "あんたが新しく来た市長さんかい？思ったより若いな。\nワシはこの都市の船長ダーフという。";
    private const int MQ1_3_JPN  = 1;
    private const string MQ_001_2_JPN  = "この都市の漁船を総監督しておる。\n今年の収穫は沿岸で海老漁から始めてみようかな。";
    private const int MQ1_2_JPN  = 1;
    private const string MQ_001_1_JPN  = "漁に出るには船が必要だ。海老漁に出るからには海老漁船が必要になるな。";
    private const int MQ1_1_JPN  = 1;

    private const string MQ_002_2_JPN  = "天気も良いし、潮風も穏やかだな。初出航するには絶好の日和だ。市長さんもそう思わないかい？";
    private const int MQ2_2_JPN  = 1;
    private const string MQ_002_1_JPN  = "全員チュウモーーク！！これから漁に出るぞ！";
    private const int MQ2_1_JPN  = 1;


    private const string MQ_003_2_JPN  = "収穫したものを保管する倉庫がないなんて・・・\nじゃ、どうすれば・・・";
    private const int MQ3_2_JPN  = 3;
    private const string MQ_003_1_JPN  = "・・・・・・。";
    private const int MQ3_1_JPN  = 4;


    private const string MQ_004_5_JPN  = "おう、ご苦労だったキャサリン。そういえば挨拶がまだだったな。こっちは新しく来た市長さんだ。";
    private const int MQ4_5_JPN  = 1;
    private const string MQ_004_4_JPN  = "あー例の・・・。こんにちは、はじめまして。あたし、この都市で最高の航海士を目指しているキャサリンと申します。";
    private const int MQ4_4_JPN  = 3;
    private const string MQ_004_3_JPN  = "キャサリンは優秀な航海士だぞ？頭も良いからこれからあんたのサポートをすることもあるだろうよ。";
    private const int MQ4_3_JPN  = 1;
    private const string MQ_004_2_JPN  = "この都市がもっと良い都市になれるように、これからあたしも頑張ります！";
    private const int MQ4_2_JPN  = 3;
    private const string MQ_004_1_JPN  = "それでは早速、一つ案を出したいと思います。\n倉庫に貯まる収穫物で新しい商品を作ってみてはいかがですか？\nまずは魚乾燥工場から始めてみましょう。";
    private const int MQ4_1_JPN  = 3;


    private const string MQ_005_2_JPN  = "うーん・・・収穫と生産のスピードが全然合いませんね。このままではせっかくの収穫物が台無しになりそうです。";
    private const int MQ5_2_JPN  = 3;
    private const string MQ_005_1_JPN  = "あたしたちが獲ってきた魚が腐る前に早く魚乾燥工場を稼働してください！";
    private const int MQ5_1_JPN  = 3;


    private const string MQ_006_2_JPN  = "市長。あたしはこの都市を誇りに思っていますけど、その割にはまだ住民が少ない気がします。\nつまり、この都市にはもう少し住宅を建てるべきです！";
    private const int MQ6_2_JPN  = 3;
    private const string MQ_006_1_JPN  = "居住区域が出来ればきっと人々はこの都市に移住してくると思います。だって、こんなに美しい都市に来ないなんって損ですよ。\nあと、そうした方が市長も都市開発計画のためになりますからね。";
    private const int MQ6_1_JPN  = 3;


    /// <summary>
    /// The Japanese hummed line keeps two \n escapes like the Korean one, so it forms three text
    /// lines, and it is coded 0 (LUCI).
    /// </summary>
    private const string MQ_007_4_JPN  = "ララーラー（鼻歌）\nラーラーラー（鼻歌）\nラーララー（鼻歌）";
    private const int MQ7_4_JPN  = 0;
    private const string MQ_007_3_JPN  = "もしかして新しい市長さん？\nこんにちは！ルーシーだよ！\nねね、ちょっとルーシーのお願い聞いてくれる？";
    private const int MQ7_3_JPN  = 0;
    private const string MQ_007_2_JPN  = "・・・？";
    private const int MQ7_2_JPN  = 4;
    private const string MQ_007_1_JPN  = "この町はね。ちょっと小さいんだよね。\n小さすぎて遊べるところがないもん。\n市長ならこの町をもっと広くしてくれるよね？できるよね？ね？";
    private const int MQ7_1_JPN  = 0;


    private const string MQ_008_6_JPN  = "コン\u3000コン\u3000コン";
    private const int MQ8_6_JPN  = 4;
    private const string MQ_008_5_JPN  = "こんにちは。新しい市長様・・・ですよね？市長室って書いてましたから、まあ、合ってるっしょ。";
    private const int MQ8_5_JPN  = 2;
    private const string MQ_008_4_JPN  = "えーと、はじめまして。この度、この都市に派遣された海洋研究所首席研究員フィリップと申します。\nいやーまだ閑散としてますね。都市が。";
    private const int MQ8_4_JPN  = 2;
    private const string MQ_008_3_JPN  = "僕は市長に自然環境に合わせた海洋施設や建物、自然災害の予防、効率的な漁獲量向上などについてサポートするために来ました。";
    private const int MQ8_3_JPN  = 2;
    private const string MQ_008_2_JPN  = "まずは港湾都市にとっては基本中の基本である潮風を利用した風力発電機を設置してみてはいかがでしょうか？";
    private const int MQ8_2_JPN  = 2;
    private const string MQ_008_1_JPN  = "停電の予防にもなります。";
    private const int MQ8_1_JPN  = 2;


    private const string MQ_009_2_JPN  = "市長ーー。ルーシー、魚と遊ぶの飽きた！";
    private const int MQ9_2_JPN  = 0;
    private const string MQ_009_1_JPN  = "ルーシーはねーブランコに乗りたいーブランコ！";
    private const int MQ9_1_JPN  = 0;


    private const string MQ_010_4_JPN  = "あの・・・市長？";
    private const int MQ10_4_JPN  = 3;
    private const string MQ_010_3_JPN  = "・・・？";
    private const int MQ10_3_JPN  = 4;
    private const string MQ_010_2_JPN  = "この都市・・・まだ少し何か足りないと思いませんか？";
    private const int MQ10_2_JPN  = 3;
    private const string MQ_010_1_JPN  = "何か見栄えになれるものが・・・そうだ！鮮やかな花を植えてみてはいかがでしょうか？";
    private const int MQ10_1_JPN  = 3;



    private const string MQ_011_2_JPN  = "おい、市長さん。他の都市の市長たちとは連絡とかしてみたかい？";
    private const int MQ11_2_JPN  = 1;
    private const string MQ_011_1_JPN  = "他の市長たちもあんたみたいに都市を運営している立場だからな。知り合いになっておくのは悪くないぞ？助けてもらうこともあれば、助けることもできる。\n困っている時はお互い様だろ？";
    private const int MQ11_1_JPN  = 1;


    private const string MQ_012_3_JPN  = "人口数は上昇しているものの、物資流通に必要な市場はまだありませんね。\nまあ、騒がしくないのは嫌いではありませんが。";
    private const int MQ12_3_JPN  = 2;
    private const string MQ_012_2_JPN  = "確かに事実ですね。市長、市場がないとこれ以上の町の発展はないと思います。";
    private const int MQ12_2_JPN  = 3;
    private const string MQ_012_1_JPN  = "そう言えば・・・そちらの方はどなたですか？";
    private const int MQ12_1_JPN  = 3;



    private const string MQ_013_2_JPN  = "港湾都市でカマボコを作らないなんてありえない！カマボコは魚で作れる最高の食べ物だろうが！";
    private const int MQ13_2_JPN  = 1;
    private const string MQ_013_1_JPN  = "新鮮な魚が近くで獲れるほどカマボコも美味しいんですよ。";
    private const int MQ13_1_JPN  = 3;


    private const string MQ_014_2_JPN  = "夜中や夜明けにしか獲れない魚もあるからたくさんの漁師は昼夜を気にせず海に出ようとするんだ。";
    private const int MQ14_2_JPN  = 1;
    private const string MQ_014_1_JPN  = "だがな。この都市には灯台がないから漁師たちが夜に出るのを拒んでいる。\n灯台が建つまでには、漁師たちが安心して漁に出るのは難しいだろう。";
    private const int MQ14_1_JPN  = 1;


    private const string MQ_015_2_JPN  = "状況によっては長時間海と戦わなければならないことも多々あります。";
    private const int MQ15_2_JPN  = 3;
    private const string MQ_015_1_JPN  = "体力だけは誰にも負けないと自信満々の海の男たちですけど、彼らも休みは必要です。";
    private const int MQ15_1_JPN  = 3;


    private const string MQ_016_2_JPN  = "町のあっちこっちにタバコの吸い殻捨てられているぞ！\nこのままだと町がゴミ箱になってしまいそうだ！";
    private const int MQ16_2_JPN  = 1;
    private const string MQ_016_1_JPN  = "とりあえず、人がたくさん集まるところには禁煙パネルを設置して注意を呼び掛けてみようじゃないか。";
    private const int MQ16_1_JPN  = 1;


    private const string MQ_017_5_JPN  = "新鮮で美味い魚がこんなに獲れるのは良いことだが、何かこの魚を利用した特産品を開発できないものか・・・。";
    private const int MQ17_5_JPN  = 1;
    private const string MQ_017_4_JPN  = "ルーシーは豚肉より魚の方が好きだよ！";
    private const int MQ17_4_JPN  = 0;
    private const string MQ_017_3_JPN  = "豚肉か・・・豚と言えばトンカツ・・・なるほど！豚の代わりに魚！フィッシュカツなんかどうだ！";
    private const int MQ17_3_JPN  = 1;
    private const string MQ_017_2_JPN  = "いろんな魚があるから種類もいっぱいになるね！";
    private const int MQ17_2_JPN  = 0;
    private const string MQ_017_1_JPN  = "・・・・・・。";
    private const int MQ17_1_JPN  = 4;


    /// <summary>
    /// This string is named MQ_018_JPN_2, with the language tag before the line suffix, while its
    /// int is MQ18_2_JPN and the other Japanese strings put _JPN last. Code that refers to it has
    /// to use this spelling.
    /// </summary>
    private const string MQ_018_JPN_2  = "うーー。遊びに来た人たちがポイ捨てしすぎて海が汚いよー。";
    private const int MQ18_2_JPN  = 0;
    private const string MQ_018_1_JPN  = "ルーシー海大好きなのに、汚くなるのは嫌だ！海も人も同じだもん！";
    private const int MQ18_1_JPN  = 0;


    private const string MQ_019_8_JPN  = "この前の男・・・確かに市長がここら辺にいるとおっしゃってたけど・・・。";
    private const int MQ19_8_JPN  = 3;
    private const string MQ_019_7_JPN  = "別に気があるわけではないから・・・良いよね？うん。会うだけだし！";
    private const int MQ19_7_JPN  = 3;
    private const string MQ_019_6_JPN  = "それはともかく、見当たらないな。もしかして偽情報！？\nあっ！いたいた！";
    private const int MQ19_6_JPN  = 3;
    private const string MQ_019_5_JPN  = "こんにちは。新しくここに赴任された研究員さんですよね？市長がお世話になってると聞いています。";
    private const int MQ19_5_JPN  = 3;
    private const string MQ_019_4_JPN  = "こんにちは。フィリップです。\nそういえば、何度かお会いしたことありますね。";
    private const int MQ19_4_JPN  = 7;
    private const string MQ_019_3_JPN  = "はい！あたしも市長のお手伝いをしています。あ、自己紹介がまだでしたね。\nこの町の1等航海士を目指しているキャサリンと言います。\nところで、ここで何をなさっているのですか？";
    private const int MQ19_3_JPN  = 3;
    private const string MQ_019_2_JPN  = "いやーそれが・・・いや、別に道に迷っているわけではありませんよ？\nこの町に引っ越してこようと思っているところでして。\nここがちょうど良いなと思っていたところでしたが、まだここには住宅がありませんね。";
    private const int MQ19_2_JPN  = 7;
    private const string MQ_019_1_JPN  = "あたしが市長に話してみます！市長もフィリップさんがここに住むことになるといろいろ助かると思いますし。";
    private const int MQ19_1_JPN  = 3;


    private const string MQ_020_3_JPN  = "家までの帰り道、夜になると予想以上に暗いな。\n僕は平気だけど、子供とか女性の方は危ないかもしれない。\n市長に話してみるか。";
    private const int MQ20_3_JPN  = 2;
    /// <summary>
    /// The Japanese phone ring of quest 20 is coded 4, as in Korean and English.
    /// </summary>
    private const string MQ_020_2_JPN  = "プルルループルルルー";
    private const int MQ20_2_JPN  = 4;
    private const string MQ_020_1_JPN  = "もしもし？市長ですか？この町、夜中になると相当暗くなって市民たちが危ない目にあう可能性が高いと思います。\n街灯を作ってみてはいかがでしょうか？僕が家に帰りづらいからではありませんよ？\nすべては市民のためです！";
    private const int MQ20_1_JPN  = 2;


    private const string MQ_021_3_JPN  = "魚たちは毎日お祭りをしているみたい。ほら、こんな鮮やかな色してるじゃない？";
    private const int MQ21_3_JPN  = 0;
    private const string MQ_021_2_JPN  = "魚種によってみんな様々な模様や色を持っているよ。\n魚が持つ個性の一つだね";
    private const int MQ21_2_JPN  = 7;
    private const string MQ_021_1_JPN  = "独特な材料でいろんな工芸品を作る芸術家を知っている。そういえば、魚の鱗でも製品を作っていると聞いたことがあるな。";
    private const int MQ21_1_JPN  = 1;


    private const string MQ_022_3_JPN  = "市長～ルーシー隣の町に住んでる友達と遊んできたけど";
    private const int MQ22_3_JPN  = 0;
    private const string MQ_022_2_JPN  = "その友達がね？うちの町には海の上に公園があるの、って言ったの！";
    private const int MQ22_2_JPN  = 0;
    private const string MQ_022_1_JPN  = "海の上に公園なんて作れるの？嘘よね？そんなのできっこないよね？";
    private const int MQ22_1_JPN  = 0;



    private const string MQ_023_2_JPN  = "そろそろこの町にも人々が増えてきたことだし、それに合わせて漁業の規模も拡大するべきじゃないか？";
    private const int MQ23_2_JPN  = 1;
    private const string MQ_023_1_JPN  = "まだ港も小さいから漁業の規模を大きくするのは難しいな。\nまずは港を拡大してみるか！";
    private const int MQ23_1_JPN  = 1;



    private const string MQ_024_2_JPN  = "食べ物がカマボコしかない・・・。飽きちゃった。\nそうだ！ホットドッグ！ホットドッグが食べたい！";
    private const int MQ24_2_JPN  = 0;
    private const string MQ_024_1_JPN  = "・・・・・・。";
    private const int MQ24_1_JPN  = 4;



    private const string MQ_025_4_JPN  = "市長、寒流と暖流が合う潮目が今年はこれまでより長く続きそうです。";
    private const int MQ25_4_JPN  = 3;
    private const string MQ_025_3_JPN  = "どゆこと？";
    private const int MQ25_3_JPN  = 6;
    private const string MQ_025_2_JPN  = "冬が好きな魚と夏が好きな魚を一緒に獲れるってことだよ。";
    private const int MQ25_2_JPN  = 3;
    private const string MQ_025_1_JPN  = "ホントに？ヤッホー！\nいっぱい獲れるね！魚！";
    private const int MQ25_1_JPN  = 6;



    private const string MQ_026_2_JPN  = "この町の景色は本当に素晴らしいですね。\n僕の家ではこのような景色を見るのは難しいです。";
    private const int MQ26_2_JPN  = 2;
    private const string MQ_026_1_JPN  = "景色を眺めながら頭を冷やせるように八角亭を設置していただけませんか？\n人々との交流の場にもなると思います。";
    private const int MQ26_1_JPN  = 2;


    private const string MQ_027_2_JPN  = "市長。潮目が続くおかげで漁獲量がとっても増えています。";
    private const int MQ27_2_JPN  = 3;
    private const string MQ_027_1_JPN  = "魚を倉庫に保管するのも悪くありませんけど、もっと他に利用方法を探してみてはいかがでしょうか？\n缶詰とかどうですか？";
    private const int MQ27_1_JPN  = 3;


    private const string MQ_028_4_JPN  = "夜になると町の色んなところが暗くなって危ないみたいです。\n常に警備を送るのは難しいですからね。";
    private const int MQ28_4_JPN  = 3;
    private const string MQ_028_3_JPN  = "街灯が必要な場所は既に把握していますよね？";
    private const int MQ28_3_JPN  = 3;
    private const string MQ_028_2_JPN  = "・・・・・・。";
    private const int MQ28_2_JPN  = 4;
    private const string MQ_028_1_JPN  = "ルーシーの家の前暗いから、友達と遊んだあと帰る時すごく怖い！";
    private const int MQ28_1_JPN  = 0;


    private const string MQ_029_2_JPN  = "この都市の観光客がどんどん増えているな！";
    private const int MQ29_2_JPN  = 1;
    private const string MQ_029_1_JPN  = "なのに観光客の食べ物がカマボコと缶詰、フィッシュカツしかないのはいかんだろ？";
    private const int MQ29_1_JPN  = 1;


    private const string MQ_030_2_JPN  = "ルーシーが飼ってたテリーが亡くなっちゃったよ・・・。シクシク";
    private const int MQ30_2_JPN  = 0;
    private const string MQ_030_1_JPN  = "小さいころからずっと一緒だったのに・・・。市長、一緒に埋めてくれる？";
    private const int MQ30_1_JPN  = 0;



    private const string MQ_031_3_JPN  = "海老漁を頻繁に出たおかげで倉庫に海老の物量がいっぱいです。";
    private const int MQ31_3_JPN  = 3;
    private const string MQ_031_2_JPN  = "レストランのシェフがオリジナルの特製海老バーガーを作るから海老が大量に必要になるらしい。\n爆売れすると自信満々だったぞ。";
    private const int MQ31_2_JPN  = 1;
    private const string MQ_031_1_JPN  = "良かったですね！\n海老が足りなくなるくらい沢山売れてほしいです！";
    private const int MQ31_1_JPN  = 3;


    private const string MQ_032_2_JPN  = "あちこち調査に回っていたところ、この都市に地下水が流れているのを発見しました。\nこれはなかなか使えると思います。";
    private const int MQ32_2_JPN  = 2;
    private const string MQ_032_1_JPN  = "地下水を利用して井戸を作れば外部の供給無しでも都市自体の水を自給自足できるでしょう。";
    private const int MQ32_1_JPN  = 2;



    private const string MQ_033_2_JPN  = "フィリップさんの近所に引っ越したいんだけど、なかなか良い物件が見当たらないな・・・。";
    private const int MQ33_2_JPN = 3;
    private const string MQ_033_1_JPN  = "市長に話してみようかな。";
    private const int MQ33_1_JPN = 3;


    private const string MQ_034_3_JPN  = "近くの沿岸でクジラが頻繁に出現しているようです。";
    private const int MQ34_3_JPN  = 2;
    private const string MQ_034_2_JPN  = "クジラが見られる都市！これは良いですね！この都市をクジラ都市として宣伝して観光客を増やせるかもしれません。";
    private const int MQ34_2_JPN  = 2;
    private const string MQ_034_1_JPN  = "クジラ都市ですか。素敵ですね！流石フィリップさんです。そういえば、あたしもまだクジラは見たことないかも。";
    private const int MQ34_1_JPN  = 3;



    private const string MQ_035_2_JPN  = "海産物は腐りやすいので、よく塩辛にして食べることがあります。";
    private const int MQ35_2_JPN  = 3;
    private const string MQ_035_1_JPN  = "魚の卵や内臓などで塩辛を作れば、本当に欠片も捨てる部分はありませんよね？";
    private const int MQ35_1_JPN  = 3;


    private const string MQ_036_2_JPN  = "市長！今度「Die out」という映画が公開するみたいです。予告を見た感じ、とてもおもしろそうだったのですけど。";
    private const int MQ36_2_JPN  = 3;
    private const string MQ_036_1_JPN  = "この都市で広告をして広告料を貰うのはいかがでしょうか？映画のチケットならなおさら良いと思いますけど！";
    private const int MQ36_1_JPN  = 3;


    /// <summary>
    /// Japanese quest 37 starts at _2 and has no _3 line, unlike the Korean and English pairs; both
    /// of its lines are 2 (PETER).
    /// </summary>
    private const string MQ_037_2_JPN  = "クジラを間近で見られると言う噂のおかげでこの都市に訪れる観光客が激増しています。\nですが、宿泊施設が不足しているので満足度はどんどん下がっていると。\n部屋が足りないときは僕の部屋を貸すこともあるくらいですからね。";
    private const int MQ37_2_JPN  = 2;
    private const string MQ_037_1_JPN  = "旅館を作って観光客に宿泊施設を提供してみましょう。\n僕の部屋をほかの人に貸すのはあまり気持ち良いことではありませんので。";
    private const int MQ37_1_JPN  = 2;



    private const string MQ_038_4_JPN  = "とりあえず、ここは一段落ついたかな・・・。後は港のチェック。";
    private const int MQ38_4_JPN  = 3;
    private const string MQ_038_3_JPN  = "ああっ！キャサリンお姉ちゃん！どしたの！？";
    private const int MQ38_3_JPN  = 6;
    private const string MQ_038_2_JPN  = "うん？仕事しているだけだよ？どうかしたの？";
    private const int MQ38_2_JPN  = 3;
    private const string MQ_038_1_JPN  = "お姉ちゃんの肌、真っ赤だよ！仕事もほどほどにしてよ！\nどっかパラソルとかないのかな？";
    private const int MQ38_1_JPN  = 6;


    private const string MQ_039_4_JPN  = "この都市は亜熱帯気候ですので、バナナなどの栽培をしてみても宜しいかと思われます。\n別に僕が食べたくて提案したわけではありません。";
    private const int MQ39_4_JPN  = 2;
    private const string MQ_039_3_JPN  = "バナナ育てたらお猿さんとか食べにくるのかな？";
    private const int MQ39_3_JPN  = 6;
    private const string MQ_039_2_JPN  = "ワーハハッ！当たり前だ！来るに違いない！";
    private const int MQ39_2_JPN  = 1;
    private const string MQ_039_1_JPN  = "お猿さんみたいなー！市長！早くバナナを育てよ？";
    private const int MQ39_1_JPN  = 6;


    private const string MQ_040_3_JPN  = "ピーウン。ピーウ。\nピユーウン！";
    private const int MQ40_3_JPN  = 0;
    private const string MQ_040_2_JPN  = "ルーシー、今度は何ゴッコ？";
    private const int MQ40_2_JPN  = 8;
    private const string MQ_040_1_JPN  = "イルカゴッコ！甍はこうやって音を出して海の中でも友達と話せるんだって。でも、いるかってルーシーと遊んでくれないの・・・。\n市長にいるかと一緒に遊べる公園を作ってってお願いしてみよ！";
    private const int MQ40_1_JPN  = 0;


    private const string MQ_041_4_JPN  = "タコが急増して大変なことになってるぞ！この時期は沿岸にアサリが旬なのに！";
    private const int MQ41_4_JPN  = 1;
    private const string MQ_041_3_JPN  = "タコのやつらがアサリを全部食べちまって抜け殻しか残っとらん！";
    private const int MQ41_3_JPN  = 1;
    private const string MQ_041_2_JPN  = "あたしの出番ですね！タコをありっだけ獲ってきます！";
    private const int MQ41_2_JPN  = 8;
    private const string MQ_041_1_JPN  = "市長、タコを利用した製品を作ってみてはいかがでしょうか？";
    private const int MQ41_1_JPN  = 8;


    private const string MQ_042_2_JPN  = "ルーシーは海の友達と遊んでみたい！";
    private const int MQ42_2_JPN  = 0;
    private const string MQ_042_1_JPN  = "でも・・・泳げない・・・。市長！助けて！";
    private const int MQ42_1_JPN  = 0;


    private const string MQ_043_1_JPN  = "フィッシュカツにつけるまともなソースがない！\nおーい、シェフ！あんた料理人なんだろ？何とかできないのか？";
    private const int MQ43_1_JPN  = 1;


    private const string MQ_044_3_JPN  = "市長のおかげでこの港湾都市も大きく成長しました。\nまあ、みんなのおかげと言ったほうが正しいのかもしれませんね。";
    private const int MQ44_3_JPN  = 2;
    private const string MQ_044_2_JPN  = "この勢いなら最高の港湾都市の名を手に入れる日もそう遠くはないでしょうね。\nもちろん、みんなと一緒に行くという気持ちを保つことが一番重要です。";
    private const int MQ44_2_JPN  = 2;
    private const string MQ_044_1_JPN  = "都市が大きくなりましたから、それに合った漁業が出来るよう、港を拡張してみましょう。";
    private const int MQ44_1_JPN  = 2;



    private const string MQ_045_2_JPN  = "最近、テニングをする人たちが増えているみたいです。";
    private const int MQ45_2_JPN  = 3;
    private const string MQ_045_1_JPN  = "それで、浜辺にビーチチェアを設置して欲しいとの要望が増えています。";
    private const int MQ45_1_JPN  = 3;


    private const string MQ_046_2_JPN  = "この都市に移住しようとしている人たちが増えていますね。\nまあ、都市の発展のためには絶好のチャンスです。";
    private const int MQ46_2_JPN  = 2;
    private const string MQ_046_1_JPN  = "これからは観光客だけではなく、移住者にも気を回してください。\nそれでは早速、移住者たちのための家を建ててみましょう。";
    private const int MQ46_1_JPN  = 2;


    private const string MQ_047_2_JPN  = "都市の人口が増えて水の消耗量が大幅に増えています。\n人々が飲める水が少なくなって大変な状況になる前に保険をかけましょう。";
    private const int MQ47_2_JPN  = 2;
    private const string MQ_047_1_JPN  = "そうだな。漁に出るときにも水は大事なものだぞ？\n最近は漁業量も増えているから早く水が補給できるように井戸を作ってくれ。";
    private const int MQ47_1_JPN  = 1;


    private const string MQ_048_4_JPN  = "石油の値段がいきなり上がって漁に出ても赤字を埋めるのが精一杯だ。これはまずいな。";
    private const int MQ48_4_JPN  = 1;
    private const string MQ_048_3_JPN  = "市長！こんなこともあろうかと、僕が地質調査をしていたのですが、どうやらこの都市の近くに石油が出るところがあるみたいです。";
    private const int MQ48_3_JPN  = 2;
    private const string MQ_048_2_JPN  = "な・・・なんだと！？俺たちの町で石油がとれるってことか？";
    private const int MQ48_2_JPN  = 1;
    private const string MQ_048_1_JPN  = "その通りです。大量ではありませんが、この都市の人たちと漁業のために使う分には充分な量だと思われます。";
    private const int MQ48_1_JPN  = 2;


    private const string MQ_049_4_JPN  = "ルーシーね？テニスを始めたの！まだ見習いだけど、すごく上手だって先生に褒められたよ。";
    private const int MQ49_4_JPN  = 0;
    private const string MQ_049_3_JPN  = "けどね？この都市にはまだちゃんとしたテニス場がないからって先生すごく残念そうに言ってたの。\n市長が作ってくれる？";
    private const int MQ49_3_JPN  = 0;
    private const string MQ_049_2_JPN  = "そうですね。レジャー施設を作るのも市民の満足度を挙げる方法のひとつだと思います。";
    private const int MQ49_2_JPN  = 2;
    private const string MQ_049_1_JPN  = "敷地は既に準備できていますから、すぐ設置に取り掛かることが出来ます。\n決して僕がやりたくてやったわけではありません。";
    private const int MQ49_1_JPN  = 2;


    private const string MQ_050_2_JPN  = "フィリップさんっていつもこの都市のために頑張っていますけど、まだちゃんとした研究所がなくてブラブラしている時が多いですよね。";
    private const int MQ50_2_JPN  = 3;
    private const string MQ_050_1_JPN  = "フィリップさんが可哀想と思う気持ちもありますけど、一応、この都市の発展のためにも研究所は必要だと思います。";
    private const int MQ50_1_JPN  = 3;



    private const string MQ_051_3_JPN  = "市長！ルーシーは外で遊ぶのが好きなんだけど、足が疲れてちょっと砂場で座るとお母さんに怒られるの。\nだからね？疲れたときに座れるいすがあってほしいの！お母さんに怒られるのは嫌だから・・・。";
    private const int MQ51_3_JPN  = 0;
    private const string MQ_051_2_JPN  = "確かに。町にはベンチがあまりありません。散歩中の人たちもベンチがなくてビーチチェアに座ることがほとんどみたいです。";
    private const int MQ51_2_JPN  = 3;
    /// <summary>
    /// MQ51_1_JPN carries 2, matching English and Chinese rather than the Korean 3.
    /// </summary>
    private const string MQ_051_1_JPN  = "せっかく作るベンチですから色々考慮してみましょう。\nこれってあたしが昔デザインした四角ベンチですけど、いかがですか？";
    private const int MQ51_1_JPN  = 2;



    private const string MQ_052_5_JPN  = "漁業が繁盛すると腐ってしまう魚も大量に出てくるな。\n処理する費用も無視できないほどに増えてきている。";
    private const int MQ52_5_JPN  = 1;
    private const string MQ_052_4_JPN  = "うう・・・くさい・・・。";
    private const int MQ52_4_JPN  = 0;
    private const string MQ_052_3_JPN  = "腐った魚は肥料として使うことが出来ます。";
    private const int MQ52_3_JPN  = 2;
    private const string MQ_052_2_JPN  = "肥料工場を利用して肥料を生産すればゴミの処理も出来る上、肥料を売り出して収益を得ることも可能です。";
    private const int MQ52_2_JPN  = 2;
    private const string MQ_052_1_JPN  = "そして、船長からの悪臭も防げます。ある意味、一石三鳥ですね。";
    private const int MQ52_1_JPN  = 2;




    private const string MQ_053_2_JPN  = "最近、この都市で広告を出したいと提案してくる会社が増えています。";
    private const int MQ53_2_JPN  = 2;
    private const string MQ_053_1_JPN  = "広告パネルを作って収益を狙うのも悪くないかもしれません。\nこの前みたいに何かおまけについてくるものも増えますしね。";
    private const int MQ53_1_JPN  = 2;



    private const string MQ_054_3_JPN  = "この町が住み心地良い町だと評判らしいぞ！";
    private const int MQ54_3_JPN  = 1;
    private const string MQ_054_2_JPN  = "これからも移住者が増えるのは間違いないが、住める家は昔と比べてそんな増えてないからな。";
    private const int MQ54_2_JPN  = 1;
    private const string MQ_054_1_JPN  = "また誰かが引っ越してくるの？わーい！楽しみだね！";
    private const int MQ54_1_JPN  = 0;



    private const string MQ_055_4_JPN  = "この都市の魚を求めるところがすごい勢いで増えています！\nでも、宛先が遠くなると腐ってしまう可能性がありますから少し心配です・・・。";
    private const int MQ55_4_JPN  = 3;
    private const string MQ_055_3_JPN  = "なるほど、それでしたら冷凍保管なんてどうでしょうか？魚を冷凍させればその心配はなくなると思います。";
    private const int MQ55_3_JPN  = 2;
    private const string MQ_055_2_JPN  = "あっ、それです！フィリップさんの言うとおり、冷凍食品工場を作って魚を冷凍できるようにしましょう！";
    private const int MQ55_2_JPN  = 3;
    private const string MQ_055_1_JPN  = "そういえば、お久しぶりですね、フィリップさん。この後、何か予定とかあります？";
    private const int MQ55_1_JPN  = 3;



    private const string MQ_056_3_JPN  = "原油が発見されて結構な時間が経ちましたが、未だそれを精製する技術がなくて他国に依存しています。";
    private const int MQ56_3_JPN  = 2;
    private const string MQ_056_2_JPN  = "ところが、この都市の評判を耳にした他国の技術者たちが、精製する環境さえ整えれば移住したいと提案をしてきました。";
    private const int MQ56_2_JPN  = 2;
    private const string MQ_056_1_JPN  = "これは絶対逃してはいけないチャンスです。早く精製所を建てる準備をしましょう！\n彼らが送ってきた精製所のデータはこちらです。";
    private const int MQ56_1_JPN  = 2;


    private const string MQ_057_3_JPN  = "ハーハハッ！船員たちが頑張ったおかげで収穫量がドーンッと上がったぞ！";
    private const int MQ57_3_JPN  = 1;
    private const string MQ_057_2_JPN  = "しかし、倉庫が足りないな！せっかくの魚を捨てるのはもったいないだろ？";
    private const int MQ57_2_JPN  = 1;
    private const string MQ_057_1_JPN  = "じゃあ、やることは決まってる！新しい倉庫を作るんだ！";
    private const int MQ57_1_JPN  = 1;


    private const string MQ_058_2_JPN  = "そういえば、この都市にはまだ銀行がありませんね。\n前からの要望ではありましたが、ついに作る時期が来たようです。";
    private const int MQ58_2_JPN  = 2;
    private const string MQ_058_1_JPN  = "ワシも相当不便だったぞ？いちいち他の町まで行かねばならなかったからな。";
    private const int MQ58_1_JPN  = 1;


    private const string MQ_059_2_JPN  = "魚の油は体に良いと聞くが、それをどう利用するかが問題だな。実際に余っている油も多い。";
    private const int MQ59_2_JPN  = 1;
    private const string MQ_059_1_JPN  = "その通りです。オメガ3はとても捨てがたい栄養素ですからね。\nでは、早速、挑戦してみますか。";
    private const int MQ59_1_JPN  = 2;



    /// <summary>
    /// The Japanese quest 60 _2 string is made only of dots, yet its code is 0 (LUCI), the same as
    /// the Korean MQ60_2. A line of dots therefore does not by itself mean code 4.
    /// </summary>
    private const string MQ_060_2_JPN  = "・・・・・・・。";
    private const int MQ60_2_JPN  = 0;
    private const string MQ_060_1_JPN  = "・・・！あれ、ルーシーじゃないの！？これだからあれだけ海上警備所が必要だって言ったのに！\nルーシー！待っててね！お姉さんがすぐ行くから！";
    private const int MQ60_1_JPN  = 3;


    private const string MQ_061_2_JPN  = "市長！最近、インフルエンザが流行っているみたいです。早くこの都市にも製薬工場を建てましょう。";
    private const int MQ61_2_JPN  = 2;
    private const string MQ_061_1_JPN  = "製薬工場が出来れば薬の需給と病気の予防がより円滑になれると思います。";
    private const int MQ61_1_JPN  = 2;




    private const string MQ_062_4_JPN  = "あんたが来てから随分と時間が経ったな。ここも立派に成長した。漁業も、町も、人々も。";
    private const int MQ62_4_JPN  = 1;
    private const string MQ_062_3_JPN  = "それでだが・・・。都市の名に相応しく港をもう少し増築させてみてはどうだ？";
    private const int MQ62_3_JPN  = 1;
    private const string MQ_062_2_JPN  = "都市の象徴になるのはもちろん、収益ももっと上がるぞ！";
    private const int MQ62_2_JPN  = 1;
    private const string MQ_062_1_JPN  = "もっともな話です。市長、港をもっと大きくしてください！";
    private const int MQ62_1_JPN  = 3;



    /// <summary>
    /// Chinese block: quests 1 to 62 with _CHN at the end of both names. Where a line exists in
    /// both, its code equals the English one, including 2 for MQ51_1_CHN and only two lines for
    /// quest 37. No string in this block contains a \n escape.
    /// </summary>
    private const string MQ_001_3_CHN = "你是这座城的新市长吧？比我想象中年轻许多！你好，我是达夫船长。";
    private const int MQ1_3_CHN  = 1;
    private const string MQ_001_2_CHN  = "作为这座城的船长，我负责管理管辖内的所有渔船。首先我们先来捉一些虾吧？";
    private const int MQ1_2_CHN  = 1;
    private const string MQ_001_1_CHN  = "首先，你需要一艘能够捕虾的船。";
    private const int MQ1_1_CHN  = 1;

    private const string MQ_002_2_CHN  = "这么好的天气下去捕鱼，你难道不觉得很美妙么？";
    private const int MQ2_2_CHN  = 1;
    private const string MQ_002_1_CHN  = "让我们去抓一些虾。";
    private const int MQ2_1_CHN  = 1;


    private const string MQ_003_2_CHN  = "没有储存这些鱼的地方？我们应该怎么办？";
    private const int MQ3_2_CHN  = 3;
    private const string MQ_003_1_CHN  = "……";
    private const int MQ3_1_CHN  = 4;


    private const string MQ_004_5_CHN  = "做得好，凯瑟琳。向我们的新市长打个招呼。";
    private const int MQ4_5_CHN  = 1;
    private const string MQ_004_4_CHN  = "嗨，你好。我是凯瑟琳，城里的第一大副。";
    private const int MQ4_4_CHN  = 3;
    private const string MQ_004_3_CHN  = "凯瑟琳是一个聪明、才华横溢的水手，所以她可以给你带来巨大的帮助。";
    private const int MQ4_3_CHN  = 1;
    private const string MQ_004_2_CHN  = "你随时都可以来找我。我将帮助你建立一座伟大的港口城市。";
    private const int MQ4_2_CHN  = 3;
    private const string MQ_004_1_CHN  = "这是我的第一个建议~你为什么不把存在仓库里的鱼制作成新产品？让我们建造鱼干厂。";
    private const int MQ4_1_CHN  = 3;


    private const string MQ_005_2_CHN  = "在城里的工厂已经不能够处理我捕到的所有的鱼。";
    private const int MQ5_2_CHN  = 3;
    private const string MQ_005_1_CHN  = "在鱼腐烂之前让鱼干厂开始运行。";
    private const int MQ5_1_CHN  = 3;
    private const string MQ_006_2_CHN  = "市长。我们的城市气候宜人、地域宽广，但人口太少。我想这是因为住房不够。";
    private const int MQ6_2_CHN  = 3;
    private const string MQ_006_1_CHN  = "如果你盖房子，人们将开始移居到我们的城市里。更多的人口意味着更多的税收，所以我们可以开始建造房屋了吗？";
    private const int MQ6_1_CHN  = 3;


    private const string MQ_007_4_CHN  = "坎姆迪姆〜";
    private const int MQ7_4_CHN  = 0;
    private const string MQ_007_3_CHN  = "你是新来的市长，对不对？你好。我是露西。很高兴见到你！你知道吗？";
    private const int MQ7_3_CHN  = 0;
    private const string MQ_007_2_CHN  = "…….?";
    private const int MQ7_2_CHN  = 4;
    private const string MQ_007_1_CHN  = "我认为我们的城市太小了。它是如此之小，以至于我没有太多的发挥空间。你可以扩建它，对不对？";
    private const int MQ7_1_CHN  = 0;


    /// <summary>
    /// The Chinese knock line is coded 4 (NONE), matching the other languages.
    /// </summary>
    private const string MQ_008_6_CHN  = "叩叩";
    private const int MQ8_6_CHN  = 4;
    private const string MQ_008_5_CHN  = "你好。您是市长......对吗？您应该是市长，因为我在市长的办公室里。";
    private const int MQ8_5_CHN  = 2;
    private const string MQ_008_4_CHN  = "我叫菲利普，我是一名海洋研究中心的科学家。你的城市似乎有些寒酸。";
    private const int MQ8_4_CHN  = 2;
    private const string MQ_008_3_CHN  = "我在这里给你一些建议，如何让你的城市更环保；如何建立海洋结构，防止自然灾害，照顾好海洋生态系统等。";
    private const int MQ8_3_CHN  = 2;
    private const string MQ_008_2_CHN  = "首先，为什么不建立一个风车，利用海上的风发电？";
    private const int MQ8_2_CHN  = 2;
    private const string MQ_008_1_CHN  = "风车可以确保城市的紧急情况用电。";
    private const int MQ8_1_CHN  = 2;


    private const string MQ_009_2_CHN  = "市长你好。我很无聊。";
    private const int MQ9_2_CHN  = 0;
    private const string MQ_009_1_CHN  = "露西想要秋千！秋千！";
    private const int MQ9_1_CHN  = 0;


    private const string MQ_010_4_CHN  = "嗯....对不起，市长";
    private const int MQ10_4_CHN  = 3;
    private const string MQ_010_3_CHN  = "….?";
    private const int MQ10_3_CHN  = 4;
    private const string MQ_010_2_CHN  = "你不觉得城市里需要些明亮的色彩吗？";
    private const int MQ10_2_CHN  = 3;
    private const string MQ_010_1_CHN  = "我认为美丽的鲜花有一定的帮助";
    private const int MQ10_1_CHN  = 3;



    private const string MQ_011_2_CHN  = "嗨，年轻的市长，你有没有和其他城市的市长交流过？";
    private const int MQ11_2_CHN  = 1;
    private const string MQ_011_1_CHN  = "他们也在经营着他们自己的城市，这样你可以从他们那里得到许多意见。当然，你也可以帮助他们，这是双赢，不是么？";
    private const int MQ11_1_CHN  = 1;



    private const string MQ_012_3_CHN  = "越来越多的人民正在定居我们的城市。我们需要一个市场，以保证人们可以购买和销售产品。";
    private const int MQ12_3_CHN  = 2;
    private const string MQ_012_2_CHN  = "我完全同意！建立市场，让城市更美好。";
    private const int MQ12_2_CHN  = 3;
    private const string MQ_012_1_CHN  = "喔，顺便问一句，我相信我们没有被介绍？";
    private const int MQ12_1_CHN  = 3;


    private const string MQ_013_2_CHN  = "我们怎能不鱼饼工厂在我们的城市？鱼饼是你可以享受鱼的最佳食品之一！";
    private const int MQ13_2_CHN  = 1;
    private const string MQ_013_1_CHN  = "鱼饼看起来不错，味道也不错。";
    private const int MQ13_1_CHN  = 3;



    private const string MQ_014_2_CHN  = "许多渔民在海上没日没夜的工作。";
    private const int MQ14_2_CHN  = 1;
    private const string MQ_014_1_CHN  = "到了晚上，船无法找到回家的路，因为我们的城市没有一座灯塔。如果你可以建造一个，渔民们在晚上工作时会觉得很安全。";
    private const int MQ14_1_CHN  = 1;



    private const string MQ_015_2_CHN  = "渔民与海战斗了很长一段时间。";
    private const int MQ15_2_CHN  = 3;
    private const string MQ_015_1_CHN  = "他们的确很强大，但他们也需要休息。";
    private const int MQ15_1_CHN  = 3;


    private const string MQ_016_2_CHN  = "看看地上的这些烟头！香烟不仅危害你的健康，并且也对他人有害。";
    private const int MQ16_2_CHN  = 1;
    private const string MQ_016_1_CHN  = "让我们拿出一些禁烟标志，这样他们就不会在这里吸烟了。";
    private const int MQ16_1_CHN  = 1;



    private const string MQ_017_5_CHN  = "我们的城市需要一个招牌菜，这是任何其他城市没有的。我们仓库里储存的鱼可以用来制作鲜美的菜肴。";
    private const int MQ17_5_CHN  = 1;
    private const string MQ_017_4_CHN  = "露西想要吃鱼排。";
    private const int MQ17_4_CHN  = 0;
    private const string MQ_017_3_CHN  = "鱼排？是的！鱼排是不错的。";
    private const int MQ17_3_CHN  = 1;
    private const string MQ_017_2_CHN  = "金枪鱼排！波吉鱼排！";
    private const int MQ17_2_CHN  = 0;
    private const string MQ_017_1_CHN  = "…….";
    private const int MQ17_1_CHN  = 4;


    private const string MQ_018_2_CHN  = "看看那样在海洋里的垃圾。";
    private const int MQ18_2_CHN  = 0;
    private const string MQ_018_1_CHN  = "海洋受到污染，我们能帮助她吗？";
    private const int MQ18_1_CHN  = 0;


    private const string MQ_019_8_CHN  = "市长说，有一个帅哥将在这里。";
    private const int MQ19_8_CHN  = 3;
    private const string MQ_019_7_CHN  = "我没有见过这么优秀的男人，虽然我也是个漂亮的女孩。";
    private const int MQ19_7_CHN  = 3;
    private const string MQ_019_6_CHN  = "到底帅哥在哪里？是不是市长骗我？噢，他来了。";
    private const int MQ19_6_CHN  = 3;
    private const string MQ_019_5_CHN  = "您好，您是一个新来的科学家。我听说你给城市带来巨大的帮助。";
    private const int MQ19_5_CHN  = 3;
    private const string MQ_019_4_CHN  = "嗨，我叫菲利普。我想我在这里已经看到你好几次了。";
    private const int MQ19_4_CHN  = 7;
    private const string MQ_019_3_CHN  = "是的，我也帮助了市长。让我正式介绍一下我自己，我叫凯瑟琳，城里的第一大副。请问什么风把你吹来了这里？";
    private const int MQ19_3_CHN  = 3;
    private const string MQ_019_2_CHN  = "哦，我不住在这里因为我迷路了。我正在考虑搬到这个城市，但是好像这里的住房不够。";
    private const int MQ19_2_CHN  = 7;
    private const string MQ_019_1_CHN  = "我可以跟市长介绍你！市长会很高兴听到你决定留在这里。";
    private const int MQ19_1_CHN  = 3;



    private const string MQ_020_3_CHN  = "哎呀，街道是如此的黑暗，虽然我不介意黑暗，但我担心女士和儿童，我要找市长反映这个问题。";
    private const int MQ20_3_CHN  = 2;
    /// <summary>
    /// The Chinese ring line of quest 20 is coded 4, as in every other language.
    /// </summary>
    private const string MQ_020_2_CHN  = "戒指…戒指…";
    private const int MQ20_2_CHN  = 4;
    private const string MQ_020_1_CHN  = "嗨，市长，我们家附近的街道晚上太黑了。我们需要路灯。说真的，我很好。我只是代表邻居反映…";
    private const int MQ20_1_CHN  = 2;


    private const string MQ_021_3_CHN  = "鱼是多么快乐的每一天，就像过节一样。他们任何时候都穿着美丽的裙子。";
    private const int MQ21_3_CHN  = 0;
    private const string MQ_021_2_CHN  = "每一个物种都有着不同的图案和颜色。鱼也不喜欢他人把他们当成是一样的。";
    private const int MQ21_2_CHN  = 7;
    private const string MQ_021_1_CHN  = "我认识一个艺术家，会加工各种材料，她告诉我，鱼鳞是一种很棒的原料。";
    private const int MQ21_1_CHN  = 1;



    private const string MQ_022_3_CHN  = "我只是说我的朋友来自隔壁城市…";
    private const int MQ22_3_CHN  = 0;
    private const string MQ_022_2_CHN  = "和她说，她的城市在大海中间有个美丽的公园。";
    private const int MQ22_2_CHN  = 0;
    private const string MQ_022_1_CHN  = "可能吗？或者说她在取笑我？";
    private const int MQ22_1_CHN  = 0;



    private const string MQ_023_2_CHN  = "现在我们城市里有很多的居民，我们需要捕获到更多的鱼来帮助他们。";
    private const int MQ23_2_CHN  = 1;
    private const string MQ_023_1_CHN  = "我们的港口现在还是太小了。我们需要扩建它，这样我们可以捕获更多的鱼。";
    private const int MQ23_1_CHN  = 1;


    private const string MQ_024_2_CHN  = "露西不想要鱼饼了。我要一些新的美食。热狗！热狗！";
    private const int MQ24_2_CHN  = 0;
    private const string MQ_024_1_CHN  = "......";
    private const int MQ24_1_CHN  = 4;




    private const string MQ_025_4_CHN  = "市长。我们的研究人员发现，暖流与寒流将在本港水域发生碰撞一段时间";
    private const int MQ25_4_CHN  = 3;
    private const string MQ_025_3_CHN  = "这意味着什么呢？";
    private const int MQ25_3_CHN  = 6;
    private const string MQ_025_2_CHN  = "这意味着，我们可以捕捉到生活在寒冷和温暖水域里的所有种类的鱼。";
    private const int MQ25_2_CHN  = 3;
    private const string MQ_025_1_CHN  = "噢，老天！这是否意味着，我们将同时拥有金枪鱼排和波吉鱼排？";
    private const int MQ25_1_CHN  = 6;


    private const string MQ_026_2_CHN  = "我们的城市有一个很好的风景。太糟糕了，但是我却没有海景房。";
    private const int MQ26_2_CHN  = 2;
    private const string MQ_026_1_CHN  = "如何建立一个海洋观测站，让城里的人可以欣赏美景？";
    private const int MQ26_1_CHN  = 2;


    private const string MQ_027_2_CHN  = "市长，最近我们抓到了很多鱼。";
    private const int MQ27_2_CHN  = 3;
    private const string MQ_027_1_CHN  = "我们为什么不建造一个鱼罐头工厂，而不是把所有的鱼都储存在仓库里。";
    private const int MQ27_1_CHN  = 3;

    private const string MQ_028_4_CHN  = "城市里的许多地方夜晚都是黑暗的。我们不能总是指望着月光照耀明亮。";
    private const int MQ28_4_CHN  = 3;
    private const string MQ_028_3_CHN  = "你知道把路灯布置在哪里吗？";
    private const int MQ28_3_CHN  = 3;
    private const string MQ_028_2_CHN  = "......";
    private const int MQ28_2_CHN  = 4;
    private const string MQ_028_1_CHN  = "露西不喜欢在黑暗的街道上行走。我怕鬼。";
    private const int MQ28_1_CHN  = 0;


    private const string MQ_029_2_CHN  = "越来越多的游客来参观我们的城市了。";
    private const int MQ29_2_CHN  = 1;
    private const string MQ_029_1_CHN  = "唯一的事情，他们可以吃鱼饼、鱼罐头、鱼排。我们可以做得更好。";
    private const int MQ29_1_CHN  = 1;



    private const string MQ_030_2_CHN  = "哇哈哈…我的朋友特里刚刚去世";
    private const int MQ30_2_CHN  = 0;
    private const string MQ_030_1_CHN  = "我们认识已经很长一段时间了…如果我们把他好好安葬，他肯定会去天堂。";
    private const int MQ30_1_CHN  = 0;


    private const string MQ_031_3_CHN  = "我们的仓库有大量的虾。";
    private const int MQ31_3_CHN  = 3;
    private const string MQ_031_2_CHN  = "餐厅里的厨师需要大量的虾作出虾汉堡。他保证，它绝对会大卖。";
    private const int MQ31_2_CHN  = 1;
    private const string MQ_031_1_CHN  = "希望如此。";
    private const int MQ31_1_CHN  = 3;



    private const string MQ_032_2_CHN  = "我发现我们有很多地下水。这是一个伟大的发现对吗？";
    private const int MQ32_2_CHN  = 2;
    private const string MQ_032_1_CHN  = "如果我们的城市建设的好，我们将不再需要其他的水源。";
    private const int MQ32_1_CHN  = 2;


    private const string MQ_033_2_CHN  = "我想住在菲利普家附近，但是好像没有更多的住房了。";
    private const int MQ33_2_CHN  = 3;
    private const string MQ_033_1_CHN  = "我会告诉市长关于这个的。";
    private const int MQ33_1_CHN  = 3;



    private const string MQ_034_3_CHN  = "你听说了没有，我们城市附近有鲸鱼出没？";
    private const int MQ34_3_CHN  = 2;
    private const string MQ_034_2_CHN  = "真的吗？对于我们城市来说，这将是一个伟大的旅游景点。";
    private const int MQ34_2_CHN  = 2;
    private const string MQ_034_1_CHN  = "鲸鱼城！那听起来很酷。顺便问一下，为什么我一只都没有见过？";
    private const int MQ34_1_CHN = 3;


    private const string MQ_035_2_CHN  = "鱼很容易腐坏，特别是在炎热的季节。";
    private const int MQ35_2_CHN  = 3;
    private const string MQ_035_1_CHN  = "我们的祖先用很多盐来为鱼保质。";
    private const int MQ35_1_CHN  = 3;


    private const string MQ_036_2_CHN  = "你有没有看过电影“死亡”？看了预告片感觉很有趣。";
    private const int MQ36_2_CHN  = 3;
    private const string MQ_036_1_CHN  = "你认为有可能建造一个广告牌或者宣传电影吗？它好像很赚钱。";
    private const int MQ36_1_CHN  = 3;



    /// <summary>
    /// Chinese quest 37, like the Japanese one, stops at _2; no MQ_037_3_CHN is declared.
    /// </summary>
    private const string MQ_037_2_CHN  = "我们的城市已经成为非常受欢迎的鲸鱼城，但我们没有足够的住房提供给我们的游客。我可以出租一些客房来赚取额外的收入。";
    private const int MQ37_2_CHN  = 2;
    private const string MQ_037_1_CHN  = "我们应该建造一个旅馆，虽然我失去了额外的收入…";
    private const int MQ37_1_CHN  = 2;


    private const string MQ_038_4_CHN  = "我出去走了一会又晒黑了。露西，你能帮我涂油吗？";
    private const int MQ38_4_CHN  = 3;
    private const string MQ_038_3_CHN  = "凯瑟琳，你的皮肤是…";
    private const int MQ38_3_CHN  = 6;
    private const string MQ_038_2_CHN  = "什么？你喜欢我的俏黑皮肤吗？";
    private const int MQ38_2_CHN  = 3;
    private const string MQ_038_1_CHN  = "不，你被太阳灼伤了！今天你应该呆在家里休息。下一次试试使用遮阳伞。";
    private const int MQ38_1_CHN  = 6;


    private const string MQ_039_4_CHN  = "我们的城是温暖的，并且拥有足够的香蕉树。我们工厂里有一些吗？我不是这个意思，因为我喜欢每天都吃香蕉。";
    private const int MQ39_4_CHN  = 2;
    private const string MQ_039_3_CHN  = "如果我们有香蕉树，猴子会来我们的城市吗？";
    private const int MQ39_3_CHN  = 6;
    private const string MQ_039_2_CHN  = "是的，亲爱的。将会有很多猴子。";
    private const int MQ39_2_CHN  = 1;
    private const string MQ_039_1_CHN  = "猴子太可爱了！我们可以有香蕉树吗？？？";
    private const int MQ39_1_CHN  = 6;


    private const string MQ_040_3_CHN  = "呃…呃…呃…";
    private const int MQ40_3_CHN  = 0;
    private const string MQ_040_2_CHN  = "露西！你正在制造什么噪音？";
    private const int MQ40_2_CHN  = 8;
    private const string MQ_040_1_CHN  = "我说的是海豚的语言。海豚和其他海豚在水里是这样聊天的。但他们不想跟我一起玩。我想让市长建造海豚公园，这样我就可以跟他们一起玩了。";
    private const int MQ40_1_CHN  = 0;


    private const string MQ_041_4_CHN  = "这里有这么多章鱼。我不能捉到其他鱼了。";
    private const int MQ41_4_CHN  = 1;
    private const string MQ_041_3_CHN  = "我讨厌那些光秃秃的生物。";
    private const int MQ41_3_CHN  = 1;
    private const string MQ_041_2_CHN  = "我将会消灭他们。我要将他们一网打尽。";
    private const int MQ41_2_CHN  = 8;
    private const string MQ_041_1_CHN  = "让章鱼工厂制作章鱼烧。";
    private const int MQ41_1_CHN  = 8;



    private const string MQ_042_2_CHN  = "露西想和生活在海洋中的朋友一起玩。";
    private const int MQ42_2_CHN  = 0;
    private const string MQ_042_1_CHN  = "但是我不会游泳，怎么办？";
    private const int MQ42_1_CHN  = 0;


    private const string MQ_043_1_CHN  = "我们有很多鱼排，但没有酱吗？厨师！能给我一份酱吗？";
    private const int MQ43_1_CHN  = 1;


    private const string MQ_044_3_CHN  = "我们的城市越来越大，多亏了你。当然我也帮了不少忙。";
    private const int MQ44_3_CHN  = 2;
    private const string MQ_044_2_CHN  = "我敢肯定，我们的城市将是所有港口城市中发展最快的。";
    private const int MQ44_2_CHN  = 2;
    private const string MQ_044_1_CHN  = "现在，城市是比较大了，但是它需要一个更大的港口。";
    private const int MQ44_1_CHN  = 2;


    private const string MQ_045_2_CHN  = "我身上沾满了沙子，因为我躺在沙滩上。";
    private const int MQ45_2_CHN  = 3;
    private const string MQ_045_1_CHN  = "如果我们的城中有一些沙滩椅的话…";
    private const int MQ45_1_CHN  = 3;


    private const string MQ_046_2_CHN  = "我看到越来越多的人想入住我们的城市。当然包括美丽的女士。";
    private const int MQ46_2_CHN  = 2;
    private const string MQ_046_1_CHN  = "这个时候我们照顾关怀着他们，我们需要更多的房子让他们搬进去。";
    private const int MQ46_1_CHN  = 2;


    private const string MQ_047_2_CHN  = "小井现在已经不足以满足城里的需求。我们需要一口更大的井。";
    private const int MQ47_2_CHN  = 2;
    private const string MQ_047_1_CHN  = "我同意，所有的渔民在海上都需要淡水饮用。";
    private const int MQ47_1_CHN  = 1;



    private const string MQ_048_4_CHN  = "石油价格迅速上涨，渔民们将要承受不起。";
    private const int MQ48_4_CHN  = 1;
    private const string MQ_048_3_CHN  = "市长！我刚刚发现，我们的土地有油藏。";
    private const int MQ48_3_CHN  = 2;
    private const string MQ_048_2_CHN  = "真的？";
    private const int MQ48_2_CHN  = 1;
    private const string MQ_048_1_CHN  = "是的，根据我的研究，足够我们城里所有的人使用。";
    private const int MQ48_1_CHN  = 2;


    private const string MQ_049_4_CHN  = "我今天在学校里加入了网球俱乐部。我的老师告诉我，我很不错！从现在开始请称呼我“露西女王”。";
    private const int MQ49_4_CHN  = 0;
    private const string MQ_049_3_CHN  = "我爱网球，你能不能建一个网球场吗？";
    private const int MQ49_3_CHN  = 0;
    private const string MQ_049_2_CHN  = "我觉得露西真是个天才。";
    private const int MQ49_2_CHN  = 2;
    private const string MQ_049_1_CHN  = "我们有足够的土地建造一个网球场，所以我们马上开始吗？";
    private const int MQ49_1_CHN  = 2;


    private const string MQ_050_2_CHN  = "菲利普一直是我们的一笔巨大的财富，但他一直工作在不同的地方，因为没有属于他的专属研究实验室。";
    private const int MQ50_2_CHN  = 3;
    private const string MQ_050_1_CHN  = "我们需要一个研究实验室，用以吸引更多的科学家和工程师。";
    private const int MQ50_1_CHN  = 3;


    private const string MQ_051_3_CHN  = "露西喜欢走动，但腿疼的时候没有坐的地方。妈妈告诉我，女士们不能坐在地板上。";
    private const int MQ51_3_CHN  = 0;
    private const string MQ_051_2_CHN  = "我同意露西的观点，游客没有地方坐，所以他们常坐在我的沙滩椅上。当他们在时，我不能晒日光浴了…";
    private const int MQ51_2_CHN  = 3;
    /// <summary>
    /// Coded 2, like the English and Japanese endings of quest 51.
    /// </summary>
    private const string MQ_051_1_CHN  = "我在大学的时候设计过一条长凳，我想我可以为我们的城市捐出来。你一定会喜欢这个设计。";
    private const int MQ51_1_CHN  = 2;



    private const string MQ_052_5_CHN  = "炎热的天气使大量的鱼腐坏了。我需要把他们全处理了吗？";
    private const int MQ52_5_CHN  = 1;
    private const string MQ_052_4_CHN  = "船长，你闻起来好臭…";
    private const int MQ52_4_CHN  = 0;
    private const string MQ_052_3_CHN  = "腐烂的鱼是一种很棒的肥料。";
    private const int MQ52_3_CHN  = 2;
    private const string MQ_052_2_CHN  = "肥料工厂会处理所有腐坏的鱼，我们把这些肥料卖出个不错的价格。";
    private const int MQ52_2_CHN  = 2;
    private const string MQ_052_1_CHN  = "船长闻起来不再臭了，所以这就是一石三鸟。";
    private const int MQ52_1_CHN  = 2;






    private const string MQ_053_2_CHN  = "许多公司都在寻找一个机会来宣传我们城镇和居民。";
    private const int MQ53_2_CHN  = 2;
    private const string MQ_053_1_CHN  = "广告牌和宣传广告的人销售的空间不会伤到孩子，这家公司你认为最多支付多少钱呢？";
    private const int MQ53_1_CHN  = 2;


    private const string MQ_054_3_CHN  = "我在一个5岁的孩童那里听到一个消息，我们的城市是生活最好的一个地方。";
    private const int MQ54_3_CHN  = 1;
    private const string MQ_054_2_CHN  = "很多人即将移居，我们要建造更多的房子。";
    private const int MQ54_2_CHN  = 1;
    private const string MQ_054_1_CHN  = "露西将有更多的朋友一起玩？耶！";
    private const int MQ54_1_CHN  = 0;



    private const string MQ_055_4_CHN  = "全国各地的超市想要出售我们的鱼，但它不轻易卖给所有的人，特别是很远的地方。";
    private const int MQ55_4_CHN  = 3;
    private const string MQ_055_3_CHN  = "有一个简单的解决方案，我们可以建立一个速冻食品工厂，这样我们可以冷冻鱼，并且发送给所有的超市。";
    private const int MQ55_3_CHN  = 2;
    private const string MQ_055_2_CHN  = "噢，那是一个很棒的主意。";
    private const int MQ55_2_CHN  = 3;
    private const string MQ_055_1_CHN  = "顺便说一句，我们已经很久没有见面了，你想去喝杯咖啡吗？";
    private const int MQ55_1_CHN  = 3;



    private const string MQ_056_3_CHN  = "我们的城镇一直依靠国外的技术提炼石油。";
    private const int MQ56_3_CHN  = 2;
    private const string MQ_056_2_CHN  = "这些工程师与我联系，说他们愿意入驻我们的城市，前提是我们建立一个炼油厂。";
    private const int MQ56_2_CHN  = 2;
    private const string MQ_056_1_CHN  = "这样会节约很多的钱，这样，我们开始建造一个？";
    private const int MQ56_1_CHN  = 2;




    private const string MQ_057_3_CHN  = "我们的水手真是才华横溢，我们已经发现越来越多种类的鱼了。";
    private const int MQ57_3_CHN  = 1;
    private const string MQ_057_2_CHN  = "我们现在有一些空的储存空间，但它似乎很快将被填满。";
    private const int MQ57_2_CHN  = 1;
     private const string MQ_057_1_CHN  = "让我们来检查一下需要多长时间可以填满我们的仓库。";
    private const int MQ57_1_CHN  = 1;



    private const string MQ_058_2_CHN  = "我们在城里没有一个银行，人们都在抱怨，并且我也有同样的感受。";
    private const int MQ58_2_CHN  = 2;
    private const string MQ_058_1_CHN  = "我也厌倦了其他城镇的银行，让我们建立一个银行吧。";
    private const int MQ58_1_CHN  = 1;


    private const string MQ_059_2_CHN  = "从捉到的鱼中，我们提炼出大量的鱼油。你认为我们可以使用它吗？";
    private const int MQ59_2_CHN  = 1;
    private const string MQ_059_1_CHN  = "我们当然可以，人们制作出大量不同的鱼油产品。";
    private const int MQ59_1_CHN  = 2;



    private const string MQ_060_2_CHN  = "救命！救命！";
    private const int MQ60_2_CHN  = 0;
    private const string MQ_060_1_CHN  = "露西我来了！这个城市为什么没有救生站。";
    private const int MQ60_1_CHN  = 3;



    private const string MQ_061_2_CHN  = "市长，很多人在城里都得了流感。我们需要一个制药厂制药。";
    private const int MQ61_2_CHN  = 2;
    private const string MQ_061_1_CHN  = "药会治好疾病，使我们的人们更健康。";
    private const int MQ61_1_CHN  = 2;


    private const string MQ_062_4_CHN  = "市长。你做的还是很不错的。我们的城市现在变得越来越好。";
    private const int MQ62_4_CHN  = 1;
    private const string MQ_062_3_CHN  = "我建议我们用更多的时间，使我们的港口更大。";
    private const int MQ62_3_CHN  = 1;
    private const string MQ_062_2_CHN  = "它将成为一个真正的里程碑，同样也提高了我们城镇的经济发展。";
    private const int MQ62_2_CHN  = 1;
    private const string MQ_062_1_CHN  = "是的，市长。我同意船长的观点。";
    private const int MQ62_1_CHN  = 3;

    /// <summary>
    /// Quest 1000 sits outside the 1 to 62 run. Its number already has four digits, so string
    /// MQ_1000_3 pairs with int MQ1000_3 and no padding is involved. All three lines carry 1 (DUFF)
    /// and cover shaking the phone to collect drops and spending cash to finish work at once. Only
    /// Korean and English are declared; no _JPN or _CHN constants exist for this quest.
    /// </summary>
    private const string MQ_1000_3 = "이보시게 시장, 이제 기본적인 건 잘 알겠나?";
    private const int MQ1000_3 = 1;
    private const string MQ_1000_2 = "아참! 게임 중 폰을 흔들면 떨어진 경험치와 물고기, 코인을 편하게 획득할 수 있다네";
    private const int MQ1000_2 = 1;
    private const string MQ_1000_1 = "캐시를 사용하면 작업 중인 배나 공장의 생산 등을 즉시 끝낼 수 있다네 나처럼 성격이 급하면 끝내 버리게나";
    private const int MQ1000_1 = 1;

    /// <summary>
    /// English quest 1000 keeps the Korean codes, 1 on all three lines.
    /// </summary>
    private const string MQ_1000_3_ENG  = "Hey mayor, do you get the hang of the basics now?";
    private const int MQ1000_3_ENG  = 1;
    private const string MQ_1000_2_ENG  = "Oh, right! If you shake your phone during the game, you can easily collect dropped experience, fish and coins";
    private const int MQ1000_2_ENG  = 1;
    private const string MQ_1000_1_ENG  = "With cash, you can instantly finish the work of boats or factory production. If you're as impatient as me, just finish it right away";
    private const int MQ1000_1_ENG = 1;

    /// <summary>
    /// Public, so Unity serializes it. A value saved on the component in the scene or prefab
    /// replaces the C# default of 0 when the object loads.
    /// </summary>
    public int talk_pos;

    /// <summary>
    /// Explicitly set to false, the same as the C# default. Being private and not marked
    /// [SerializeField], it is not saved by Unity, so it starts false on every load.
    /// </summary>
    bool IsHiddenC = false;

    /// <summary>
    /// Portrait objects for four characters, named DUFF, LUCI, PETER and TRACY; the last name does
    /// not appear among the speaker constants, where the fourth base code is KIM. They are set in
    /// the inspector and are null if left unassigned.
    /// </summary>
    public GameObject CHA_DUFF;
    public GameObject CHA_LUCI;
    public GameObject CHA_PETER;
    public GameObject CHA_TRACY;

    /// <summary>
    /// Reverse counterparts of the four portraits, one each. By name, three of them line up with
    /// DUFF_REVERSE 5, LUCI_REVERSE 6 and PETER_REVERSE 7, and the TRACY one holds the place where
    /// the constants have KIM_REVERSE 8.
    /// </summary>
    public GameObject CHA_REVERSE_DUFF;
    public GameObject CHA_REVERSE_LUCI;
    public GameObject CHA_REVERSE_PETER;
    public GameObject CHA_REVERSE_TRACY;

    /// <summary>
    /// Name labels for the four base portraits, declared in the same order as the CHA_ fields
    /// above.
    /// </summary>
    public SpriteText NAME_DUFF;
    public SpriteText NAME_LUCI;
    public SpriteText NAME_PETER;
    public SpriteText NAME_TRACY;

    /// <summary>
    /// Reverse name labels in the same order, plus NAME_HIDDEN, which has no base or reverse
    /// partner among the labels.
    /// </summary>
    public SpriteText NAME_REVERSE_DUFF;
    public SpriteText NAME_REVERSE_LUCI;
    public SpriteText NAME_REVERSE_PETER;
    public SpriteText NAME_REVERSE_TRACY;
    public SpriteText NAME_HIDDEN;


    /// <summary>
    /// Talk bar objects and their text labels, each as a normal one and a _REVERSE one, matching by
    /// name the split between base and reverse speaker codes.
    /// </summary>
    public GameObject TALK_BAR ;
    public GameObject TALK_BAR_REVERSE;
    public SpriteText TALK_TEXT ;
    public SpriteText TALK_TEXT_REVERSE;
    /// <summary>
    /// Touch prompt objects, again one normal and one reverse.
    /// </summary>
    public GameObject TOUCH;
    public GameObject TOUCH_REVERSE;
    /// <summary>
    /// A single tutorial-end object with no reverse twin. Like the other public GameObject fields,
    /// it is null unless assigned in the inspector.
    /// </summary>
    public GameObject TUTORIAL_END;

	/// <summary>
	/// A private bool with no initialiser, so it starts false. It is not serialized by Unity, so it
	/// cannot be preset from the scene.
	/// </summary>
	private bool gamestart;
}
