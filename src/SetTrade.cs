/*
 * Starts a trade run and handles its prompts. TradeReady shows a not-ready notice or a question
 * prompt; Trade then sends coin when InCoin is above zero, otherwise fish, through RequestTrade,
 * which posts the amount as JSON and, on a "Y" reply, deducts it from PlayerManager and plays the
 * departure effect and any tutorial reward. JustFinish sets the immediate-finish message from
 * TimeCalc.ImmediatelyCash. AddAction posts player totals and one action to the map endpoint and
 * leaves the reply to WaitRoutineOfAddAction.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;
using System.Text;

public class SetTrade : MonoBehaviour {

    public SpriteText InCoin; //수출할 코인을 보여줌
    public SpriteText InFish; //수출할 피쉬를 보여줌

    public SpriteText CoinPrice;
    public SpriteText FishPrice;

    Hashtable test = new Hashtable();

    public void Trade()
    {
        // Coin has priority: the fish amount is only sent when the coin text parses to zero or
        // less. long.Parse throws on text that is not a whole number, so both labels must hold
        // digits.
        if (long.Parse(InCoin.text) > 0)
        {
            StartCoroutine(RequestTrade("coin", long.Parse(InCoin.text)));
        }
        else
        {
            StartCoroutine(RequestTrade("fish", long.Parse(InFish.text)));
        }

        
    }

    public IEnumerator RequestTrade(string e_type, long e_count)
    {

        GameObject ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        Hashtable postData = new Hashtable();

        string ex_type = e_type;
        long ex_count = e_count;

        postData.Add("export_type", ex_type);
        postData.Add("export_count", ex_count);

        // The body is the JSON object {export_type, export_count}; Content-Length is set from the
        // UTF-8 byte count, not the string length.
        string jData = MiniJSON.jsonEncode(postData);

        byte[] bytes = Encoding.UTF8.GetBytes(jData);
        Hashtable postHeader = new Hashtable();
        postHeader.Add("Content-Type", "application/json");
        postHeader.Add("Content-Length", bytes.Length);

        string url = uinfo.url + "market_exchange_start.php?day_id=" + uinfo.dayId;

        WWW www = new WWW(url,bytes,postHeader);
        yield return www;

        // A transport error and any reply other than the literal "Y" both end in the Warning_Error
        // prefab; only "Y" spends the currency.
        if (www.error != null)
        {
            Debug.Log("Trade Request Error : " + www.error);
            GameObject fail = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
        }
        else if (www.text == "Y")
        {
            //교역선 출항 시그널 서버 전송

            //플레이어 매니저 바인딩
            GameObject objpm = GameObject.Find("PlayerManager");
            PlayerManager pm = objpm.GetComponent<PlayerManager>();

            //은화나 수산물로 나눠 사용한 재화를 정산
            if (e_type == "coin")
            {
                // Currency is taken from PlayerManager only after the server accepts, so a
                // rejected request leaves the local totals untouched.
                pm.UseCoin((int)e_count);
            }
            else
            {
                pm.UseFish((int)e_count);
            }
            //서버 적재 성공 알림
            GameObject success = Instantiate(Resources.Load("Trade/Warning_TradeOK")) as GameObject;

            //출항 효과 보여주기
            GameObject shipeffect = Instantiate(Resources.Load("Trade/TradeShipOut")) as GameObject;

            //튜토리얼일 경우 
            TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();

            // This checks currentTutorialId directly and, unlike TradeReady, does not require an
            // active quest.
            if (tm.currentTutorialId == "TQ_015")
            {//튜토리얼에서 생성된 두번째 트윈도우였을 경우
                tm.CircleOff();

                //성공적으로 교역을 시작했습니다! 라고 튜토리얼 보상 창 생성
                GameObject tutorial_success = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
                Tutorial_Reward tr = tutorial_success.GetComponent<Tutorial_Reward>();
                // Shifts the reward window by -30 on z from its prefab position.
                tr.transform.position = new Vector3(tr.transform.position.x, tr.transform.position.y, tr.transform.position.z - 30.0f);

                // Reward text is picked by UID_Info.Country: "ENG", "CHN", and anything else falls
                // to the Korean text; the numeric arguments are the same in every branch.
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                {
                    tr.Setting(3, "Let's hope that the merchant vessel comes back soon!", 1850, 60L, 3);
                }
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                {
                    tr.Setting(3, "商船马上满载着回来 \n帅哥能不能交易呢？", 1850, 60L, 3);
                }
                else
                {
                    tr.Setting(3, "무역선을 보냈으니, 조금 있으면 우리가 원하는 것을 싣고 오겠군요. \n멋진 훈남은 무역이 안되나?", 1850, 60L, 3);
                }
                
                
                //무조건 하단으로 고정
                PanelButtonHidden pbh = GameObject.Find("UICenter_tr").GetComponent<PanelButtonHidden>();
                pbh.ClickButton();
            }

        }
        else
        {
            //실패였을 경우 알림 
            //15개 이하로 넣거나, 서버 오류 등
            GameObject success = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
        }

        // The request is disposed on every path that reaches this point, errors included.
        www.Dispose();
    }

    /// <summary>
    /// Shows the immediate-finish warning, then rewrites the Button_immediately message with the
    /// cash cost from TimeCalc.ImmediatelyCash, which reflects the remaining time only once that
    /// timer has been started.
    /// </summary>
    void JustFinish()
    {
        GameObject justfinish = Instantiate(Resources.Load("Trade/Warning_JustFinish")) as GameObject;
        
        //즉시 완료 금액 설정
        GameObject ti = GameObject.Find("Remain_Trade_Time");
        TimeCalc tc = ti.GetComponent<TimeCalc>();

        GameObject sti = GameObject.Find("Button_immediately");
        Trade_immediately ti2 = sti.GetComponent<Trade_immediately>();
        if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
        {
            ti2.ChangeMsg("Come back merchant vessel?\n(This will cost "+tc.ImmediatelyCash()+" Cash)");
        }
        else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
        {
            ti2.ChangeMsg("Come back merchant vessel?\n(This will cost " + tc.ImmediatelyCash() + " Cash)");
        }
        else
        {
            ti2.ChangeMsg("무역 활동을 바로 끝내시겠습니까?\n" + tc.ImmediatelyCash() + " 캐시를 사용하여 바로 끝낼 수 있습니다.");
        }
    }

    void TradeReady()
    {//코인이나 피시양이 보내기전과 후가 같으면 교역 메시지
        // Only the exact text "0" counts as empty, so any other text in the labels, blank
        // included, goes to the question prompt.
        if (InCoin.text == "0" && InFish.text == "0")
        {
			GameObject success = Instantiate(Resources.Load("Trade/Warning_NotReady")) as GameObject;
        }
        else
        {
            GameObject Query = Instantiate(Resources.Load("Trade/Warning_question")) as GameObject;

            TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
            QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

            if (tm.TutorialReturn() == "TQ_015" && qm.isQuesting)
            {
                tm.CircleOff();
            }
        }
    }

    /// <summary>
    /// Copies the arguments into a JSON body of string-valued my_level, my_gold, my_cash, my_fish
    /// and my_exp plus an actions array holding the single action, posts it to map.php and returns
    /// without waiting.
    /// </summary>
    private void AddAction(Hashtable _action, int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
    {
        GameObject ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        Hashtable action = _action as Hashtable;
        int levelUp = _levelUp;
        int getCoin = _getCoin;
        int getCash = _getCash;
        int getFish = _getFish;
        long getExp = _getExp;

        ArrayList actions = new ArrayList();
        actions.Add(action);

        Hashtable postData = new Hashtable();

        //player info [positions is not inluded]
        postData["my_level"] = levelUp.ToString();
        postData["my_gold"] = getCoin.ToString();
        postData["my_cash"] = getCash.ToString();
        postData["my_fish"] = getFish.ToString();
        postData["my_exp"] = getExp.ToString();
        //actions info
        postData["actions"] = actions;

        string jData = MiniJSON.jsonEncode(postData);
        Debug.Log("Request : " + jData);

        byte[] bytes = Encoding.UTF8.GetBytes(jData);
        string endPoint = uinfo.url + "map.php?day_id=" + uinfo.dayId;
        Hashtable postHeader = new Hashtable();
        postHeader.Add("Content-Type", "application/json");
        postHeader.Add("Content-Length", bytes.Length);

        WWW www = new WWW(endPoint, bytes, postHeader);

        StartCoroutine(WaitRoutineOfAddAction(www));

        // Removing the action here does not change the request: the body was already encoded to
        // bytes above.
        actions.Remove(action);
    }

    public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
        // Logs the reply when there is no error; every branch ends by disposing the request, and
        // nothing else is done with the reply.
        yield return www;
        
        if (www.error == null)
        {
            Debug.Log("Add Action Response : " + www.text);
            if (www.text != "1")
            {
                www.Dispose();
            }
            else
            {
                www.Dispose();
            }
        }
        else
        {
            www.Dispose();
        }
    }

}
