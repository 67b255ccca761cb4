/*
 * Confirmation prompt for a like-for-cash exchange. SetMessage stores the text and a tier code of
 * 1, 2 or 3. On click, the code is read from the parent's component, the matching CashTrade
 * exchange starts and the parent prompt is destroyed.
 */
using UnityEngine;

public class Ranking_CashTrade_JustFinish : MonoBehaviour
{
    public SpriteText msgText;
    private int type;

    public void SetMessage(string msg, int change_type)
    {
        msgText.Text = msg;
        type = change_type;
    }
    public int typeReturn()
    {
        return type;
    }

    void ClickButton()
    {
        // The clicked button is a child of the prompt. Any code other than 1 to 3 does nothing and
        // leaves the prompt open.
        Ranking_CashTrade_JustFinish rm = transform.parent.gameObject.GetComponent<Ranking_CashTrade_JustFinish>();
        type = rm.typeReturn();

        GameObject C300 = GameObject.Find("C300Btn");
        CashTrade CT = C300.GetComponent<CashTrade>();

        switch (type)
        {
            case 1:
                CT.Change_300();
                Destroy(transform.parent.gameObject);
                break;

            case 2:
                CT.Change_500();
                Destroy(transform.parent.gameObject);
                break;

            case 3:
                CT.Change_1000();
                Destroy(transform.parent.gameObject);
                break;
        }
    }
}
