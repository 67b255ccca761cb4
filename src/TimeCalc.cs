/*
 * Counts down a remaining trade time and settles the trade when it runs out. StartTimer records
 * the remaining seconds and a real-time start point; LateUpdate subtracts elapsed real time each
 * frame, shows HH:MM:SS in TimeText, and once the count has gone negative starts Immediately,
 * which asks the server to end the exchange, credits the returned coin or fish to PlayerManager
 * and closes the trade windows. An instance on an object named "TradeBackgroundTimer(Clone)" shows
 * no text, runs without StartTimer and destroys itself after settling. ImmediatelyCash prices an
 * early finish by remaining hours.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class TimeCalc : MonoBehaviour {

    public SpriteText TimeText;

    /// <summary>
    /// Seconds left at the moment StartTimer was called; the countdown subtracts from this, not
    /// from currentTime.
    /// </summary>
    public double remainTime;

    public double startTime;    // 시작시간을 저장
    public double elapseTime;   // 경과된 시간 저장
    public double currentTime;  // 타이머의 현재 시간 저장

    public int hour;
    public int minute;
    public int second;

    //Trade_Press에 보낼 정보
    public string import_type; //수입할 재화(피시 or 코인)
    public string import_count; //얼마나 수입했는지
    public int clearCash; //즉시 떨어지면 사라질 캐시 양

    /// <summary>
    /// Values parsed from the end-of-trade reply, kept between the parse and the payout in
    /// Immediately.
    /// </summary>
    private string is_finish;
    private string import_type1;
    private string import_count1;
    private string remain_time1;

    /// <summary>
    /// isFinish stops a displayed timer; isCloneFinish stops the background clone, which ignores
    /// isFinish.
    /// </summary>
    private bool isFinish;
    private bool isCloneFinish;

    // Use this for initialization
    void Start()
    {
        // A displayed timer stays idle until StartTimer is called.
        isFinish = true;
        isCloneFinish = false;
    }

    public double ReturnCurrentTime()
    {
        return currentTime;
    }

    //초를 받고 시작하겠네
    public void StartTimer(double remainSecond)
    {
        remainTime = remainSecond;
        // realtimeSinceStartup is used, so the countdown keeps going while Time.timeScale is zero.
        startTime = Time.realtimeSinceStartup;
        isFinish = false;
    }

    /// <summary>
    /// Stops the countdown without calling the server or paying out.
    /// </summary>
    public void EndTimer()
    {
        remainTime = 0;
        isFinish = true;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // && binds tighter than ||: a non-clone returns while isFinish is set, the clone returns
        // only after isCloneFinish, so the clone ticks even before StartTimer.
        if (isFinish && gameObject.name != "TradeBackgroundTimer(Clone)" || isCloneFinish)
        {
            return;
        }
        // The test uses the value from the previous frame, so the end branch runs on the frame
        // after currentTime first drops below zero.
        if (currentTime >= 0)
        {   // 경과된 시간을 계산
            elapseTime = Time.realtimeSinceStartup - startTime;
            // 현재시간 = 전이 타임 - 경과된 시간
            currentTime = remainTime - elapseTime;

            // Example: currentTime 3725 gives hour 1, minute 125 / 60 = 2, second 3725 % 60 = 5,
            // shown as 01:02:05.
            hour = (int)(currentTime / 3600);
            minute = (int)((currentTime % 3600) / 60);
            second = (int)(currentTime % 60);

            if (gameObject.name != "TradeBackgroundTimer(Clone)")
            {
                TimeText.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
            }

        }
        else
        {        // 타이머 생성 시간 + 전체 예약시간 > 현재시간 = 타이머 종료
            // Resetting to 0 with isFinish set stops a displayed timer here, so Immediately is
            // started once; the clone is stopped by isCloneFinish instead.
            currentTime = 0;            //-로 돌아서 0으로 맞춰준 것

            StartCoroutine(Immediately());
            isFinish = true;

            if (gameObject.name == "TradeBackgroundTimer(Clone)")
            {
                isCloneFinish = true;
            }

        }
    }

    /// <summary>
    /// Asks the server to end the exchange with immediately=N. A transport error shows a warning
    /// and stops; an "is_finish" of "N" shows a warning without paying out; otherwise the import is
    /// credited and the trade UI is closed.
    /// </summary>
    public IEnumerator Immediately()
    {

        GameObject ouid = GameObject.Find("UID");
        UID_Info uinfo = ouid.GetComponent<UID_Info>();

        WWW www = new WWW(uinfo.url + "market_exchange_end.php?day_id=" + uinfo.dayId + "&immediately=N");

        yield return www;

        Hashtable data = new Hashtable();

        if (www.error != null)
        {
            //서버에서 가져오다 실패한 경우 1
            GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
            www.Dispose();
            yield break;
        }
        else
        {
            // The reply must decode to a table holding is_finish, import_type and import_count;
            // each is read through ToString, and import_count is later parsed with int.Parse.
            data = MiniJSON.jsonDecode(www.text) as Hashtable;

            is_finish = (data["is_finish"].ToString());
            import_type1 = (data["import_type"].ToString());
            import_count1 = (data["import_count"].ToString());
        }
        www.Dispose();

        //바로 완료하는 게 아닌 자동으로 종료된 경우에만 사용
        if (is_finish == "N")
        {
            //서버에서 가져오다 실패한 경우 2
            GameObject errorobj = Instantiate(Resources.Load("Trade/Warning_Error")) as GameObject;
        }
        else
        {
            //상인 관리를 위해 인벤토리 매니저 정도는 불러와야
            GameObject objpm = GameObject.Find("PlayerManager");
            PlayerManager pm = objpm.GetComponent<PlayerManager>();

            //return 버튼은 지워줌
            if (GameObject.Find("TradeButtonWindow(Clone)"))
            {
                GameObject timeobj = GameObject.Find("TradeButtonWindow(Clone)");
                TradeCondition tc = timeobj.GetComponent<TradeCondition>();

                tc.ShowTradeButton();
            }

            

            //돌아오는 대금은 이곳에서 처리한다. 
            if (import_type1 == "coin")
            {
                pm.AddCoin(int.Parse(import_count1));
            }
            else
            {
                pm.AddFishBG(int.Parse(import_count1));
                pm.AddFish(int.Parse(import_count1));
            }

            GameObject shipeffect = Instantiate(Resources.Load("Trade/TradeShipIn")) as GameObject;
            GameObject wowgood = Instantiate(Resources.Load("Trade/Warning_Congratration")) as GameObject;

            //무역 UI를 꺼준다. 튜토리얼에 사용하는 무역을 대비해서는 
            if (GameObject.Find("InformationBg_Harbor"))
            {
                GameObject.Find("InformationBg_Harbor").gameObject.SetActiveRecursively(false);
            }
            
            if (GameObject.Find("TradeButtonWindow(Clone)"))
            {
                Destroy(GameObject.Find("TradeButtonWindow(Clone)").gameObject);
            }

            if (GameObject.Find("TradeWindow(Clone)"))
            {
                Destroy(GameObject.Find("TradeWindow(Clone)").gameObject);
            }
            
            // Only the background clone removes itself; a displayed timer stays, with isFinish
            // set.
            if (gameObject.name == "TradeBackgroundTimer(Clone)")
            {
                Destroy(gameObject);
            }
            
        }
    }

    /// <summary>
    /// Charges one cash per started hour of remaining time, from 1 up to a cap of 50; t is the
    /// floor of the seconds left, computed the same way as in LateUpdate.
    /// </summary>
    public int ImmediatelyCash()
    {
        //Mathf.FloorToInt 내림
        int t = Mathf.FloorToInt((float)(remainTime - (Time.realtimeSinceStartup - startTime)));

        // Examples: t of 0 or below gives 1; t = 5400 fails < 3600 but passes < 7200, giving 2; t
        // = 7200 gives 3; t of 49 hours or more gives 50.
        if (t < 3600 * 1)
        {
            return 1;
        }
        else if (t < 3600 * 2)
        {
            return 2;
        }
        else if (t < 3600 * 3)
        {
            return 3;
        }
        else if (t < 3600 * 4)
        {
            return 4;
        }
        else if (t < 3600 * 5)
        {
            return 5;
        }
        else if (t < 3600 * 6)
        {
            return 6;
        }
        else if (t < 3600 * 7)
        {
            return 7;
        }
        else if (t < 3600 * 8)
        {
            return 8;
        }
        else if (t < 3600 * 9)
        {
            return 9;
        }
        else if (t < 3600 * 10)
        {
            return 10;
        }
        else if (t < 3600 * 11)
        {
            return 11;
        }
        else if (t < 3600 * 12)
        {
            return 12;
        }
        else if (t < 3600 * 13)
        {
            return 13;
        }
        else if (t < 3600 * 14)
        {
            return 14;
        }
        else if (t < 3600 * 15)
        {
            return 15;
        }
        else if (t < 3600 * 16)
        {
            return 16;
        }
        else if (t < 3600 * 17)
        {
            return 17;
        }
        else if (t < 3600 * 18)
        {
            return 18;
        }
        else if (t < 3600 * 19)
        {
            return 19;
        }
        else if (t < 3600 * 20)
        {
            return 20;
        }
        else if (t < 3600 * 21)
        {
            return 21;
        }
        else if (t < 3600 * 22)
        {
            return 22;
        }
        else if (t < 3600 * 23)
        {
            return 23;
        }
        else if (t < 3600 * 24)
        {
            return 24;
        }
        else if (t < 3600 * 25)
        {
            return 25;
        }
        else if (t < 3600 * 26)
        {
            return 26;
        }
        else if (t < 3600 * 27)
        {
            return 27;
        }
        else if (t < 3600 * 28)
        {
            return 28;
        }
        else if (t < 3600 * 29)
        {
            return 29;
        }
        else if (t < 3600 * 30)
        {
            return 30;
        }
        else if (t < 3600 * 31)
        {
            return 31;
        }
        else if (t < 3600 * 32)
        {
            return 32;
        }
        else if (t < 3600 * 33)
        {
            return 33;
        }
        else if (t < 3600 * 34)
        {
            return 34;
        }
        else if (t < 3600 * 35)
        {
            return 35;
        }
        else if (t < 3600 * 36)
        {
            return 36;
        }
        else if (t < 3600 * 37)
        {
            return 37;
        }
        else if (t < 3600 * 38)
        {
            return 38;
        }
        else if (t < 3600 * 39)
        {
            return 39;
        }
        else if (t < 3600 * 40)
        {
            return 40;
        }
        else if (t < 3600 * 41)
        {
            return 41;
        }
        else if (t < 3600 * 42)
        {
            return 42;
        }
        else if (t < 3600 * 43)
        {
            return 43;
        }
        else if (t < 3600 * 44)
        {
            return 44;
        }
        else if (t < 3600 * 45)
        {
            return 45;
        }
        else if (t < 3600 * 46)
        {
            return 46;
        }
        else if (t < 3600 * 47)
        {
            return 47;
        }
        else if (t < 3600 * 48)
        {
            return 48;
        }
        else if (t < 3600 * 49)
        {
            return 49;
        }
        else
        {
            return 50;
        }


    }
}
