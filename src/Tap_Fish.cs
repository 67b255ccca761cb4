/*
 * Runs a fishing feature in two modes, picked by the loaded scene name: the player's own scene and
 * a friend's scene. Each server call is a WWW request finished in a coroutine that updates fields
 * and UI. A round goes: start tap, a server call that spends a float (home) or registers the visit
 * (friend), a random fish request, then the minigame, whose success or failure callback refetches
 * yacht info. updateInfo stores the level, float counts, countdown and upgrade costs, which feed
 * isPlayable, the float display, the upgrade dialog and the countdown in Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tap_Fish : MonoBehaviour
{
	public UIButton ButtonFishingStart;
    public UIButton ButtonYachtUpgrade;

    public GameObject FloatSlot;
	public GameObject[] FloatList;

    public GameObject FishingMiniGame;
	
	public GameObject Fished;
	public SpriteText FishedName;
	public SpriteText FishedLength;
	public SpriteText FishedRank;
	public SpriteText FishedDate;
    public SpriteText RemainChargeTime;
    public SpriteText YachtLevel;
    /// <summary>
    /// Cap for the yacht level: updateInfo clamps the server level to it and hides the upgrade
    /// button there, and delegateYachtUpgrade opens no dialog at or above it.
    /// </summary>
    public int MaxYachtLevel;

	private UID_Info m_uid;
	private FishingMiniGameManager m_fishMiniGameManager;
	private PlayerManager m_playerManager;

	private int m_yachtLevel;

    private int m_maxFloatCount;
    /// <summary>
    /// Floats left at home; isPlayable needs it above zero and updateFloatUnSync shows that many
    /// entries of FloatList.
    /// </summary>
    private int m_remainFloatCount;
	
	/// <summary>
	/// Set when a start tap is accepted and cleared once the fish data is shown, a request fails or
	/// the round ends; while set, both button delegates ignore taps.
	/// </summary>
	private bool m_isActiveMinigame;
	
	private int m_fishID;
	private string m_fishName;
	private float m_fishLength;
	/// <summary>
	/// Countdown in seconds at home and in hours in a friend's scene; Update lowers it by one per
	/// elapsed second or per 3600 seconds.
	/// </summary>
	private float m_remainTime;
    private int m_frameTimePerSec;
    /// <summary>
    /// Keeps leftover time between ticks; subtracting the step instead of zeroing holds the rate at
    /// one tick per step even with long frames.
    /// </summary>
    private float m_elapsedTime;
	
	private GameObject m_loadingIcon;
	private GameObject m_panel;

    private int m_frameNextTime;

    private int m_coinByUpgradeYacht;
    private int m_cashByUpgradeYacht;
    private string MyCountry;

	void Awake()
	{
		// Cached in Awake so the request builders called from Start already have the base URL and
		// ids.
		m_uid = GameObject.Find("UID").GetComponent<UID_Info>();
	}

	// Use this for initialization
	void Start ()
	{
		m_yachtLevel = 0;
		m_remainTime = 0.0f;
        m_frameTimePerSec = 0;
        m_maxFloatCount = 0;
        m_remainFloatCount = 0;

        m_coinByUpgradeYacht = 0;
        m_cashByUpgradeYacht = 0;

        ButtonFishingStart.AddInputDelegate(delegateFishingStart);
        ButtonYachtUpgrade.AddInputDelegate(delegateYachtUpgrade);

        // Hides the minigame first so it stays out of view until fish data arrives.
        disableMinigame();

        m_fishMiniGameManager = FishingMiniGame.GetComponent<FishingMiniGameManager>();
		m_isActiveMinigame = false;

        // initUI runs before getYachtInfo because it hides the start button and timer, and only
        // the server reply shows them again.
        initUI();
		getYachtInfo();

        if (isHomeTown())
        {
            m_playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
        }
        MyCountry = GameObject.Find("UID").GetComponent<UID_Info>().Country;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// Home example: from 3 with steady frames, each full second drops it to 2, 1, 0; reaching
		// 1 makes updateRamainTime refetch yacht info so the server can report recharged floats.
		if(m_remainTime > 0.0f)
		{
            m_frameTimePerSec++;
            m_elapsedTime += Time.deltaTime;

            if (isHomeTown())
            {
                m_frameNextTime = 1;
            }
            else
            {
                m_frameNextTime = 3600;
            }

            if (m_elapsedTime >= m_frameNextTime)
            {
                m_elapsedTime -= m_frameNextTime;
                m_remainTime -= 1;
                updateRamainTime();
            }
        }
        else
        {
            // With no countdown the text is refreshed every frame; in a friend's scene a value
            // that fell below zero triggers getFriendYachtInfo, whose reply clamps it back to
            // zero.
            updateRamainTime();
        }
	}

    private void LateUpdate()
    {
        if (isHomeTown() == true)
        {
            // Runs after Update and after coroutines resume, so the floats shown match the count
            // from this frame's replies.
            updateFloatUnSync();
        }
    }

    /// <summary>
    /// Puts the panel into a waiting state: start button and timer hidden, catch widgets cleared
    /// then shown, and at home all floats plus the upgrade button shown until the server count
    /// arrives.
    /// </summary>
    private void initUI()
    {
        ButtonFishingStart.Hide(true);
        ButtonYachtUpgrade.Hide(true);

        Fished.active = false;
        FishedName.Hide(true);
        FishedLength.Hide(true);
        FishedRank.Hide(true);
        RemainChargeTime.Hide(true);
        FishedDate.Text = string.Empty;

        if (isHomeTown())
        {
            if (ButtonYachtUpgrade.IsHidden())
            {
                ButtonYachtUpgrade.Hide(false);
            }

            for (int i = 0; i < FloatList.Length; ++i)
            {
                if (FloatList[i].active == false)
                {
                    FloatList[i].active = true;
                }
            }
        }

        Fished.active = true;
        FishedName.Hide(false);
        FishedLength.Hide(false);
        FishedRank.Hide(false);
    }
	
	/// <summary>
	/// Formats m_remainTime: at home 125 gives minute 2 and second 125 - 120 = 5, shown as "2m 5s";
	/// in a friend's scene the raw value followed by h.
	/// </summary>
	private void updateRamainTime()
	{
		string text = string.Empty;

        if (isHomeTown() == true)
        {
            // Exact compare: a countdown from a whole number passes 1.0 once, one tick before
            // zero.
            if (m_remainTime == 1.0f)
            {
                getYachtInfo();
            }

            int minute = (int)(m_remainTime / 60);
            int second = (int)(m_remainTime) - (minute * 60);

            text = minute.ToString() + "m " + second.ToString() + "s";
        }
        else
        {
            if (m_remainTime  < 0.0f)
            {
                getFriendYachtInfo();
            }

            text = m_remainTime.ToString() + "h";
        }
		
		RemainChargeTime.Text = text;
	}

    /// <summary>
    /// Acts only on a release-type event with no start request in flight, so a second tap cannot
    /// spend a second float.
    /// </summary>
    private void delegateFishingStart(ref POINTER_INFO ptr)
    {
        if (!m_isActiveMinigame && IsButtonRelease(ptr.evt))
        {
            if (isPlayable() == true)
            {
		        m_isActiveMinigame = true;
		        ButtonFishingStart.Hide(true);
                ButtonYachtUpgrade.Hide(true);
                
                // These stay up until the fish data or a failure path destroys them.
                m_loadingIcon = GameObject.Instantiate(Resources.Load("FishGame/Icon_Loading")) as GameObject;
                m_panel = GameObject.Instantiate(Resources.Load("FishGame/Panel")) as GameObject;
                
                runMinigame();
            }
            else if (isHomeTown() == true)
            {
				// At home with no floats a warning prefab is shown instead; in a friend's scene a
				// tap during the countdown does nothing.
				GameObject tempObject = GameObject.Instantiate(Resources.Load("FishGame/Warning_FishGame_BuyFloat")) as GameObject;
            }
        }
    }

    private void delegateYachtUpgrade(ref POINTER_INFO ptr)
    {
        Debug.Log(IsButtonRelease(ptr.evt));
        if (!m_isActiveMinigame && IsButtonRelease(ptr.evt))
        {
            // The dialog gets the costs and level stored by the last updateInfo; the upgrade
            // itself is not sent from here.
            if (m_yachtLevel < MaxYachtLevel)
            {
                upgradeYacht();
            }
        }
    }
	
	/// <summary>
	/// Home needs at least one float; a friend's yacht is playable only at a countdown of exactly
	/// zero, which waitRoutineFriendYachtInfo ensures by clamping negatives.
	/// </summary>
	private bool isPlayable()
	{
		bool ret = false;
		
		if(isHomeTown() == true)
		{
			if(m_remainFloatCount > 0)
			{
				ret = true;
			}
		}
		else
		{
			if(m_remainTime == 0)
			{
				ret = true;
			}
		}
		
		return ret;
	}
	
	/// <summary>
	/// Both branches lead to getFishedInfo once their server reply succeeds.
	/// </summary>
	private void runMinigame()
	{
        if (isHomeTown())
        {
            updateToServerYachtInfo(false);
        }
        else
        {
            updateToServerFriendYachtInfo();
        }
    }
	
	private bool IsButtonRelease(POINTER_INFO.INPUT_EVENT evt)
	{
		// Any of these three events counts as a press; other event kinds are ignored.
		return evt == POINTER_INFO.INPUT_EVENT.TAP || evt == POINTER_INFO.INPUT_EVENT.RELEASE || evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
	}
	
	/// <summary>
	/// Shifts y by a relative offset, unlike the two methods below, which set absolute values.
	/// </summary>
	private void updateMinigamePositionY(float positionY)
	{
		Vector3 pos = FishingMiniGame.transform.position;
		pos.y += positionY;
		FishingMiniGame.transform.position = pos;
		
		Debug.Log("I");
	}
	
	/// <summary>
	/// Sets y to the hidden position, 500 units below the one visibleMinigame uses; x and z are
	/// kept.
	/// </summary>
	private void disableMinigame()
	{
		Vector3 pos = FishingMiniGame.transform.position;
		pos.y = -590.5f;
		FishingMiniGame.transform.position = pos;
	}
	
	private void visibleMinigame()
	{
		Vector3 pos = FishingMiniGame.transform.position;
        pos.y = -90.5f;
		FishingMiniGame.transform.position = pos;
	}
	
	private void upgradeYacht()
	{
		GameObject targetObject = GameObject.Instantiate(Resources.Load("FishGame/Warning_FishGame_BoatUpgrade")) as GameObject;
		Warning_FishGame_BoatUpgrade warningFishGame_BoatUpgrade = targetObject.GetComponent<Warning_FishGame_BoatUpgrade>();
		warningFishGame_BoatUpgrade.SetCost(m_coinByUpgradeYacht, m_cashByUpgradeYacht, m_yachtLevel);
	}

    private void getYachtInfo()
    {
        // The friend's fid goes into the same day_id parameter that carries the player's dayId at
        // home.
        string fid_or_uid = string.Empty;
        if (isHomeTown() == true)
        {
            fid_or_uid = m_uid.dayId;
        }
        else
        {
            fid_or_uid = m_uid.fid;
        }

        string url = m_uid.url + "yacht.php?day_id=" + fid_or_uid;

        WWW www = new WWW(url);
        StartCoroutine(waitRoutineYachtInfo(www));
    }
	
	private void getFishedInfo()
	{
		// Uses the player's dayId in both modes.
		string url = m_uid.url + "fishing_random.php?day_id=" + m_uid.dayId;
		
		WWW www = new WWW(url);
		StartCoroutine(waitRoutineFishedInfo(www));
	}

    private void getFriendYachtInfo()
    {
        // Sends the player's dayId and the friend's fid; the reply carries remain_hour for the
        // friend's yacht.
        string url = m_uid.url + "friend_fishing.php?day_id=" + m_uid.dayId + "&friend_id=" + m_uid.fid;

        WWW www = new WWW(url);
        StartCoroutine(waitRoutineFriendYachtInfo(www));
    }

    private void updateToServerFriendYachtInfo()
    {
        string url = m_uid.url + "friend_fishing_update.php?day_id=" + m_uid.dayId + "&friend_id=" + m_uid.fid;

        WWW www = new WWW(url);
        StartCoroutine(waitRoutineUpdateToServerFriendYacht(www));
    }

	/// <summary>
	/// Reports the fish id and length stored by the last fish reply; only a reply of 1 refetches
	/// yacht info to show it.
	/// </summary>
	public void updateToServerFishedInfo()
	{
		string url = m_uid.url + "fishing_update.php?day_id=" + m_uid.dayId + "&fish_id=" + m_fishID + "&fish_length=" + m_fishLength;
			
		WWW www = new WWW(url);
		StartCoroutine(waitRoutineUpdateToServer(www));
	}

    private void updateToServerYachtInfo(bool isLevelUp)
	{
		// The completion coroutine branches on the same flag that picks level_up or float_sub.
		string url = m_uid.url + "yacht_update.php?day_id=" + m_uid.dayId + "&mode=";
        if (isLevelUp)
        {
            url += "level_up";
        }
        else
        {
            url += "float_sub";
        }
		
		WWW www = new WWW(url);
        StartCoroutine(waitRoutineUpdateToServerYachtInfo(www, isLevelUp));
	}

    private void hasYacht()
    {
        string url = m_uid.url + "yacht_cnt.php?day_id=" + m_uid.dayId;
        
        WWW www = new WWW(url);
        StartCoroutine(waitRoutineHasYacht(www));
    }

    /// <summary>
    /// Friend scene: a reply of Y shows the timer and shows the start button only with no countdown
    /// left; any other reply hides both; a network error changes nothing.
    /// </summary>
    private IEnumerator waitRoutineHasYacht(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string message = www.text;

            if (message == "Y")
            {
                if (m_remainTime > 0.0f)
                {
                    ButtonFishingStart.Hide(true);
                }
                else
                {
                    ButtonFishingStart.Hide(false);
                }
                RemainChargeTime.Hide(false);
            }
            else
            {
                ButtonFishingStart.Hide(true);
                RemainChargeTime.Hide(true);
            }
        }

        www.Dispose();
    }
	
	private IEnumerator waitRoutineFishedInfo(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			// fish_id, fish_name and fish_length must all be present and numeric where parsed;
			// otherwise this throws and the coroutine ends.
			Hashtable fishedInfo = MiniJSON.jsonDecode(www.text) as Hashtable;
			m_fishID = int.Parse(fishedInfo["fish_id"].ToString());
			m_fishName = fishedInfo["fish_name"].ToString();
			m_fishLength = float.Parse(fishedInfo["fish_length"].ToString());
			
			bool isPlayable = false;
			if (isHomeTown())
			{
				isPlayable = true;
			}
			else if (!isHomeTown())
			{
				isPlayable = true;
			}
			
			if (isPlayable)
			{
				// Needs a scene object named UI_FishGame_Main(Clone); EnableBlock pairs with
				// DisableBlock in finishedMinigame.
				FishGameButtonController fgc = GameObject.Find("UI_FishGame_Main(Clone)").GetComponent<FishGameButtonController>();
				fgc.EnableBlock();
				
				visibleMinigame();
				m_fishMiniGameManager.SetFishInfo(m_fishName, m_fishLength);
				m_fishMiniGameManager.DoReady();
				// The flag clears once the minigame is ready; from here its success or failure
				// callback ends the round.
				m_isActiveMinigame = false;
			}
			
			Destroy(m_loadingIcon);
			Destroy(m_panel);
		}
		else
		{
			// Failure zeroes the stored fish and refetches yacht info, whose reply shows the start
			// button again at home.
			m_fishID = 0;
			m_fishName = string.Empty;
			m_fishLength = 0.0f;
			m_isActiveMinigame = false;
			Destroy(m_loadingIcon);
			Destroy(m_panel);
			getYachtInfo();
		}
		
		www.Dispose();
	}
	
	private IEnumerator waitRoutineUpdateToServer(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			string ret = www.text;
			// Only the exact reply 1 counts as saved.
			if (ret == "1")
			{
				getYachtInfo();
			}
		}
		
		www.Dispose();
	}
	
	private IEnumerator waitRoutineYachtInfo(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
            string response = www.text;
            // A reply of 0 means no yacht data and leaves fields and UI unchanged.
            if (response != "0")
            {
                Hashtable yachtInfo = MiniJSON.jsonDecode(response) as Hashtable;
                updateInfo(yachtInfo);
            }
		}
		
		www.Dispose();
	}

    private IEnumerator waitRoutineUpdateToServerYachtInfo(WWW www, bool isLevelUp)
    {
        yield return www;

        if (www.error == null)
        {
            // float_sub success goes on to pick a fish; level_up success only refreshes level and
            // costs.
            if (isLevelUp == false)
            {
                getFishedInfo();
            }
            else
            {
                getYachtInfo();
            }
        }
        else
        {
            // Undoes the start: clears the flag, removes the loading UI and refetches so the
            // buttons come back.
            m_isActiveMinigame = false;
            Destroy(m_loadingIcon);
            Destroy(m_panel);
            getYachtInfo();
        }

        www.Dispose();
    }

    private IEnumerator waitRoutineFriendYachtInfo(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string response = www.text;
            if (response != "0")
            {
                Hashtable yachtInfo = MiniJSON.jsonDecode(response) as Hashtable;

                // A negative remain_hour becomes 0, which makes isPlayable true; a reply of 0 also
                // means no countdown.
                float remainTime = float.Parse(yachtInfo["remain_hour"].ToString());

                if (remainTime < 0.0f)
                {
                    remainTime = 0.0f;
                }

                m_remainTime = remainTime;
            }
            else
            {
                m_remainTime = 0.0f;
            }

            // The timer text is set first, then hasYacht decides whether the start button and
            // timer show.
            updateRamainTime();
            hasYacht();
        }

        www.Dispose();
    }

    private IEnumerator waitRoutineUpdateToServerFriendYacht(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string ret = www.text;
            if (ret == "1")
            {
                getFishedInfo();
            }
            else
            {
                // Any reply other than 1 cancels the start like a failed request.
                m_isActiveMinigame = false;
                Destroy(m_loadingIcon);
                Destroy(m_panel);
                getYachtInfo();
            }
        }
        else
        {
            m_isActiveMinigame = false;
        }

        www.Dispose();
    }

    private bool isHomeTown()
    {
        // Only the scene named Level counts as home; every other scene takes the friend branches.
        return (Application.loadedLevelName == "Level");
    }

    /// <summary>
    /// Shows the first m_remainFloatCount floats, hides the rest: 5 floats with a count of 2 shows
    /// indices 0 and 1; a count of 0 hides all.
    /// </summary>
    private void updateFloatUnSync()
    {
        for (int i = 0; i < FloatList.Length; ++i)
        {
            if (i <= m_remainFloatCount - 1)
            {
                FloatList[i].active = true;
            }
            else
            {
                FloatList[i].active = false;
            }
        }
    }
	
	/// <summary>
	/// Shared end of a round: lifts the input block, brings back the upgrade button at home, hides
	/// the minigame and refetches yacht info, which refreshes the float count and last catch.
	/// </summary>
	private void finishedMinigame()
	{
		FishGameButtonController fgc = GameObject.Find("UI_FishGame_Main(Clone)").GetComponent<FishGameButtonController>();
		fgc.DisableBlock();

        if (isHomeTown())
        {
            if (ButtonYachtUpgrade.IsHidden())
            {
                ButtonYachtUpgrade.Hide(false);
            }
        }

		disableMinigame();
		m_isActiveMinigame = false;
		getYachtInfo();
	}
	
	private void updateInfo(Hashtable info)
	{
		// All seven keys are parsed before the mode check, so even a friend's reply needs every
		// field; a missing key throws.
		string fish_name = info["fish_name"].ToString();
		string fish_get_date = info["fish_get_date"].ToString();
		float fish_length = float.Parse(info["fish_length"].ToString());
		float fish_rank = float.Parse(info["fish_rank"].ToString());
		int yacht_gold = int.Parse(info["yacht_gold"].ToString());
		int yacht_cash = int.Parse(info["yacht_cash"].ToString());
		int yacht_level = int.Parse(info["yacht_level"].ToString());
		
		m_yachtLevel = yacht_level;

        if (isHomeTown())
        {
            // At the cap the level is clamped and the upgrade button hidden; below it the button
            // is shown.
            if (m_yachtLevel >= MaxYachtLevel)
            {
                m_yachtLevel = MaxYachtLevel;
                if (!ButtonYachtUpgrade.IsHidden())
                {
                    ButtonYachtUpgrade.Hide(true);
                }
            }
            else
            {
                if (ButtonYachtUpgrade.IsHidden())
                {
                    ButtonYachtUpgrade.Hide(false);
                }
            }
			
			int currentFloatCount = int.Parse(info["current_float_count"].ToString());
			int maxFloatCount = int.Parse(info["max_float_count"].ToString());
			float remainTime = float.Parse(info["remain_time"].ToString());
			
			// A full float count stops the countdown: 3 of 3 floats gives 0 even if remain_time is
			// 40.
			if (currentFloatCount >= maxFloatCount)
			{
                m_remainTime = 0.0f;
			}
			else
			{
				m_remainTime = remainTime;
			}
			
			m_maxFloatCount = maxFloatCount;
			m_remainFloatCount = currentFloatCount;
			
			m_coinByUpgradeYacht = yacht_gold;
			m_cashByUpgradeYacht = yacht_cash;
			
			// Shown even with zero floats; a tap then brings up the buy-float warning through
			// isPlayable.
			ButtonFishingStart.Hide(false);
			RemainChargeTime.Hide(false);
		}
		
		YachtLevel.Text = m_yachtLevel.ToString();
		
		updateRamainTime();
		
		// none means no catch yet; otherwise the texture is loaded from FishGame/FishIMG by that
		// name, and a missing resource gives a null texture.
		if (fish_name != "none")
		{
			Fished.active = true;
			Fished.renderer.material.mainTexture = Resources.Load("FishGame/FishIMG/" + fish_name, typeof(Texture)) as Texture;
			// MyCountry picks the text: ENG, CHN, and any other value takes the last option; the
			// Trash names and any unknown name share the default branch.
			switch (fish_name)
			{
                case "Fish01":
                        if (MyCountry == "ENG") { FishedName.Text = "Boarfish"; } else if (MyCountry == "CHN") { FishedName.Text = "帆鳍鱼"; } else { FishedName.Text = "줄돔"; }
					break;
                case "Fish02":
                        if (MyCountry == "ENG") { FishedName.Text = "FlatFish"; } else if (MyCountry == "CHN") { FishedName.Text = "FlatFish"; } else { FishedName.Text = "광어"; }
					break;
                case "Fish03":
                        if (MyCountry == "ENG") { FishedName.Text = "Porgy"; } else if (MyCountry == "CHN") { FishedName.Text = "Porgy"; } else { FishedName.Text = "우럭"; }
					break;
					
				case "Trash01":
				case "Trash02":
				case "Trash03":
				default:
                        if (MyCountry == "ENG") { FishedName.Text = "Trash"; } else if (MyCountry == "CHN") { FishedName.Text = "Trash"; } else { FishedName.Text = "쓰레기"; }
					break;
			}
			FishedLength.Text = fish_length.ToString() + "cm";

            // fish_rank is scaled by 100, so 0.25 shows as Top 25 %.
            if (MyCountry == "ENG") { FishedRank.Text = "Top " + (fish_rank*100).ToString() + " %"; } else if (MyCountry == "CHN") { FishedRank.Text = "排名 " + (fish_rank*100).ToString() + " %"; } else { FishedRank.Text = "상위 " + (fish_rank*100).ToString() + " %"; }
			FishedDate.Text = fish_get_date;
		}
		else
		{
			Fished.active = false;
            if (MyCountry == "ENG") { FishedLength.Text = "You have no fish."; } else if (MyCountry == "CHN") { FishedLength.Text = "没有钓的鱼."; } else { FishedLength.Text = "잡은 물고기가 없습니다."; }
			FishedName.Text = string.Empty;
			FishedRank.Text = string.Empty;
			FishedDate.Text = string.Empty;
		}

        // A friend's countdown comes from a second request, so this chains into
        // getFriendYachtInfo.
        if (!isHomeTown())
        {
            getFriendYachtInfo();
        }
	}
	
	public bool IsActiveMinigame()
	{
		return m_isActiveMinigame;
	}
	
	/// <summary>
	/// Success and failure run the same cleanup; nothing here tells them apart.
	/// </summary>
	public void DoMinigameSuccess()
	{
		finishedMinigame();
	}
	
	public void DoMinigameFailed()
	{
		finishedMinigame();
	}

    public void UpdateYachtInfo()
    {
        getYachtInfo();
    }

    /// <summary>
    /// Returns -1 when max floats or the countdown is zero; otherwise missing floats times the
    /// whole part of m_remainTime: max 5, current 3, remain 120.7 gives 2 * 120 = 240.
    /// </summary>
    public int GetRemainTimePerSecOfFull()
    {
        int ret = -1;

        if (m_maxFloatCount != 0 && m_remainTime != 0)
        {
            ret = (m_maxFloatCount - m_remainFloatCount) * ((int)m_remainTime);
        }

        return ret;
    }
}
