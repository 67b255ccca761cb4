/*
 * Each CallWindow call toggles the trade window: it destroys the live "TradeWindow(Clone)" if
 * there is one, otherwise loads Trade/TradeWindow and, when TutorialReturn() gives "TQ_015" during
 * an active quest, turns the tutorial circle off.
 */
using UnityEngine;


public class CallTradeWindow : MonoBehaviour {

    void CallWindow()
    {
        if (GameObject.Find("TradeWindow(Clone)"))
        {
            Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
        }
        else
        {
            GameObject window = Instantiate(Resources.Load("Trade/TradeWindow")) as GameObject;

            TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
            QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

            if (tm.TutorialReturn() == "TQ_015" && qm.isQuesting)
            {

                tm.CircleOff();
            }
        }
    }
}
