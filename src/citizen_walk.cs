/*
 * Moves one citizen sprite across the island along one of four axis headings and lets the player
 * tap it for a speech line. Each frame Update first handles taps: a short, nearly still press that
 * hits this object's collider, and no GUI-layer object, plays the sound and fills txt with a
 * phrase chosen by object name and the Country read in Start, and hide clears it eight seconds
 * later. Movement then runs unless isStop is set: ReRoute picks a random heading when change_flag
 * allows, and OnTriggerEnter sets home so the next Update reverses through Return_house. Reflag,
 * fired by Invoke, reopens random turns after a delay.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives one citizen object; the Inspector must supply citizen and ballon, the object needs an
/// AudioSource, and txt must be assigned before the first tap because view uses it without a null
/// check.
/// </summary>
public class citizen_walk : MonoBehaviour {

  /// <summary>
  /// Distance per second; each frame it is scaled by Time.deltaTime into walk_calc, so at 30 and 60
  /// fps a citizen steps 0.5 units per frame.
  /// </summary>
  public float Walk_Speed;

  /// <summary>
  /// Heading code: only 2, 4, 7 and 10 move the citizen (see the branches at the end of Update);
  /// any other value leaves it standing until ReRoute assigns one of those four.
  /// </summary>
  public int walk_pos;

  /// <summary>
  /// Compared against an integer roll of 1 to 99 each frame; with the default 700 every roll
  /// passes, so change_flag alone decides when ReRoute runs, and 0 or less blocks random turns
  /// entirely.
  /// </summary>
  public float pos_change_frequency = 700f;

  /// <summary>
  /// Per-frame step length, recomputed from Walk_Speed at the top of every Update.
  /// </summary>
  private float walk_calc;

  /// <summary>
  /// Holds the last ReRoute roll, 1 to 99, which ReRoute splits into four bands.
  /// </summary>
  private float random_select; //방향 결정

  /// <summary>
  /// Set true only by Reflag; Update, ReRoute and Return_house clear it, so after a turn no new
  /// random turn happens until a scheduled Reflag fires. If it starts false, random turns begin
  /// only after the first bounce schedules Reflag.
  /// </summary>
  public bool change_flag;// 각도 전환

  /// <summary>
  /// Raised by OnTriggerEnter and cleared at the start of Return_house, so a trigger contact is
  /// handled on the very next Update; while it is true, random rerouting is skipped.
  /// </summary>
  private bool home;// 섬벗어나면 원위치

  /// <summary>
  /// When true, Update still handles taps but returns before any rerouting or movement.
  /// </summary>
  public bool isStop;
  /// <summary>
  /// Sprite whose clip index and width sign are set together for the heading: clip 0 for codes 4
  /// and 7, clip 1 for 2 and 10, negative width for 2 and 7, positive for 4 and 10.
  /// </summary>
  public PackedSprite citizen;
  /// <summary>
  /// Speech bubble object, shown by view and hidden by hide together with txt.
  /// </summary>
  public GameObject ballon;  
  /// <summary>
  /// Text shown in the bubble; Update overwrites its Text on each new talk, and initTxt can replace
  /// it with a parented copy.
  /// </summary>
  public SpriteText txt;
  public SpriteText txtPre;
  /// <summary>
  /// True from the tap that picked a phrase until hide runs; while true, further taps replay the
  /// sound and show the bubble but keep the current phrase.
  /// </summary>
  private bool isTalk;
  /// <summary>
  /// Nearest hit of the main-camera ray, compared with this object's collider to decide whether the
  /// tap was on this citizen.
  /// </summary>
  private RaycastHit hitInfo;
  /// <summary>
  /// Reused for both the GUI-camera ray and the main-camera ray within the same tap check.
  /// </summary>
  private Ray ray;
  /// <summary>
  /// Screen position, in pixels, where the current press began; used to reject drags.
  /// </summary>
  private Vector3 hitPosi;
  /// <summary>
  /// Time.time of the last press; a release counts as a tap only within 0.5 s of it.
  /// </summary>
  private float startTime;

  /// <summary>
  /// Fetched from this object in Start and played on every accepted tap.
  /// </summary>
  private AudioSource touchSound;
  
   /// <summary>
   /// Cached in Awake; every position change in Update and Return_house goes through it.
   /// </summary>
   private Transform m_Transform;

	/// <summary>
	/// Runs before Start, so m_Transform is ready by the first Update.
	/// </summary>
	void Awake(){
	
		m_Transform = this.gameObject.transform;

	}

	/// <summary>
	/// Coroutine that builds a bubble text: it waits one frame, instantiates a copy of spriteTxt at
	/// txtPos with a fixed rotation, parents it to this citizen so it follows the walk, and
	/// deactivates it until view turns it on. It must be run through StartCoroutine; calling it
	/// directly executes nothing.
	/// </summary>
	IEnumerator initTxt(SpriteText spriteTxt, Vector3 txtPos)
	{
			// Yielding an ordinary object makes Unity resume the coroutine on the next frame.
			yield return spriteTxt;
		
	    	// The copy replaces whatever txt held, so later taps write their phrases into this
	    	// instance.
	    	txt = Instantiate(spriteTxt,txtPos,Quaternion.Euler(31.0006f,222.6077f,359.7051f)) as SpriteText;			
			txt.transform.parent = gameObject.transform;
			txt.gameObject.active = false;			

	}

	/// <summary>
	/// Language code read once in Start; "ENG" and "CHN" select English and Chinese text, and any
	/// other value, null included, falls through to Korean.
	/// </summary>
	string MyCountry;

	/// <summary>
	/// Reads the language, hides the bubble, and sets sprite clip and width to match the walk_pos
	/// chosen in the Inspector.
	/// </summary>
	void Start () {

		// Requires a scene object named UID carrying a UID_Info component; GameObject.Find returns
		// null otherwise and this line throws.
		MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;

	  if(transform.name == "PETER(Clone)"){

			Vector3 posit1 = gameObject.transform.position;

			posit1.x = 1197.344f;
			posit1.y = 123.3069f;
			posit1.z = 1275.563f;
	
		}

		else if(transform.name == "CATHERINE(Clone)"){

			Vector3 posit2 = gameObject.transform.position;

			posit2.x = 1233.659f;
			posit2.y = 123.1658f;
			posit2.z = 1225.809f;
	
		}

		else if(transform.name == "DUFF(Clone)"){
			
			Vector3 posit3 = gameObject.transform.position;
			
			posit3.x = 1182.721f;
			posit3.y = 123.8991f;
			posit3.z = 1318.928f;
	
		}

		else if(transform.name == "LUCI(Clone)"){

			Vector3 posit4 = gameObject.transform.position;

			posit4.x = 1287.894f;
			posit4.y = 123.1059f;
			posit4.z = 1312.156f;
	
		}

		// Only a first value; Update recomputes it every frame before any move uses it.
		walk_calc = Walk_Speed * Time.deltaTime;

		// Runs before any tap so the bubble and text start hidden and isTalk starts false; hide
		// tolerates a null txt but not a null ballon.
		hide();
    // Matches the sprite to the starting heading; DUFF, LUCI, PETER and CATHERINE clones use width
    // 60 and all others 50, with sign and clip following the rule on the citizen field. A walk_pos
    // outside the four cases leaves the sprite unchanged.
    switch(walk_pos){
        case 2:
          citizen.PlayAnim(1);
      			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
      			{
              citizen.width = -60f;
      			}
      			else
      			{
              citizen.width = -50f;
      			}
      			citizen.height = 85f;
            walk_pos = 2;
            break;
        
        case 4:
          citizen.PlayAnim(0);
      			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
      			{
     				   citizen.width = 60f;
      			}
      			else
      			{
      				 citizen.width = 50f;
      			}
     			 citizen.height = 85f;

          // 대각선
        	 walk_pos = 4;
           break;
        
        case 7:
          
          citizen.PlayAnim(0);
       		if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
      		{
      				 citizen.width = -60f;
      		}
      		else
      		{
            citizen.width = -50f;
      		}
          citizen.height = 85f;
          walk_pos = 7;
          break;

        case 10:
          citizen.PlayAnim(1);
          if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
      		{
      				citizen.width = 60f;
      		}
      		else
      		{
       				citizen.width = 50f;
      		}
          citizen.height = 85f;

          // 대각선
          walk_pos = 10;
          break; 
    }

	// Update plays this on each accepted tap and assumes a component was found here.
	touchSound = gameObject.GetComponent<AudioSource>();
}

	/// <summary>
	/// Target of Invoke from Update (after 60 s) and Return_house (after 4 s). Pending calls stack,
	/// so a bounce can reopen turns before an earlier 60 s wait ends, and that older call still
	/// fires later.
	/// </summary>
	void Reflag()
	{
		change_flag = true;
	}


/// <summary>
/// Order matters: tap handling runs first so a stopped citizen can still talk, then isStop may end
/// the frame, then a random turn may change walk_pos, and only then does the citizen move by one
/// step.
/// </summary>
void Update () {

  // Recomputed each frame so travel per second stays at Walk_Speed whatever the frame rate.
  walk_calc = Walk_Speed * Time.deltaTime;

    // Records when and where the press started; the release check below needs both.
    if(Input.GetMouseButtonDown(0))
    {
		startTime = Time.time;
		hitPosi = Input.mousePosition;
    }

		// Accepts only quick presses: a release 0.4 s after the press passes, one after 0.6 s does
		// not. Every citizen runs this same check, and each reacts only if the hit below is its
		// own collider.
		if(Input.GetMouseButtonUp(0) && Time.time - startTime < 0.5f)
		{
			

			// Stays true when no camera is named GuiCamera, so taps then go straight to the world
			// raycast.
			bool guiClick = true;
			// Only the first camera named GuiCamera is tested; the break after the inner loop ends
			// the search there.
			foreach(Camera cam in Camera.allCameras)
				if(cam.gameObject.name == "GuiCamera")
				{
					ray = cam.ScreenPointToRay (Input.mousePosition);
					// RaycastAll returns every hit along the ray, so a GUI-layer object anywhere
					// on it blocks the tap, not only the nearest one.
					RaycastHit[] hitData = Physics.RaycastAll(ray);
					guiClick = true;
					foreach(RaycastHit hit in hitData)
					{
						if(hit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
						{
							guiClick = false;
							break;	
						}
					}
					break;
				}
			
			// Physics.Raycast reports only the nearest collider, so a citizen behind a building or
			// another citizen does not react.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(guiClick && Physics.Raycast(ray, out hitInfo))
			{
				// Pixel distance between press and release; a press at (100, 200) released at
				// (110, 212) moves about 15.6 and still counts, a move of 20 or more does not.
				float dist = Vector3.Distance(hitPosi,Input.mousePosition);
				
				if(hitInfo.collider == gameObject.collider && dist < 20)
				{
					// Sound and bubble are shown on every accepted tap, before the isTalk check.
					touchSound.Play();
					view();
					
					// A new phrase is chosen only when no talk is in progress; hide clears isTalk
					// to allow the next one.
					if(!isTalk)
					{
						isTalk = true;
						
						// The phrase set is chosen by instance name, which carries the (Clone)
						// suffix of an instantiated prefab; a name matching no branch gets the
						// final general set.
						if(gameObject.name == "Citizen_01(Clone)" || gameObject.name == "Citizen_02(Clone)" || gameObject.name == "Citizen_03(Clone)")
						{
							// Integer Random.Range excludes its upper bound, so this yields 1 to
							// 35, one per case; adding a phrase means raising the bound as well.
							switch(Random.Range(1, 36))
							{

								case 1:
									{
										// Every case follows this pattern: "ENG", then "CHN", else
										// Korean.
										if(MyCountry == "ENG") txt.Text = "What a beautiful day!";
										else if(MyCountry == "CHN") txt.Text = "天气真好！";
										else txt.Text = "오늘 날씨 좋네";
										break;
									}
								case 2:
									{
										if(MyCountry == "ENG") txt.Text = "What are you doing today?";
										else if(MyCountry == "CHN") txt.Text = "今天有空吗？";
										else txt.Text = "오늘 시간있어?";
										break;
									}
								case 3:
									{
										if(MyCountry == "ENG") txt.Text = "Why bother…";
										else if(MyCountry == "CHN") txt.Text = "啊..真烦死了…";
										else txt.Text = "아 귀찮아";
										break;
									}
								case 4:
									{
										if(MyCountry == "ENG") txt.Text = "Why?";
										else if(MyCountry == "CHN") txt.Text = "为什么？";
										else txt.Text = "왜?";
										break;
									}
								case 5:
									{
										if(MyCountry == "ENG") txt.Text = "I'm hungry";
										else if(MyCountry == "CHN") txt.Text = "真饿！";
										else txt.Text = "배고프다";
										break;
									}
								case 6:
									{
										if(MyCountry == "ENG") txt.Text = "What are you looking at?";
										else if(MyCountry == "CHN") txt.Text = "看什么？";
										else txt.Text = "뭘 봐";
										break;
									}
								case 7:
									{
										if(MyCountry == "ENG") txt.Text = "Hi";
										else if(MyCountry == "CHN") txt.Text = "你好";
										else txt.Text = "안녕?";
										break;
									}
								case 8:
									{
										if(MyCountry == "ENG") txt.Text = "Should go fishing";
										else if(MyCountry == "CHN") txt.Text = "我要去钓鱼";
										else txt.Text = "낚시하러 가야지";
										break;
									}
								case 9:
									{
										if(MyCountry == "ENG") txt.Text = "It's warm here";
										else if(MyCountry == "CHN") txt.Text = "真温暖";
										else txt.Text = "따뜻하구만";
										break;
									}
								case 10:
									{
										if(MyCountry == "ENG") txt.Text = "Where's my house?";
										else if(MyCountry == "CHN") txt.Text = "我的家在哪里？";
										else txt.Text = "집이 어디지?";
										break;
									}
								case 11:
									{
										if(MyCountry == "ENG") txt.Text = "Who's the mayor here?";
										else if(MyCountry == "CHN") txt.Text = "这里市长是谁";
										else txt.Text = "여기 시장이 누구야";
										break;
									}
				
								case 12:
									{
										if(MyCountry == "ENG") txt.Text = "Love the sea breeze!";
										else if(MyCountry == "CHN") txt.Text = "海风真爽快！";
										else txt.Text = "당신 이름이 뭐요?";
										break;
									}
								case 13:
									{
										if(MyCountry == "ENG") txt.Text = "Why bother…";
										else if(MyCountry == "CHN") txt.Text = "烦死了";
										else txt.Text = "귀찮아";
										break;
									}
								case 14:
									{
										if(MyCountry == "ENG") txt.Text = "Hmm?";
										else if(MyCountry == "CHN") txt.Text = "嗯？";
										else txt.Text = "응??";
										break;
									}
								case 15:
									{
										if(MyCountry == "ENG") txt.Text = "Nice to meet you";
										else if(MyCountry == "CHN") txt.Text = "认识你很高兴";
										else txt.Text = "반가워";
										break;
									}
								case 16:
									{
										if(MyCountry == "ENG") txt.Text = "I need new friends";
										else if(MyCountry == "CHN") txt.Text = "我要新朋友";
										else txt.Text = "친구 좀 늘려줘";
										break;
									}
								case 17:
									{
										if(MyCountry == "ENG") txt.Text = "How are you?";
										else if(MyCountry == "CHN") txt.Text = "吃饭了没？";
										else txt.Text = "밥은 먹었어?";
										break;
									}
								case 18:
									{
										if(MyCountry == "ENG") txt.Text = "Is it going to rain?";
										else if(MyCountry == "CHN") txt.Text = "是不是下雨来？";
										else txt.Text = "비는 안오나?";
										break;
									}
								case 19:
									{
										if(MyCountry == "ENG") txt.Text = "I gotta get out of here";
										else if(MyCountry == "CHN") txt.Text = "我要离开这里";
										else txt.Text = "이 섬을 탈출 하겠어";
										break;
									}
								case 20:
									{
										if(MyCountry == "ENG") txt.Text = "I'm busy";
										else if(MyCountry == "CHN") txt.Text = "我真忙";
										else txt.Text = "나 바빠";
										break;
									}
								case 21:
									{
										if(MyCountry == "ENG") txt.Text = "Any plan for level up?";
										else if(MyCountry == "CHN") txt.Text = "什么时候升级？";
										else txt.Text = "레벨업 언제 할 꺼야?";
										break;
									}
								case 22:
									{
										if(MyCountry == "ENG") txt.Text = "Have you seen any pretty ladies?";
										else if(MyCountry == "CHN") txt.Text = "美女在哪里？";
										else txt.Text = "이쁜여자 어디 없나?";
										break;
									}
								case 23:
									{
										if(MyCountry == "ENG") txt.Text = "Why is our town always so bright?";
										else if(MyCountry == "CHN") txt.Text = "这里没有晚上";
										else txt.Text = "우리 동네는 밤이 없어";
										break;
									}
								case 24:
									{
										if(MyCountry == "ENG") txt.Text = "I'm tired…";
										else if(MyCountry == "CHN") txt.Text = "我累了..";
										else txt.Text = "피곤해..";
										break;
									}
								case 25:
									{
										if(MyCountry == "ENG") txt.Text = "Leave me alone";
										else if(MyCountry == "CHN") txt.Text = "不要碰我！";
										else txt.Text = "치지마!";
										break;
									}
								case 26:
									{
										if(MyCountry == "ENG") txt.Text = "Need a job…";
										else if(MyCountry == "CHN") txt.Text = "我要找工作…";
										else txt.Text = "일자리 소개 좀..";
										break;
									}
								case 27:
									{
										if(MyCountry == "ENG") txt.Text = "Gotta plant some trees!";
										else if(MyCountry == "CHN") txt.Text = "要种一些树！";
										else txt.Text = "나무 좀 심어!";
										break;
									}
								case 28:
									{
										if(MyCountry == "ENG") txt.Text = "Play with me~";
										else if(MyCountry == "CHN") txt.Text = "一起玩吧~";
										else txt.Text = "놀아줘~";
										break;
									}
								case 29:
									{
										if(MyCountry == "ENG") txt.Text = "My head feels big and heavy";
										else if(MyCountry == "CHN") txt.Text = "我的头太重 T T";
										else txt.Text = "머리가 커서 무거워ㅠ";
										break;
									}
								case 30:
									{
										if(MyCountry == "ENG") txt.Text = "I need new clothes";
										else if(MyCountry == "CHN") txt.Text = "我要换衣服";
										else txt.Text = "옷 좀 바꿔줘";
										break;
									}
								case 31:
									{
										if(MyCountry == "ENG") txt.Text = "Love those clouds";
										else if(MyCountry == "CHN") txt.Text = "五彩云霞";
										else txt.Text = "구름이 보송보송~";
										break;
									}
								case 32:
									{
										if(MyCountry == "ENG") txt.Text = "You should expand your land";
										else if(MyCountry == "CHN") txt.Text = "要展开土地";
										else txt.Text = "땅을 넓혀~";
										break;
									}
								case 33:
									{
										if(MyCountry == "ENG") txt.Text = "Love Friday night!";
										else if(MyCountry == "CHN") txt.Text = "爱死星期五";
										else txt.Text = "불금이닷!!";
										break;
									}
								case 34:
									{
										if(MyCountry == "ENG") txt.Text = "Nepu! Nepu!";
										else if(MyCountry == "CHN") txt.Text = "爱死星期五";
										else txt.Text = "네푸네푸!";
										break;
									}
								case 35:
									{
										if(MyCountry == "ENG") txt.Text = "Nepu Nepu!";
										else if(MyCountry == "CHN") txt.Text = "爱死星期五";
										else txt.Text = "네풋!";
										break;
									}
								
							}
						}
						else if(gameObject.name == "Citizen_04(Clone)" || gameObject.name == "Citizen_05(Clone)" || gameObject.name == "Citizen_06(Clone)")
						{
							// Yields 1 to 37, matching the 37 cases below.
							switch(Random.Range(1,38)){
								case 1:
									{														if(MyCountry == "ENG") txt.Text = "What a beautiful day!";
											else if(MyCountry == "CHN") txt.Text = "多好的天气哟!!";
											else txt.Text = "날씨 좋다!!";
										break;
									}
								case 2:
									{														if(MyCountry == "ENG") txt.Text = "I'm hungry";
											else if(MyCountry == "CHN") txt.Text = "我饿了";
											else txt.Text = "배고파ㅠ";
										break;
									}
								case 3:
									{														if(MyCountry == "ENG") txt.Text = "How are you?";
											else if(MyCountry == "CHN") txt.Text = "吃饭了没有？";
											else txt.Text = "밥은 먹었니?";
										break;
									}
								case 4:
									{														if(MyCountry == "ENG") txt.Text = "Nice to meet you";
											else if(MyCountry == "CHN") txt.Text = "见到你真高兴";
											else txt.Text = "하이~";
										break;
									}
								case 5:
									{														if(MyCountry == "ENG") txt.Text = "Can you plant some flowers?";
											else if(MyCountry == "CHN") txt.Text = "你可以种些花呢？";
											else txt.Text = "꽃 좀 심어줘";
										break;
									}
								case 6:
									{														if(MyCountry == "ENG") txt.Text = "You are ugly";
											else if(MyCountry == "CHN") txt.Text = "你真丑陋的~";
											else txt.Text = "너 참 못생겼다~";
										break;
									}
								case 7:
									{														if(MyCountry == "ENG") txt.Text = "What are you looking at?";
											else if(MyCountry == "CHN") txt.Text = "看什么？";
											else txt.Text = "뭘 보니?";
										break;
									}
								case 8:
									{														if(MyCountry == "ENG") txt.Text = "Leave me alone";
											else if(MyCountry == "CHN") txt.Text = "别逗我";
											else txt.Text = "건들지마";
										break;
									}
								case 9:
									{														if(MyCountry == "ENG") txt.Text = "Honestly, I can't swim";
											else if(MyCountry == "CHN") txt.Text = "我不会游泳";
											else txt.Text = "사실 나 수영못해";
										break;
									}
								case 10:
									{														if(MyCountry == "ENG") txt.Text = "I'm tired~ Yawn…";
											else if(MyCountry == "CHN") txt.Text = "困死我了~";
											else txt.Text = "졸리다~ 하음";
										break;
									}
								case 11:
									{														if(MyCountry == "ENG") txt.Text = "Why?";
											else if(MyCountry == "CHN") txt.Text = "为什么呀？";
											else txt.Text = "왜에?";
										break;
									}
								case 12:
									{														if(MyCountry == "ENG") txt.Text = "Did you hear?";
											else if(MyCountry == "CHN") txt.Text = "听说过吗？";
											else txt.Text = "그거 들었어?";
										break;
									}
								case 13:
									{														if(MyCountry == "ENG") txt.Text = "OMG";
											else if(MyCountry == "CHN") txt.Text = "我的天哪";
											else txt.Text = "어머";
										break;
									}
								case 14:
									{														if(MyCountry == "ENG") txt.Text = "Who are you?";
											else if(MyCountry == "CHN") txt.Text = "你是谁？";
											else txt.Text = "누구세요?";
										break;
									}
								case 15:
									{														if(MyCountry == "ENG") txt.Text = "Need to go on a diet";
											else if(MyCountry == "CHN") txt.Text = "要减肥";
											else txt.Text = "다이어트 해야지";
										break;
									}
								case 16:
									{														if(MyCountry == "ENG") txt.Text = "My legs are tired…";
											else if(MyCountry == "CHN") txt.Text = "腿脚累得不行了";
											else txt.Text = "다리아파ㅠㅠ";
										break;
									}
								case 17:
									{														if(MyCountry == "ENG") txt.Text = "Did you get sunscreen on?";
											else if(MyCountry == "CHN") txt.Text = "防晒霜涂了没有？";
											else txt.Text = "선크림 발랐니?";
										break;
									}
								case 18:
									{														if(MyCountry == "ENG") txt.Text = "Really?";
											else if(MyCountry == "CHN") txt.Text = "真的？";
											else txt.Text = "아~ 진짜?";
										break;
									}
								case 19:
									{														if(MyCountry == "ENG") txt.Text = "I'm busy";
											else if(MyCountry == "CHN") txt.Text = "忙死我了";
											else txt.Text = "나 바빠";
										break;
									}
								case 20:
									{														if(MyCountry == "ENG") txt.Text = "Holy cow!";
											else if(MyCountry == "CHN") txt.Text = "天哪！";
											else txt.Text = "깜짝이야!";
										break;
									}
								case 21:
									{														if(MyCountry == "ENG") txt.Text = "How do I look?";
											else if(MyCountry == "CHN") txt.Text = "我看上去怎么样？";
											else txt.Text = "나 오늘 예뻐?";
										break;
									}
								case 22:
									{														if(MyCountry == "ENG") txt.Text = "Did I gain weight?";
											else if(MyCountry == "CHN") txt.Text = "我发胖了吗？";
											else txt.Text = "나 살쪘어?";
										break;
									}
								case 23:
									{														if(MyCountry == "ENG") txt.Text = "Should I go on a diet?";
											else if(MyCountry == "CHN") txt.Text = "要减肥么？";
											else txt.Text = "다이어트 해야하나?";
										break;
									}
								case 24:
									{														if(MyCountry == "ENG") txt.Text = "I wanna go on a roadtrip";
											else if(MyCountry == "CHN") txt.Text = "我想去旅游!!";
											else txt.Text = "여행가고싶다!!";
										break;
									}
								case 25:
									{														if(MyCountry == "ENG") txt.Text = "Missed you~";
											else if(MyCountry == "CHN") txt.Text = "我好想你呀~";
											else txt.Text = "보고싶었어~";
										break;
									}
								case 26:
									{														if(MyCountry == "ENG") txt.Text = "Wanna go shopping?";
											else if(MyCountry == "CHN") txt.Text = "一起去买东西怎么样？";
											else txt.Text = "같이 쇼핑갈래?";
										break;
									}
								case 27:
									{														if(MyCountry == "ENG") txt.Text = "I want sushi!";
											else if(MyCountry == "CHN") txt.Text = "想吃生鱼片!";
											else txt.Text = "회 사줘!";
										break;
									}
								case 28:
									{														if(MyCountry == "ENG") txt.Text = "Wanna go swimming";
											else if(MyCountry == "CHN") txt.Text = "想去游泳";
											else txt.Text = "수영하고 싶다";
										break;
									}
								case 29:
									{														if(MyCountry == "ENG") txt.Text = "OMG";
											else if(MyCountry == "CHN") txt.Text = "一级棒！";
											else txt.Text = "대~박!";
										break;
									}
								case 30:
									{														if(MyCountry == "ENG") txt.Text = "I saw a cute guy today";
											else if(MyCountry == "CHN") txt.Text = "我今天看到帅哥";
											else txt.Text = "오늘 훈남 봤어";
										break;
									}
								case 31:
									{														if(MyCountry == "ENG") txt.Text = "Leave me alone";
											else if(MyCountry == "CHN") txt.Text = "不要管我";
											else txt.Text = "드라마 한다!";
										break;
									}
								case 32:
									{														if(MyCountry == "ENG") txt.Text = "What should I wear?";
											else if(MyCountry == "CHN") txt.Text = "今天穿什么好呢？";
											else txt.Text = "오늘 뭘 입을까?";
										break;
									}
								case 33:
									{														if(MyCountry == "ENG") txt.Text = "I'm not lonely! Haha";
											else if(MyCountry == "CHN") txt.Text = "我不是孤独的!哈哈..";
											else txt.Text = "난 외롭지 않아! 하하..";
										break;
									}
								case 34:
									{														if(MyCountry == "ENG") txt.Text = "I don't feel like working";
											else if(MyCountry == "CHN") txt.Text = "工作真无聊";
											else txt.Text = "일이 지겨워ㅠ";
										break;
									}
								case 35:
									{														if(MyCountry == "ENG") txt.Text = "I want a ship";
											else if(MyCountry == "CHN") txt.Text = "想买一艘船";
											else txt.Text = "배 하나 갖고싶다";
										break;
									}
								case 36:
									{														if(MyCountry == "ENG") txt.Text = "I hate Mondays…";
											else if(MyCountry == "CHN") txt.Text = "我恨星期一..";
											else txt.Text = "월요일이다 ㅠㅠ";
										break;
									}
								case 37:
									{														if(MyCountry == "ENG") txt.Text = "Hate my boss";
											else if(MyCountry == "CHN") txt.Text = "老板真奇怪";
											else txt.Text = "우리 과장 이상해";
										break;
									}
								}
						}
						else if(gameObject.name == "DUFF(Clone)")
						{
							// Only DUFF(Clone) reaches this set; the roll runs 1 to 9.
							switch(Random.Range(1, 10))
							{
								case 1:
									{														if(MyCountry == "ENG") txt.Text = "Hmmmm…";
											else if(MyCountry == "CHN") txt.Text = "嗯……";
											else txt.Text = "크흠..";
										break;
									}
								case 2:
									{														if(MyCountry == "ENG") txt.Text = "What's the matter?";
											else if(MyCountry == "CHN") txt.Text = "怎么了?";
											else txt.Text = "무슨 일인가?";
										break;
									}
								case 3:
									{														if(MyCountry == "ENG") txt.Text = "That's annoying";
											else if(MyCountry == "CHN") txt.Text = "烦死了";
											else txt.Text = "귀찮구만";
										break;
									}
								case 4:
									{														if(MyCountry == "ENG") txt.Text = "Go do some work!";
											else if(MyCountry == "CHN") txt.Text = "回去做工作!";
											else txt.Text = "일을 하게나!";
										break;
									}
								case 5:
									{														if(MyCountry == "ENG") txt.Text = "Don't be lazy";
											else if(MyCountry == "CHN") txt.Text = "不要懒惰";
											else txt.Text = "놀지 말게";
										break;
									}
								case 6:
									{														if(MyCountry == "ENG") txt.Text = "Hello sunshine!";
											else if(MyCountry == "CHN") txt.Text = "天气真好";
											else txt.Text = "화창하군";
										break;
									}
								case 7:
									{														if(MyCountry == "ENG") txt.Text = "Cheer up";
											else if(MyCountry == "CHN") txt.Text = "加油";
											else txt.Text = "힘내시게나";
										break;
									}									
								case 8:
									{														if(MyCountry == "ENG") txt.Text = "You're good";
											else if(MyCountry == "CHN") txt.Text = "做得好";
											else txt.Text = "자네 잘하는군";
										break;
									}
								case 9:
									{														if(MyCountry == "ENG") txt.Text = "......";
											else if(MyCountry == "CHN") txt.Text = "原来如此";
											else txt.Text = "그렇구만";
										break;
									}
							}
						}
						else if(gameObject.name == "LUCI(Clone)" || gameObject.name == "LUCI_TG12(Clone)")
						{
							// Covers LUCI and its TG12 variant; the roll runs 1 to 12.
							switch(Random.Range(1, 13))
							{
								case 1:
									{														if(MyCountry == "ENG") txt.Text = "Hi~";
											else if(MyCountry == "CHN") txt.Text = "你好~";
											else txt.Text = "안녕~";
										break;
									}
								case 2:
									{														if(MyCountry == "ENG") txt.Text = "I'm hungry";
											else if(MyCountry == "CHN") txt.Text = "饿死我了";
											else txt.Text = "배고프당";
										break;
									}
								case 3:
									{														if(MyCountry == "ENG") txt.Text = "Eeeeeee~";
											else if(MyCountry == "CHN") txt.Text = "啊啊啊啊~";
											else txt.Text = "삐융~";
										break;
									}
								case 4:
									{														if(MyCountry == "ENG") txt.Text = "I want fish katsu!";
											else if(MyCountry == "CHN") txt.Text = "我想吃炸鱼排!";
											else txt.Text = "생선까스 사줘!";
										break;
									}
								case 5:
									{														if(MyCountry == "ENG") txt.Text = "Eeeeeee~";
											else if(MyCountry == "CHN") txt.Text = "我想去朋友家玩";
											else txt.Text = "친구네 놀러 가야지";
										break;
									}
								case 6:
									{														if(MyCountry == "ENG") txt.Text = "Eeeeeee~";
											else if(MyCountry == "CHN") txt.Text = "啊啊啊啊~";
											else txt.Text = "삐융~";
										break;
									}
								case 7:
									{														if(MyCountry == "ENG") txt.Text = "Have you seen my dad?";
											else if(MyCountry == "CHN") txt.Text = "有没有看到爸爸？";
											else txt.Text = "아빠 못봤어?";
										break;
									}
								case 8:
									{														if(MyCountry == "ENG") txt.Text = "Luci's bored";
											else if(MyCountry == "CHN") txt.Text = "太无聊";
											else txt.Text = "루시 심심해";
										break;
									}
								case 9:
									{														if(MyCountry == "ENG") txt.Text = "Hum dee dum~";
											else if(MyCountry == "CHN") txt.Text = "啦啦啦~";
											else txt.Text = "랄랄라~";
										break;
									}
								case 10:
									{														if(MyCountry == "ENG") txt.Text = "Reeeaaally?";
											else if(MyCountry == "CHN") txt.Text = "真的？";
											else txt.Text = "그으래?";
										break;
									}
								case 11:
									{														if(MyCountry == "ENG") txt.Text = "Eeeeeee~";
											else if(MyCountry == "CHN") txt.Text = "啊啊啊啊~";
											else txt.Text = "삐융~";
										break;
									}
								case 12:
									{														if(MyCountry == "ENG") txt.Text = "LoL";
											else if(MyCountry == "CHN") txt.Text = "嘻嘻";
											else txt.Text = "히힛";
										break;
									}
							}	
						}
						else if(gameObject.name == "PETER(Clone)" || gameObject.name == "PETER_TG12(Clone)")
						{
							// Covers PETER and its TG12 variant; the roll runs 1 to 10.
							switch(Random.Range(1, 11))
							{
								case 1:
									{														if(MyCountry == "ENG") txt.Text = "It's in progress";
											else if(MyCountry == "CHN") txt.Text = "正在进行中。";
											else txt.Text = "진행중입니다";
										break;
									}
								case 2:
									{														if(MyCountry == "ENG") txt.Text = "Is it so?";
											else if(MyCountry == "CHN") txt.Text = "是吗？";
											else txt.Text = "그렇습니까?";
										break;
									}
								case 3:
									{														if(MyCountry == "ENG") txt.Text = "How are you?";
											else if(MyCountry == "CHN") txt.Text = "吃饭了没有？";
											else txt.Text = "식사하셨습니까?";
										break;
									}
								case 4:
									{														if(MyCountry == "ENG") txt.Text = "I'm busy";
											else if(MyCountry == "CHN") txt.Text = "研究太忙了";
											else txt.Text = "연구일정이 바쁘군요";
										break;
									}
								case 5:
									{														if(MyCountry == "ENG") txt.Text = "Say again?";
											else if(MyCountry == "CHN") txt.Text = "什么？";
											else txt.Text = "네?";
										break;
									}
								case 6:
									{														if(MyCountry == "ENG") txt.Text = "Say again?";
											else if(MyCountry == "CHN") txt.Text = "能不能支援研究费？";
											else txt.Text = "연구비 지원 좀 해주시죠";
										break;
									}
								case 7:
									{														if(MyCountry == "ENG") txt.Text = "The town is flourishing";
											else if(MyCountry == "CHN") txt.Text = "我们城市越来越发展";
											else txt.Text = "마을이 번창하는군요";
										break;
									}
								case 8:
									{														if(MyCountry == "ENG") txt.Text = "I'm tired";
											else if(MyCountry == "CHN") txt.Text = "真累。";
											else txt.Text = "피곤하군..";
										break;
									}
								case 9:
									{														if(MyCountry == "ENG") txt.Text = "Really?";
											else if(MyCountry == "CHN") txt.Text = "真的吗？";
											else txt.Text = "정말입니까?";
										break;
									}
								case 10:
									{														if(MyCountry == "ENG") txt.Text = "It's hot";
											else if(MyCountry == "CHN") txt.Text = "有点热";
											else txt.Text = "덥군요";
										break;
									}
							}
						}
						else
						{
							// General set for every other name, CATHERINE(Clone) included; the
							// roll runs 1 to 10.
							switch(Random.Range(1, 11))
							{
								case 1:
								{														if(MyCountry == "ENG") txt.Text = "Can I help you mayor?";
											else if(MyCountry == "CHN") txt.Text = "市长，有什么事？";
											else txt.Text = "시장님 무슨일?";
								break;
								}
								case 2:
								{										if(MyCountry == "ENG") txt.Text = "Really?";
											else if(MyCountry == "CHN") txt.Text = "真的？";
											else txt.Text = "정말요?";
								break;
								}
								case 3:
								{								if(MyCountry == "ENG") txt.Text = "It sure is hot";
											else if(MyCountry == "CHN") txt.Text = "呀哟，真热~";
											else txt.Text = "휴 덥네요~";
								break;
								}
								case 4:
								{											if(MyCountry == "ENG") txt.Text = "One, Two, One, Two,";
											else if(MyCountry == "CHN") txt.Text = "一~二三四！";
											else txt.Text = "웃샤~ 웃샤!";
								break;
								}
								case 5:
								{							if(MyCountry == "ENG") txt.Text = "It tickles";
											else if(MyCountry == "CHN") txt.Text = "发痒";
											else txt.Text = "간지러워요!";
								break;
								}
								case 6:
								{											if(MyCountry == "ENG") txt.Text = "It's a beautiful weather";
											else if(MyCountry == "CHN") txt.Text = "天气真好";
											else txt.Text = "날씨 좋네요";
								break;
								}
								case 7:
								{										if(MyCountry == "ENG") txt.Text = "Feels good";
											else if(MyCountry == "CHN") txt.Text = "真幸福~";
											else txt.Text = "기분좋아";
								break;
								}
								case 8:
								{								if(MyCountry == "ENG") txt.Text = "Can't feel my legs…";
											else if(MyCountry == "CHN") txt.Text = "啊呀,我的腿呀…";
											else txt.Text = "아이고 다리야..";
								break;
								}
								case 9:																		
								{							if(MyCountry == "ENG") txt.Text = "I'm tired";
											else if(MyCountry == "CHN") txt.Text = "太累了！";
											else txt.Text = "힘들다";
								break;
								}
								case 10:
								{							if(MyCountry == "ENG") txt.Text = "That's amazing!";
											else if(MyCountry == "CHN") txt.Text = "真厉害！";
											else txt.Text = "훌륭해요!";
								break;
								}

							}

							
						}
						// Closes the bubble eight seconds after the phrase was chosen; taps in
						// that time do not reschedule it, because they skip this block while
						// isTalk is true.
						Invoke("hide", 8f);
						
						
					}
				}
			}
		}
		
		// Leaves home and change_flag untouched, so a pending bounce is handled on the first frame
		// after isStop is cleared.
		if (isStop) return;       //캐릭터가 선택되었을경우 캐릭터 정지

    // The roll is always 1 to 99, so a threshold of 50 gives about an even chance per frame once
    // change_flag is true, and the default 700 makes it certain.
    if (Random.Range(1, 100) <= pos_change_frequency && change_flag == true) {
      // No random turn while a bounce is pending, so ReRoute cannot undo the reversal Return_house
      // is about to make.
      if (!home )
      {
        change_flag = false;
        ReRoute();
        // Random turns resume 60 s later; until then the citizen keeps this heading unless it
        // bounces.
        Invoke("Reflag",60.0f);
      }

    }   

    // A pending bounce replaces the normal step this frame, since Return_house moves the citizen
    // itself; each branch below moves one walk_calc along a single world axis.
    if(home == true){
      Return_house();
    }
    else if (walk_pos == 10) {  // 하
        m_Transform.position = new Vector3(m_Transform.position.x, m_Transform.position.y, m_Transform.position.z - walk_calc);
    }  
    else if (walk_pos == 7) { // 우
        m_Transform.position = new Vector3(m_Transform.position.x + walk_calc, m_Transform.position.y, m_Transform.position.z);
    } 
    else if (walk_pos == 4) { // 상
        m_Transform.position = new Vector3(m_Transform.position.x, m_Transform.position.y, m_Transform.position.z + walk_calc);
    } 
    else if (walk_pos == 2) { // 좌
        m_Transform.position = new Vector3(m_Transform.position.x - walk_calc, m_Transform.position.y, m_Transform.position.z);
    }   
 }

  /// <summary>
  /// Unity calls this when a trigger contact begins; a listed tile or building only raises home,
  /// and the reversal happens in the next Update.
  /// </summary>
  void OnTriggerEnter(Collider tile){

    // GroundTile and BeachTile count only on layer 8; SeaTile, Factory, Harbor and Warehouse count
    // on any layer. All other contacts are ignored.
    if((( tile.gameObject.layer == 8 ) && ( tile.gameObject.tag == "GroundTile" )) ||
    (( tile.gameObject.layer == 8 ) && ( tile.gameObject.tag == "BeachTile" )) ||
    (( tile.gameObject.tag == "SeaTile" )) ||
    ( tile.gameObject.tag == "Factory" ) ||
    ( tile.gameObject.tag == "Harbor" ) ||
    ( tile.gameObject.tag == "Warehouse" )
    )
      { 
       // Several contacts before the next Update still produce one reversal, because this is a
       // flag, not a counter.
       home = true;
    } 
  }
  
  /// <summary>
  /// Reverses the current heading (10 becomes 4, 2 becomes 7, 7 becomes 2, 4 becomes 10), resets
  /// the sprite for the new heading, and takes one step at once so the citizen starts backing away
  /// in the same frame.
  /// </summary>
  void Return_house(){

    // Blocks random turns until the Reflag scheduled below fires 4 s later.
    change_flag = false;

    // Cleared before the switch, so a walk_pos outside the four cases drops the bounce without
    // turning.
    home = false;
    switch(walk_pos){
       case 10:   // 하
          citizen.PlayAnim(0);
		  if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
		  {
				citizen.width = 60f;
		  }
		  else
		  {
				citizen.width = 50f;
		  }
          citizen.height = 85f;
          walk_pos = 4;

          // One step in the new heading, for example 0.5 units along +z at Walk_Speed 30 and 60
          // fps, replacing this frame's normal move.
          m_Transform.position = new Vector3(m_Transform.position.x, m_Transform.position.y, m_Transform.position.z + walk_calc);
          // Much shorter than the 60 s wait after a random turn, so wandering resumes soon after a
          // bounce.
          Invoke("Reflag",4);
          break;
       
       case 2: // 좌
		      citizen.PlayAnim(0);
    			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
    			{
            citizen.width = -60f;
    			}
  			  else
    			{
            citizen.width = -50.0f;
    			}
          citizen.height = 85f;
          // Gets clip 0 with negative width, the same look ReRoute gives heading 7.
          walk_pos = 7;

          m_Transform.position = new Vector3(m_Transform.position.x + walk_calc, m_Transform.position.y, m_Transform.position.z);
          Invoke("Reflag",4);
          break;
       
       case 7:  // 우
        
         citizen.PlayAnim(1);
  			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
  			{
          citizen.width = -60f;
  			}
  			else
  			{
          citizen.width = -50f;
  			}
         citizen.height = 85f;
          // Gets clip 1 with negative width, the same look ReRoute gives heading 2.
          walk_pos = 2;
          
          m_Transform.position = new Vector3(m_Transform.position.x - walk_calc, m_Transform.position.y, m_Transform.position.z);
          Invoke("Reflag",4);
          break;

       case 4:  // 상
          citizen.PlayAnim(1);
			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
			{
				citizen.width = 60f;
			}
			else
			{
				citizen.width = 50f;
			}
          citizen.height = 85f;
          walk_pos = 10;
        
          m_Transform.position = new Vector3(m_Transform.position.x, m_Transform.position.y, m_Transform.position.z - walk_calc);
          Invoke("Reflag",4);
          break;

      }
  }

 /// <summary>
 /// Picks one of four headings at random and sets sprite clip and width to match; Update, the only
 /// caller shown, schedules Reflag afterwards.
 /// </summary>
 void ReRoute() {
    change_flag = false;
    // Integer roll 1 to 99 stored as a float: 1 to 25 gives 4, 26 to 50 gives 7, 51 to 75 gives
    // 10, 76 to 99 gives 2, so the last band has 24 values against 25. A roll of 60 sends the
    // citizen along -z.
    random_select = Random.Range(1, 100);
    // The current heading is not consulted, so the pick can equal it and the citizen simply keeps
    // going.
    if (random_select < 26f) {
      
      citizen.PlayAnim(0);
			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
			{
				citizen.width = 60f;
			}
			else
			{
				citizen.width = 50f;
			}
            citizen.height = 85f;
            walk_pos = 4;

    } else if (random_select > 25f && random_select < 51f) {
      
      citizen.PlayAnim(0);
			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
			{
        citizen.width = -60f;
			}
			else
			{
        citizen.width = -50f;
			}
            citizen.height = 85f;
            walk_pos = 7;
    } else if (random_select > 50f && random_select < 76f) {
      
      citizen.PlayAnim(1);
			if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
			{
				citizen.width = 60f;
			}
			else
			{
				citizen.width = 50f;
			}
            citizen.height = 85f;
            walk_pos = 10;

    } else {
      
      citizen.PlayAnim(1);
		  if(gameObject.name == "DUFF(Clone)" || gameObject.name == "LUCI(Clone)" || gameObject.name == "PETER(Clone)" || gameObject.name == "CATHERINE(Clone)")
			{
			 citizen.width = -60f;
			}
			else
			{
			 citizen.width = -50f;
			}
            citizen.height = 85f;
            walk_pos = 2;

    }
 }
  
  /// <summary>
  /// Closes the bubble and clears isTalk so the next tap picks a fresh phrase; called from Start
  /// and by the Invoke scheduled in Update.
  /// </summary>
  void hide()
  {
      // Guards against an unassigned txt; ballon has no such guard and must be set.
      if(txt)
      txt.gameObject.active = false;
	
	  ballon.active = false;
      isTalk = false;
  }
  
  /// <summary>
  /// Shows text and bubble; called on every accepted tap, even while a phrase is already showing.
  /// </summary>
  void view()
  {
	txt.gameObject.active = true;
    ballon.active = true;  
  }

  // 시간 리셋 5초
  void ResetTime() {
    // Refreshes the step from the current frame's deltaTime.
    walk_calc = Walk_Speed * Time.deltaTime;
    // Reschedules itself, so once started it repeats every 5 s.
    Invoke("ResetTime", 5f);
  } 

 }
