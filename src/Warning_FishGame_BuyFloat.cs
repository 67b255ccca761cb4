/*
 * Popup that buys a full float charge for a fixed 5 cash. A tap compares the cash balance in
 * PlayerManager when the loaded scene is "Level", or in PlayerManagerC in any other scene. If the
 * balance is enough, it sends yacht_update.php with mode full_charge. A reply other than "0"
 * deducts 5 locally, and any successful reply refreshes the fish tab and closes the popup.
 */
using UnityEngine;
using System.Collections;

public class Warning_FishGame_BuyFloat : MonoBehaviour
{
    public UIButton		CashButton;				//	Cash로 버튼

    public SpriteText	Label_Msg;

    private PlayerManager	m_playerManager;
    private PlayerManagerC	m_playerManagerc;

    private Tap_Fish		m_tabFish;
    private	bool			m_enableCashButton;
    /// <summary>
    /// Price set to 5 in Start. Nothing else in this class changes it.
    /// </summary>
    int			m_cash;

    void Start() {
        m_playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
        m_tabFish = GameObject.Find("Tab_Fish(Clone)").GetComponent<Tap_Fish>();

        CashButton.AddInputDelegate(delegateUIButton);

        //	default
        m_enableCashButton = true;

        m_cash = 5;
    }

    private void delegateUIButton(ref POINTER_INFO ptr)
    {
        if (m_enableCashButton && isButtonRelease(ptr.evt))
        {
            tabButton();
        }
    }

    private bool isButtonRelease(POINTER_INFO.INPUT_EVENT evt)
    {
        return evt == POINTER_INFO.INPUT_EVENT.TAP ||
               evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
               evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
    }

    private void tabButton()
    {
		// The scene name only chooses which manager's balance is compared. The request and the
		// deduction always use PlayerManager.
		if(Application.loadedLevelName == "Level") {
	        if (m_playerManager.hasCash >= m_cash)
	        {
	            buyFloat();
	        }
	        else
	        {
	            // This shortage message is English for every country.
	            Label_Msg.Text = "Not enough Cash";

	            m_enableCashButton = false;
	            Invoke("updateMsgText", 1.0f);
	        }
		} else {
			if (m_playerManagerc.hasCash >= m_cash)
	        {
	            buyFloat();
	        }
	        else
	        {
	            Label_Msg.Text = "Not enough Cash";

	            m_enableCashButton = false;
	            Invoke("updateMsgText", 1.0f);
	        }
		}
    }

    /// <summary>
    /// Full Charge request
    /// </summary>
    private void buyFloat()
    {
        string requestURL = m_playerManager.dioUrl + "yacht_update.php?day_id=" + m_playerManager.dayId
                                                    + "&mode=full_charge";

        m_enableCashButton = false;
        WWW req = new WWW(requestURL);
        StartCoroutine(waitRoutineFullCharge(req));
    }

    private IEnumerator waitRoutineFullCharge(WWW www)
    {
        // A network error leaves the popup open. A "0" reply closes it without deducting anything.
        yield
        return www;
        if (www.error == null)
        {
            if (www.text != "0")
            {
                updateUserData();
            }

            closePopup();

        }
        else
        {
            m_enableCashButton = true;
        }
        www.Dispose();
    }

    //	보유 재화 갱신
    private void updateUserData()
    {
        // Local deduction of the fixed price. Example: 12 cash becomes 7.
        m_playerManager.hasCash -= m_cash;
        m_playerManager.UICash.Text_Cash.Text = m_playerManager.hasCash.ToString();
    }

    private void closePopup()
    {
        m_tabFish.UpdateYachtInfo();
        Destroy(gameObject);
    }

    private void updateMsgText()
    {
        m_enableCashButton = true;
    }
}
