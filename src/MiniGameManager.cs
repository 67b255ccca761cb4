/*
 * Runs a timing mini-game of rounds in which a bar sweeps right and then back left across a
 * slider, and the player taps once per sweep to fix an arrow over a target zone. Update dispatches
 * on the game state. Restart counts down whole seconds, Playing moves the bar and records a miss
 * at each untapped end, and Idle either starts the next countdown or marks the game finished.
 * After each left sweep, processMiniGame combines the two side judgements into a round judgement,
 * shows its marker and avatar, tunes the acceleration and advances the round counter. OnClickExit
 * turns the first three round judgements into coin and like rewards and tears the scene down, and
 * play begins only once OnClickStart leaves the Ready state.
 */
using System;
using UnityEngine;
public class MiniGameManager : MonoBehaviour
{
	public GameObject Bar;
	public GameObject ArrowDown;
	public GameObject ArrowTop;
	public GameObject LeftJudgement;
	public GameObject RightJudgement;
	public GameObject JudgementPerfect;
	public GameObject JudgementGood;
	public GameObject JudgementBad;
 	public GameObject JudgementWow;
	public GameObject JudgementNice;
	public GameObject JudgementMiss;

	/// <summary>
	/// Number of rounds; sizes the judgement and marker arrays in Start, and processIdle compares
	/// the round counter against it to reach Finish.
	/// </summary>
	public int GameNumbers;
	/// <summary>
	/// World x bounds of the sweep: the bar is clamped to them at each end and put back on the left
	/// one between rounds.
	/// </summary>
	public float SliderLeftPosX;
	public float SliderRightPosX;
	/// <summary>
	/// Step added to or taken from m_velocity each frame, scaled by the current acceleration; no
	/// Time.deltaTime is applied, so speed depends on frame rate.
	/// </summary>
	public float Velocity;
	/// <summary>
	/// Starting acceleration, and the value a Bad round resets it to once it is at or below this
	/// level.
	/// </summary>
	public float BaseAcceleration;
	public float AdjustAcceleration;
	public int IdleTimePerSec;
	/// <summary>
	/// Countdown length in whole seconds before each sweep pair starts.
	/// </summary>
	public int RestartedTimePerSec;

	/// <summary>
	/// X position of each round's result marker, indexed by round number.
	/// </summary>
	public float[] JudgementMentPosX;

	public SpriteText st;

	public GameObject TouchButton;
	public GameObject FinishButton;
	public GameObject ExitButton;
	public GameObject StartButton;

	/// <summary>
	/// Zero-based index of the round being played; processMiniGame increments it after judging.
	/// </summary>
	private int m_currentGameNumber;
	/// <summary>
	/// Distance the bar moves in the current frame; reset to zero at each end so every sweep starts
	/// from rest.
	/// </summary>
	private float m_velocity;
	private float m_currentAcc;
	private float m_pauseTimePerSec;
	/// <summary>
	/// Floored Time.time at which the current countdown began.
	/// </summary>
	private float m_restartTimePerSec;
	/// <summary>
	/// Last countdown number shown, so the status text is rewritten only when the count drops.
	/// </summary>
	private float m_readyCount;
	private GameJudgement[] m_judgement;
	/// <summary>
	/// None means no tap or miss has been recorded for the rightward sweep yet; any other value
	/// blocks a second tap in that sweep.
	/// </summary>
	private SideJudgement m_topJudgement;
	private SideJudgement m_downJudgement;

	private GameObject m_topJudgementObject;
	private GameObject m_downJudgementObject;
	private GameObject[] m_judgementStageList;
	private GameState m_gameState;
	private BarState m_barState;
	private UserInput m_userInput;

	/// <summary>
	/// Zero means the top arrow follows the bar; any other value is the x where it was frozen by a
	/// tap or a miss.
	/// </summary>
	private float m_topPositionX;
	private float m_downPositionX;

	//dance
	private string dance1;
	/// <summary>
	/// With dance1 and dance3, holds the dance name drawn for its round when the countdown ends,
	/// reused in that round's result text.
	/// </summary>
	private string dance2;
	private string dance3;

	//language
	private string MyCountry;

	/// <summary>
	/// ToRight is the first sweep, judged with the top arrow against RightJudgement; ToLeft is the
	/// return, judged with the down arrow against LeftJudgement.
	/// </summary>
	enum BarState
	{
		ToRight = 0,
		ToLeft = 1,
	}

	/// <summary>
	/// Per-round result built from the two side judgements; it drives the marker, avatar,
	/// acceleration and reward.
	/// </summary>
	enum GameJudgement
	{
		Perfect = 0,
		Good = 1,
		Bad = 2,
	}

	/// <summary>
	/// None is the unjudged state between a countdown's end and the first tap or end of a sweep.
	/// </summary>
	enum SideJudgement
	{
		None = 0,
		Wow = 1,
		Nice = 2,
		Miss = 3,
	}

	enum UserInput
	{
		Idle = 0,
		Click = 1,
	}

	/// <summary>
	/// Initialises all round state so the first countdown starts from the left, rightward, with
	/// base acceleration.
	/// </summary>
	void Start()
	{
		// Requires an object named UID in the scene; the country code ("KOR", "ENG" or "CHN")
		// selects every text language below.
		MyCountry =GameObject.Find("UID").GetComponent<UID_Info>().Country;
		// The finish button stays hidden until processMiniGame completes the third round.
		FinishButton.active = false;

		m_judgement = new GameJudgement[GameNumbers];
		m_judgementStageList = new GameObject[GameNumbers];
	
		m_currentGameNumber = 0;
		m_velocity = 0.0f;
		m_currentAcc = BaseAcceleration;

		m_gameState = GameState.Ready;
		m_barState = BarState.ToRight;
		m_topJudgement = SideJudgement.None;
		m_downJudgement = SideJudgement.None;
		m_userInput = UserInput.Idle;

		m_topPositionX = 0.0f;
		m_downPositionX = 0.0f;

		// Only the zone for the current sweep is visible, and the first sweep targets the right
		// one.
		LeftJudgement.active = false;

		//create Avatar
		GameObject duff = Instantiate(Resources.Load("MiniGame/Duff_Normal")) as GameObject;
		// The three neutral avatars created here are later found by their "(Clone)" names and
		// swapped out by SetCharacter.
		GameObject cathe = Instantiate(Resources.Load("MiniGame/Catherine_Normal")) as GameObject;
		GameObject luci = Instantiate(Resources.Load("MiniGame/Luci_Normal")) as GameObject;
	}

	/// <summary>
	/// Ready, Pause and Finish have no branch, so in those states the bar and arrows stay still.
	/// </summary>
	void Update()
	{
		if (m_gameState == GameState.Playing)
		{
			processPlaying();
		}
		else if (m_gameState == GameState.Idle)
		{
			processIdle();
		}
		else if (m_gameState == GameState.Restart)
		{
			processRestart();
		}
	}

	public void OnClickStart()
	{
		ExitButton.active = true;
		StartButton.active = false;
		
		// Flooring makes the countdown tick on whole-second boundaries; processRestart floors
		// Time.time the same way.
		m_restartTimePerSec = Mathf.Floor(Time.time);
		// Starting at the full length means the first number shown is one lower. With a length of
		// 3 started at second 10, "(2)" appears at 11, "(1)" at 12, and play begins at 13.
		m_readyCount = RestartedTimePerSec;
		m_gameState = GameState.Restart;
		
		// For any other country code the previous status text is left in place.
		if(MyCountry == "KOR")
			st.Text = "관광객 유치작전을 시작합니다.";
		else if( MyCountry == "ENG")
			st.Text = "You will carry out a tourism strategy.";
		else if( MyCountry == "CHN")
			st.Text = "开始吸引客人";
	}

	public void OnClickTouch()
	{
		// Only the first tap of each sweep counts; later taps fall through both branches because
		// the side judgement is no longer None.
		if ((m_barState == BarState.ToRight) && (m_topJudgement == SideJudgement.None))
		{
			Vector3 arrow = ArrowTop.transform.position;
			float arrowWidth = ArrowTop.GetComponent<Sprite>().width;
			float arrowHeight = ArrowTop.GetComponent<Sprite>().height;

			// The point judged is the arrow's x plus half its width, tested against the target
			// zone's x and width.
			m_topJudgement = judgementSide(arrow.x + (arrowWidth/2),
			                               RightJudgement.transform.position.x,
			                               RightJudgement.GetComponent<Sprite>().width);
			
			// Storing the arrow's x freezes it there, because processPlaying only moves arrows
			// whose stored x is zero.
			m_topPositionX = arrow.x;
			m_topJudgementObject = createMentSideJudgement(m_topJudgement);
			// The side marker sits one arrow height above the top arrow, and the down arrow's
			// marker sits one height below.
			m_topJudgementObject.transform.position = new Vector3(m_topPositionX
			                                                      , ArrowTop.transform.position.y + arrowHeight
			                                                      , m_topJudgementObject.transform.position.z);
		}
		else if ((m_barState == BarState.ToLeft) && (m_downJudgement == SideJudgement.None))
		{
			Vector3 arrow = ArrowDown.transform.position;
			float arrowWidth = ArrowDown.GetComponent<Sprite>().width;
			float arrowHeight = ArrowDown.GetComponent<Sprite>().height;
			
			m_downJudgement = judgementSide(arrow.x + (arrowWidth/2),
			                                LeftJudgement.transform.position.x,
			                                LeftJudgement.GetComponent<Sprite>().width);
			
			m_downPositionX = arrow.x;
			m_downJudgementObject = createMentSideJudgement(m_downJudgement);
			m_downJudgementObject.transform.position = new Vector3(m_downPositionX
			                                                       , ArrowDown.transform.position.y - arrowHeight
			                                                       , m_downJudgementObject.transform.position.z);
		}
	}

	/// <summary>
	/// With isCancel true, markers and avatars are removed and the ship info panel is shown again
	/// with no reward; otherwise rewards are paid first.
	/// </summary>
	public void OnClickExit(bool isCancel)
	{
		int coinReward = 0;
		// These side and round markers are separate instances from createMent* and must be
		// destroyed explicitly.
		Destroy(m_topJudgementObject);
		Destroy(m_downJudgementObject);
		for (int i = 0; i < GameNumbers; i++)
		{
			Destroy(m_judgementStageList[i]);
		}
		if(isCancel == true)
		{
			ClearCharacter();
			if(GameObject.FindGameObjectWithTag("ShipInfo")) {
				GameObject ShipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
				ShipInfoSetter shipInfoClass = ShipInfo.GetComponent<ShipInfoSetter>();
				shipInfoClass.ShowMe();
			}
			Destroy(this.gameObject);
			return;
		}
		
		if(isCancel == false)
		{
			// Each of the first three rounds adds level × 30 for Perfect, level × 15 for Good and
			// level × 5 otherwise, compared by the enum's name.
			PlayerManager player = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
			if(m_judgement[0].ToString() == "Perfect")
				coinReward += player.level * 5 * 6;
			else if(m_judgement[0].ToString() == "Good")
				coinReward += player.level * 5 * 3;
			else
				coinReward += player.level * 5 * 1;
			
			if(m_judgement[1].ToString() == "Perfect")
				coinReward += player.level * 5 * 6;
			else if(m_judgement[1].ToString() == "Good")
				coinReward += player.level * 5 * 3;
			else
				coinReward += player.level * 5 * 1;
			
			if(m_judgement[2].ToString() == "Perfect")
				coinReward += player.level * 5 * 6;
			else if(m_judgement[2].ToString() == "Good")
				coinReward += player.level * 5 * 3;
			else
				coinReward += player.level * 5 * 1;
			// Integer division: at level 2 with Perfect, Good and Bad, the total is 60 + 30 + 10 =
			// 100, then 100 / 6 = 16, plus 30, giving 46.
			coinReward = coinReward/6 + 30;
		}
		
		// Requires an instantiated object named "Liner(Clone)" to receive the rewards.
		Liner liner = GameObject.Find("Liner(Clone)").GetComponent<Liner>();
		liner.CoinReward(coinReward);
		int perfectCount= 0;
		
		if(m_judgement[0].ToString() == "Perfect")
			perfectCount++;
		if(m_judgement[1].ToString() == "Perfect")
			perfectCount++;
		if(m_judgement[2].ToString() == "Perfect")
			perfectCount++;
		
		// Three Perfect rounds call LikeReward(true), exactly two call LikeReward(false), and
		// fewer give no like reward.
		if(perfectCount == 3)
			liner.LikeReward(true);
		else if(perfectCount == 2)
			liner.LikeReward(false);
		
		ClearCharacter();
		if(GameObject.FindGameObjectWithTag("ShipInfo")) {
			GameObject ShipInfo = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter shipInfoClass = ShipInfo.GetComponent<ShipInfoSetter>();
			shipInfoClass.ShowMe();
		}
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Update ignores Pause, so the bar freezes; only OnClickRestart brings play back.
	/// </summary>
	public void OnClickPause()
	{
		m_gameState = GameState.Pause;
	}

	/// <summary>
	/// Repeats the current round from a fresh countdown with the bar at the left; acceleration and
	/// earlier rounds' results are kept.
	/// </summary>
	public void OnClickRestart()
	{
		if (GetCurrentGameNumber() <= 2)
		{
			// Side judgements from the interrupted sweep stay set until processRestart clears them
			// at the end of the countdown.
			m_gameState = GameState.Restart;
			m_restartTimePerSec = Mathf.Floor(Time.time);
			m_readyCount = RestartedTimePerSec;
			m_barState = BarState.ToRight;
			m_velocity = 0.0f;
			Bar.transform.position = new Vector3(SliderLeftPosX, Bar.transform.position.y, Bar.transform.position.z);

			if(MyCountry == "KOR")
				st.Text = "게임이 곧 다시 시작됩니다!";
			else if( MyCountry == "ENG")
				st.Text = "Are you ready?";
			else if( MyCountry == "CHN")
				st.Text = "游戏马上开始！";
		}
	}

	public GameState GetGameState()
	{
		return m_gameState;
	}

	public int GetCurrentGameNumber()
	{
		return m_currentGameNumber;
	}

	/// <summary>
	/// Called each Playing frame: it updates velocity, advances or bounces the bar, records misses
	/// at the ends and places both arrows.
	/// </summary>
	private void processPlaying()
	{
		Vector3 barPosition = Bar.transform.position;
		Vector3 topPosition = ArrowTop.transform.position;
		Vector3 downPosition = ArrowDown.transform.position;
		
		// Past the target zone's threshold the bar brakes three times as hard as it accelerates.
		// With Velocity 0.5 and acceleration 2 it gains 1 per frame, then drops from 10 to 7, 4
		// and 1, and holds at the floor of 1.
		if (isDecelerate(barPosition.x) == true)
		{
			m_velocity -= (Velocity * (m_currentAcc * 3.0f)); 
			if (m_velocity <= 1.0f)
				m_velocity = 1.0f;
		}
		else
		{
			m_velocity += (Velocity * m_currentAcc); 
		}
		
		if (m_barState == BarState.ToRight)
		{
			// At the right end an untapped sweep is recorded as Miss at the bar's x, the visible
			// zone switches to the left, and the bar reverses from rest.
			if ((barPosition.x + m_velocity) >= SliderRightPosX)
			{
				if (m_topJudgement == SideJudgement.None)
				{
					float arrowHeight = ArrowTop.GetComponent<Sprite>().height;
					m_topJudgement = SideJudgement.Miss;
					m_topJudgementObject = createMentSideJudgement(m_topJudgement);
					m_topJudgementObject.transform.position = new Vector3(barPosition.x
   				                                                          , ArrowTop.transform.position.y + arrowHeight
   				                                                          , m_topJudgementObject.transform.position.z);
					m_topPositionX = barPosition.x;
				}
				LeftJudgement.active = true;
				RightJudgement.active = false;
				barPosition.x = SliderRightPosX;
				m_velocity = 0.0f;
				m_barState = BarState.ToLeft;
			}
			else
			{
				barPosition.x = barPosition.x + m_velocity;
			}
		}
		else
		{
			// Reaching the left end completes the round: it records a miss if needed, moves to
			// Idle and has processMiniGame judge the two sides.
			if ((barPosition.x - m_velocity) <= SliderLeftPosX)
			{
				if (m_downJudgement == SideJudgement.None)
				{
					float arrowHeight = ArrowDown.GetComponent<Sprite>().height;
					m_downJudgement = SideJudgement.Miss;
 					m_downJudgementObject = createMentSideJudgement(m_downJudgement);
					m_downJudgementObject.transform.position = new Vector3(barPosition.x
					                                                       , ArrowDown.transform.position.y - arrowHeight
					                                                       , m_downJudgementObject.transform.position.z);
					m_downPositionX = barPosition.x;
				}
				barPosition.x = SliderLeftPosX;
				m_velocity = 0.0f;
				m_barState = BarState.ToRight;
				m_gameState = GameState.Idle;
				m_pauseTimePerSec = Mathf.Floor(Time.time);
				processMiniGame();
			}
			else
			{
				barPosition.x = barPosition.x - m_velocity;
			}
		}
		
		Bar.transform.position = barPosition;
		
		// 화살표가 그려지고 나서, Bar에 위치하도록 한다.
		if (m_topPositionX != 0.0f)
		{
			topPosition.x = m_topPositionX;
		}
		else
		{
			topPosition.x = barPosition.x;
		}
		
		if (m_downPositionX != 0.0f)
		{
			downPosition.x = m_downPositionX;
		}
		else
		{
			downPosition.x = barPosition.x;
		}
		
		ArrowTop.transform.position = topPosition;
		ArrowDown.transform.position = downPosition;
	}

	/// <summary>
	/// Runs for one frame after a round: it finishes once every round is played, otherwise it
	/// starts the next countdown immediately.
	/// </summary>
	private void processIdle()
	{
		if (m_currentGameNumber >= GameNumbers)
		{
			m_gameState = GameState.Finish;
		}
		else
		{
			m_restartTimePerSec = Mathf.Floor(Time.time);
			m_readyCount = RestartedTimePerSec;
			m_gameState = GameState.Restart;
		}
	}

	/// <summary>
	/// While counting, it only refreshes the number. At the end it removes the last round's side
	/// markers, clears the side judgements and frozen arrow positions, and starts the sweep.
	/// </summary>
	private void processRestart()
	{
		float currentTime = Mathf.Floor(Time.time);
		
		if (currentTime >= (m_restartTimePerSec + RestartedTimePerSec))
		{
			LeftJudgement.active = false;
			RightJudgement.active = true;
			
			Destroy(m_topJudgementObject);
			Destroy(m_downJudgementObject);
			
			m_topJudgement = SideJudgement.None;
			m_downJudgement = SideJudgement.None;
			m_topPositionX = 0.0f;
			m_downPositionX = 0.0f;
			
			m_gameState = GameState.Playing;

			// A dance is drawn only for round indexes 0 to 2, and the status names the avatar
			// performing it.
			switch (m_currentGameNumber)
			{
			case 0:
				dance1 = DanceSelect();
				if(MyCountry == "KOR")
					st.Text = "더프가 " +dance1+ "으로 관광객을 유치하고 있습니다.";
				else if( MyCountry == "ENG")
					st.Text = "Duff are attracting tourists with " + dance1;
				else if( MyCountry == "CHN")
					st.Text = "达夫" + dance1 + "吸引客人";
				break;
			case 1:
				dance2 = DanceSelect();
				if(MyCountry == "KOR")
					st.Text = "캐서린이 " +dance2+ "으로 관광객을 유치하고 있습니다.";
				else if( MyCountry == "ENG")
					st.Text = "Catherine are attracting tourists with " + dance2;
				else if( MyCountry == "CHN")
					st.Text = "凯瑟琳" + dance2 + "吸引客人";
				break;
			case 2:
				dance3 = DanceSelect();
				if(MyCountry == "KOR")
					st.Text = "루시가 " +dance3+ "으로 관광객을 유치하고 있습니다.";
				else if( MyCountry == "ENG")
					st.Text = "Luci are attracting tourists with " + dance3;
				else if( MyCountry == "CHN")
					st.Text = "露西" + dance3 + "吸引客人";
				break;
			}
		}
		else
		{
			// Seconds left, e.g. length 3, started at 10, now 11: 3 − 1 = 2.
			int count = RestartedTimePerSec - Mathf.FloorToInt(currentTime - m_restartTimePerSec);
			if (count < m_readyCount)
			{
				m_readyCount = count;
				if(MyCountry == "KOR")
					st.Text = "관광객 유치작전을 시작합니다. (" + m_readyCount.ToString() + ")" ;
				else if( MyCountry == "ENG")
					st.Text = "You will carry out a tourism strategy. (" + m_readyCount.ToString() + ")" ;
				else if( MyCountry == "CHN")
					st.Text = "开始吸引客人 (" + m_readyCount.ToString() + ")" ;
				else
					st.Text = " (" + m_readyCount.ToString() + ")" ;
			}
		}
	}

	/// <summary>
	/// Judges the finished round. It must run before the round counter is incremented, because the
	/// marker position, text and avatar are all indexed by it.
	/// </summary>
	private void processMiniGame()
	{
		// 판정 
		m_judgement[m_currentGameNumber] = judgementStage(m_topJudgement, m_downJudgement);
		// createMentJudgement also writes the result text and swaps the round's avatar.
		m_judgementStageList[m_currentGameNumber] = createMentJudgement(m_judgement[m_currentGameNumber]);
		m_judgementStageList[m_currentGameNumber].transform.position = new Vector3(JudgementMentPosX[m_currentGameNumber]
		                                                                           , m_judgementStageList[m_currentGameNumber].transform.position.y
		                                                                           , m_judgementStageList[m_currentGameNumber].transform.position.z);
		
		// 게이지 퍼포먼스 조절 
		if (m_judgement[m_currentGameNumber] == GameJudgement.Perfect)
		{
			m_currentAcc += AdjustAcceleration;
		}
		else if (m_judgement[m_currentGameNumber] == GameJudgement.Bad)
		{
			m_currentAcc = (m_currentAcc <= BaseAcceleration) ? BaseAcceleration : (m_currentAcc - AdjustAcceleration);
		}
		
		// 박스 위치 초기화 
		Bar.transform.position = new Vector3(SliderLeftPosX, Bar.transform.position.y, Bar.transform.position.z);
		
		// 필드의 진행 넘버 증가 
		m_currentGameNumber++;

		// 게임이 끝났을 경우, 종료 버튼과 안내 문구를 표시한다.
		if (m_currentGameNumber == 3)
		{
			FinishButton.active =true;
			ExitButton.active =false;
			StartButton.active =false;

			if(MyCountry == "ENG")
			   st.Text = "The tourist-attraction strategy has ended. Receive your reward!";
			else if( MyCountry == "CHN")
				st.Text = "吸引客人结束。请你获取奖励。";
			else
		  		 st.Text = "관광객 유치작전이 종료되었습니다. 보상을 획득하세요!";
		}
	}

	/// <summary>
	/// Compares magnitudes, true when |positionX| is strictly below |left| and above |right|. With
	/// zones at negative x, left −106 and right −86 accept −95 and reject −80.
	/// </summary>
	private bool isContain(float positionX, float left, float right)
	{
		bool isContainSide = false;
		
		if ((Mathf.Abs(positionX) < Mathf.Abs(left)) && (Mathf.Abs(positionX) > Mathf.Abs(right)))
		{
			isContainSide = true;
		}
		
		return isContainSide;
	}

	// isDecelerate
	private bool isDecelerate(float barPositionX)
	{
		bool isDecelerate = false;
		
		float judgementPositionX = 0.0f;
		
		if (m_barState == BarState.ToRight)
		{
			judgementPositionX = RightJudgement.transform.position.x + (RightJudgement.GetComponent<Sprite>().width / 2.0f);
			
			if (barPositionX > judgementPositionX)
			{
				isDecelerate = true;
			}
		}
		else
		{
			judgementPositionX = LeftJudgement.transform.position.x + (LeftJudgement.GetComponent<Sprite>().width / 2.0f);
			
			if (barPositionX < judgementPositionX)
			{
				isDecelerate = true;
			}
		}
		
		return isDecelerate;
	}

	// 사이드 판정처리 
	private SideJudgement judgementSide(float positionX, float judgementPosX, float judgementWidth)
	{
		SideJudgement _SJ;
		
		if (isContain(positionX, judgementPosX - 6.0f, judgementPosX + judgementWidth - 6.0f))
		{
			float _divX = judgementPosX + (judgementWidth / 2.0f);
			if(isContain(positionX, _divX - 11.0f, _divX - 1.0f)) _SJ = SideJudgement.Wow;
			else _SJ = SideJudgement.Nice;
		}
		else
		{
			_SJ = SideJudgement.Miss;
		}
		
		return _SJ;
	}
	
	// 진행도 판정처리 
	private GameJudgement judgementStage(SideJudgement top, SideJudgement down)
	{
		GameJudgement judgement = GameJudgement.Bad;

		if ((top == SideJudgement.Wow) && (down == SideJudgement.Wow))
		{
			judgement = GameJudgement.Perfect;
		}
		else if ((top == SideJudgement.Nice) ||(down == SideJudgement.Nice))
		{
			judgement = GameJudgement.Good;
		}
		else if ((top == SideJudgement.Wow) || (down == SideJudgement.Wow))
		{
			judgement = GameJudgement.Good;
		}
		
		return judgement;
	}

	/// <summary>
	/// Any value other than Wow or Nice, None included, shows the Miss marker.
	/// </summary>
	private GameObject createMentSideJudgement(SideJudgement judgement)
	{
		GameObject targetObject;
		
		if (judgement == SideJudgement.Wow)
		{
			targetObject = Instantiate(JudgementWow) as GameObject;
		}
		else if (judgement == SideJudgement.Nice)
		{
			targetObject = Instantiate(JudgementNice) as GameObject;
		}
		else
		{
			targetObject = Instantiate(JudgementMiss) as GameObject;
		}
		
		return targetObject;
	}

	/// <summary>
	/// Besides the marker, it writes round-specific text with that round's dance and calls
	/// SetCharacter with type 0, 1 or 2 for Perfect, Good or Bad.
	/// </summary>
	private GameObject createMentJudgement(GameJudgement judgement)
	{
		GameObject targetObject;
		
		if (judgement == GameJudgement.Perfect)
		{
			targetObject = Instantiate(JudgementPerfect) as GameObject;

			switch (m_currentGameNumber)
			{
			case 0:
				if( MyCountry == "ENG")
					st.Text = "Duff have succeeded in attracting many tourists with " + dance1 + "!";
				else if( MyCountry == "CHN")
					st.Text = "达夫" + dance1 + "成功吸引客人";
				else
					st.Text = "더프가 " +dance1+ "으로 많은 관광객을 유치하는데 성공했습니다!";
				
				break;
			case 1:
				if( MyCountry == "ENG")
					st.Text = "Catherine have succeeded in attracting many tourists with " + dance2 + "!";
				else if( MyCountry == "CHN")
					st.Text = "凯瑟琳" + dance2 + "成功吸引客人";
				else
					st.Text = "캐서린이 " +dance2 + "으로 많은 관광객을 유치하는데 성공했습니다!";
				break;
			case 2:
				if( MyCountry == "ENG")
					st.Text = "Luci have succeeded in attracting many tourists with " + dance3 + "!";
				else if( MyCountry == "CHN")
					st.Text = "露西" + dance3 + "成功吸引客人";
				else
					st.Text = "루시가 " +dance3+ "으로 많은 관광객을 유치하는데 성공했습니다!";
			break;
			}
			SetCharacter(m_currentGameNumber, 0);
		}
		else if (judgement == GameJudgement.Good)
		{
			targetObject = Instantiate(JudgementGood) as GameObject;

			switch (m_currentGameNumber)
			{
			case 0:
				if( MyCountry == "ENG")
					st.Text = "Duff have attracted tourists with " + dance1;
				else if( MyCountry == "CHN")
					st.Text = "达夫 " + dance1+ "吸引客人";
				else
					st.Text = "더프가 " +dance1+ "으로 관광객을 유치하였습니다..";
				break;
			case 1:
				if( MyCountry == "ENG")
					st.Text = "Catherine have attracted tourists with " + dance2;
				else if( MyCountry == "CHN")
					st.Text = "凯瑟琳 " + dance2+ "吸引客人";
				else
					st.Text = "캐서린이 " +dance2+ "으로 관광객을 유치하였습니다..";
				break;
			case 2:
				if( MyCountry == "ENG")
					st.Text = "Luci have attracted tourists with " + dance3;
				else if( MyCountry == "CHN")
					st.Text = "露西 " + dance3+ "吸引客人";
				else
					st.Text = "루시가 " +dance3+ "으로 관광객을 유치하였습니다.";
				break;
			}
			SetCharacter(m_currentGameNumber, 1);
		}
		else
		{
			targetObject = Instantiate(JudgementBad) as GameObject;

			switch (m_currentGameNumber)
			{
			case 0:
				if( MyCountry == "ENG")
					st.Text = "Duff have danced " + dance1 + ", but it was not quite effective.";
				else if( MyCountry == "CHN")
					st.Text = "达夫" + dance1 + "没有效果";
				else
					st.Text = "더프가 " +dance1+ "을 추었지만 별로 효과를 보지 못했습니다.";
				break;
			case 1:
				if( MyCountry == "ENG")
					st.Text = "Catherine have danced " + dance2 + ", but it was not quite effective.";
				else if( MyCountry == "CHN")
					st.Text = "凯瑟琳" + dance2 + "没有效果";	
				else	
					st.Text = "캐서린이" +dance2+ "을 추었지만 별로 효과를 보지 못했습니다.";
				break;
			case 2:
				if( MyCountry == "ENG")
					st.Text = "Luci have danced " + dance3 + ", but it was not quite effective.";
				else if( MyCountry == "CHN")
					st.Text = "露西" + dance3 + "没有效果";	
				else
					st.Text = "루시가" +dance3+ "을 추었지만 별로 효과를 보지 못했습니다.";
				break;
			}
			SetCharacter(m_currentGameNumber, 2);
		}
		
		return targetObject;
	}
	/// <summary>
	/// Random.Range's integer form excludes its maximum, so it returns 1 to 12, and each value has
	/// a case.
	/// </summary>
	private string DanceSelect ()
	{
		switch ( UnityEngine.Random.Range(1, 13))
		{
		case 1:
			if( MyCountry == "ENG")
				return "Refreshing dance";
			else if( MyCountry == "CHN")
				return "新鲜的舞蹈";
			else
				return "상큼한 춤";

		case 2:
			if( MyCountry == "ENG")
				return "Slow dance";
			else if( MyCountry == "CHN")
				return "慢舞";
			else
				return "느릿한 춤";

		case 3:
			if( MyCountry == "ENG")
				return "Phenomenal Dance";
			else if( MyCountry == "CHN")
				return "厉害的舞蹈";
			else
				return "엄청난 춤";

		case 4:
			if( MyCountry == "ENG")
				return "Attractive Dance";
			else if( MyCountry == "CHN")
				return "吸引的舞蹈";
			else
				return "매력적인 춤";

		case 5:
			if( MyCountry == "ENG")
				return "Pretty dance";
			else if( MyCountry == "CHN")
				return "美丽的舞蹈";
			else
				return "아기자기한 춤";

		case 6:
			if( MyCountry == "ENG")
				return "Childish dance";
			else if( MyCountry == "CHN")
				return "幼稚的舞蹈";
			else
				return "유치한 춤";

		case 7:
			if( MyCountry == "ENG")
				return "Cute dance";
			else if( MyCountry == "CHN")
				return "可爱的舞蹈";
			else
				return "귀여운 춤";

		case 8:
			if( MyCountry == "ENG")
				return "Great dance";
			else if( MyCountry == "CHN")
				return "伟大的舞蹈";
			else
				return "위대한 춤";

		case 9:
			if( MyCountry == "ENG")
				return "Impressive Dance";
			else if( MyCountry == "CHN")
				return "深刻的舞蹈";
			else
				return "인상적인 춤";

		case 10:
			if( MyCountry == "ENG")
				return "Dance with no basics";
			else if( MyCountry == "CHN")
				return "没有来源的舞蹈";
			else
				return "근본없는 춤";

		case 11:
			if( MyCountry == "ENG")
				return "Human dance";
			else if( MyCountry == "CHN")
				return "高风的舞蹈";
			else
				return "인간적인 춤";
		
		case 12:
			if( MyCountry == "ENG")
				return "Dirty Dance";
			else if( MyCountry == "CHN")
				return "厉害的舞蹈";
			else
				return "막춤";
		}
		if( MyCountry == "ENG")
			return "Refreshing dance";
		else if( MyCountry == "CHN")
			return "新鲜的舞蹈";
		else
			return "상큼한 춤";
	}

	//cha : 0 duff, 1 catherine, 2 luci ,
	//type : 0 wow!, 1 nice, 2 bad
	private void SetCharacter(int cha, int type)
	{
		//loading duff image
		if(cha == 0)
		{
			// Only the neutral clone is looked up by name, so a second call for the same avatar
			// adds another result instance.
			if(GameObject.Find ("Duff_Normal(Clone)"))
				Destroy (GameObject.Find("Duff_Normal(Clone)"));

			switch (type)
			{
			case 0:
				GameObject duff = Instantiate(Resources.Load("MiniGame/Duff_Wow")) as GameObject;
				break;
			case 1:
				GameObject duffb = Instantiate(Resources.Load("MiniGame/Duff_Good")) as GameObject;
				break;
			default:
				GameObject duffc = Instantiate(Resources.Load("MiniGame/Duff_Bad")) as GameObject;
				break;
			}
		}
		//loading Catherine image
		else if(cha == 1)
		{
			if(GameObject.Find ("Catherine_Normal(Clone)"))
				Destroy (GameObject.Find("Catherine_Normal(Clone)"));

			switch (type)
			{
			case 0:
				GameObject cath = Instantiate(Resources.Load("MiniGame/Catherine_Wow")) as GameObject;
				break;
			case 1:
				GameObject cathb = Instantiate(Resources.Load("MiniGame/Catherine_Good")) as GameObject;
				break;
			default:
				GameObject cathc = Instantiate(Resources.Load("MiniGame/Catherine_Bad")) as GameObject;
				break;
			}
		}
		//loading Luci image
		else if(cha == 2)
		{
			if(GameObject.Find ("Luci_Normal(Clone)"))
				Destroy (GameObject.Find("Luci_Normal(Clone)"));

			switch (type)
			{
			case 0:
				GameObject luci = Instantiate(Resources.Load("MiniGame/Luci_Wow")) as GameObject;
				break;
			case 1:
				GameObject lucib = Instantiate(Resources.Load("MiniGame/Luci_Good")) as GameObject;
				break;
			default:
				GameObject lucic = Instantiate(Resources.Load("MiniGame/Luci_Bad")) as GameObject;
				break;
			}
		}
	}
	//clearing character image; multiple version.
	private void ClearCharacter()
	{
		GameObject[] avatar = GameObject.FindGameObjectsWithTag("MiniGameAvatar");
		foreach(GameObject avtr in avatar)
			Destroy(avtr);
	}
}
