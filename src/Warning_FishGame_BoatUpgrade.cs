/*
 * Popup that offers a boat upgrade paid in either cash or coin. The creator calls SetCost to fill
 * the prices, and the button handlers compare them with the PlayerManager balances. An affordable
 * tap sends yacht_update.php with mode lvl_up_c or lvl_up_g; a reply other than "0" deducts the
 * price locally, and any successful reply then refreshes the fish tab and destroys the popup. An
 * unaffordable tap shows a localized message and ignores both buttons for one second.
 */
using UnityEngine;
using System.Collections;

public class Warning_FishGame_BoatUpgrade : MonoBehaviour
{
    public UIButton		CashButton;				//	Cash로 버튼
    public UIButton		CoinButton;				//	Coin으로 버튼

    public SpriteText	Cash;
    public SpriteText	Coin;

    public SpriteText	Message;

    /// <summary>
    /// Prices set by SetCost. They stay zero until SetCost runs, and any balance of zero or more
    /// passes the affordability check against a zero price.
    /// </summary>
    private	int			m_cash;
    private int			m_coin;
    private	int			m_yachtLevel;

    private PlayerManager	m_playerManager;
    private Tap_Fish		m_tabFish;
    /// <summary>
    /// Cleared together after an unaffordable tap, so both buttons ignore taps until
    /// updateButtonText restores them one second later.
    /// </summary>
    private	bool			m_enableCashButton;
    private	bool			m_enableCoinButton;

    // Use this for initialization
	void Start () {
        m_playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
        m_tabFish = GameObject.Find("Tab_Fish(Clone)").GetComponent<Tap_Fish>();

        CashButton.AddInputDelegate(delegateUIButton);
        CoinButton.AddInputDelegate(delegateUIButton);

        m_enableCashButton = m_enableCoinButton = true;
        Message.Text = string.Empty;
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    ///  보트 업그레이드
    /// </summary>
    private void upgradeBoat(bool isCash)
    {
        // The request carries only the day id and the payment mode. Cash sends lvl_up_c and coin
        // sends lvl_up_g.
        string requestURL = m_playerManager.dioUrl + "yacht_update.php?day_id=" + m_playerManager.dayId
                                                    + "&mode=";
        if (isCash)
            requestURL += "lvl_up_c";
        else
            requestURL += "lvl_up_g";

        m_enableCashButton = m_enableCoinButton = false;
        WWW	req = new WWW(requestURL);
        StartCoroutine(waitRoutineUpgradeBoat(req, isCash));
    }

    /// <summary>
    /// On a network error nothing changes and the popup stays open. On a "0" reply no balance is
    /// deducted, but the popup still closes.
    /// </summary>
    private IEnumerator waitRoutineUpgradeBoat(WWW www, bool isCash)
    {
        yield return www;
        if (www.error == null)
        {
            if (www.text != "0")
            {
                updateUserData(isCash);
            }
            ClosePopup();
        }
        else
        {
            m_enableCashButton = m_enableCoinButton = true;
        }
        www.Dispose();
    }

    //	보유 재화 갱신
    private void updateUserData(bool isCash)
    {
        // Deducts the known price locally instead of reading a balance from the reply. Example:
        // 120 cash with a price of 30 shows 90.
        if (isCash)
        {
            m_playerManager.hasCash -= m_cash;
            m_playerManager.UICash.Text_Cash.Text = m_playerManager.hasCash.ToString();
        }
        else
        {
            m_playerManager.hasCoin -= m_coin;
            m_playerManager.UICoin.Text_Coin.Text = m_playerManager.hasCoin.ToString();
        }
    }

    private void ClosePopup()
    {
        m_tabFish.UpdateYachtInfo();
        Destroy(gameObject);
    }

    private void delegateUIButton(ref POINTER_INFO ptr)
    {
        POINTER_INFO.INPUT_EVENT evt = ptr.evt;
        IUIObject	target = ptr.targetObj;

        // Acts on TAP, RELEASE and RELEASE_OFF events, and only while the pressed button's flag is
        // set.
        if (isButtonRelease(evt))
        {
            if (target == CashButton &&
                m_enableCashButton)
            {
                ButtonCash();
            }
            else if (target == CoinButton &&
                    m_enableCoinButton)
            {
                ButtonCoin();
            }
        }
    }

    private bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt)
    {
        return evt == POINTER_INFO.INPUT_EVENT.TAP ||
               evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
               evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
    }


    private void ButtonCash()
    {
        if (m_playerManager.hasCash >= m_cash)
        {
            upgradeBoat(true);	//	보트 업그레이드
        }
        else
        {
            // Country "ENG" gets English text; every other code falls back to Korean.
            string country = GameObject.Find("UID").GetComponent<UID_Info>().Country;
            if (country == "ENG")
            {
                Message.Text = "Not enough Cash";
            }
            else
            {
                Message.Text = "캐쉬가 부족합니다.";
            }

            m_enableCashButton = false;
            m_enableCoinButton = false;
            // After one second updateButtonText clears the message and re-enables both buttons.
            Invoke("updateButtonText", 1.0f);
        }
    }

    private void ButtonCoin()
    {
        if (m_playerManager.hasCoin >= m_coin)
        {
            upgradeBoat(false);	//	보트 업그레이드
        }
        else
        {
            string country = GameObject.Find("UID").GetComponent<UID_Info>().Country;
            if (country == "ENG")
            {
                Message.Text = "Not enough Coin";
            }
            else
            {
                Message.Text = "코인이 부족합니다.";
            }

            m_enableCashButton = false;
            m_enableCoinButton = false;
            Invoke("updateButtonText", 1.0f);
        }
    }

	//	버튼 텍스트 갱신
    private void updateButtonText()
    {
        Message.Text = string.Empty;
        m_enableCashButton = m_enableCoinButton = true;
        Coin.Text = m_coin.ToString();
        Cash.Text = m_cash.ToString();
    }

    /// <summary>
    /// Stores the prices and writes them onto the labels at once. Call this before the player can
    /// tap, because Start sets no prices.
    /// </summary>
    public void SetCost(int coin, int cash, int yachtLevel)
    {
        m_cash = cash;
        m_coin = coin;
        m_yachtLevel = yachtLevel;
        updateButtonText();
    }
}
