/*
 * Lets the player clear a scenery object on the "Level" map by tapping it. A mouse-up counts only
 * when its ray hits this collider, the object is not locked by BGLockController, and no gauge is
 * already running. Such a tap starts a gauge bar for time seconds, posts a delete action carrying
 * the experience value to map.php straight away, and updates the tutorial tree-removal step. When
 * the timer ends, DelayDestroy drops an experience icon and destroys both the gauge and this
 * object.
 */
using UnityEngine;
using System.Collections;

public class BGClickController : MonoBehaviour
{
    /// <summary>
    /// Seconds the gauge runs, and also the delay before DelayDestroy.
    /// </summary>
    public float			time = 2.0f;
    public int				expValue = 1;			// 얻게될 경험치
    public GameObject		expIconPrefab;			// 경험치 아이콘
    public GameObject		gageBarPrefab;
    /// <summary>
    /// Non-null while a gauge runs, which blocks further taps on this object.
    /// </summary>
    private GameObject		gageBarObject;
    private RaycastHit		hitInfo;
    private BGLockController	lockController;
    private PlayerManager		playerManager;
    public long					map_ID;

		
    void Start()
    {
        GameObject gameManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = gameManagerObject.GetComponent<PlayerManager>();
        lockController = GetComponent<BGLockController>();
    }

    void Update()
    {
        // Needs a BGLockController on the same object, found in Start.
        if (Application.loadedLevelName == "Level" && Input.GetMouseButtonUp(0) && gageBarObject == null && !lockController.isLock)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
 
            if (Physics.Raycast(ray, out hitInfo))
            {
                // Only the nearest hit is tested, so anything in front of this object blocks the
                // tap.
                if (hitInfo.collider == collider)
                {
                    CreateGageBar(time, 10);
                    Invoke("DelayDestroy", time);

                    //	서버에 원상 복귀
                    Hashtable actionDelete = new Hashtable();
                    actionDelete["command"] = "delete";
                    actionDelete["map_id"] = map_ID;
                    actionDelete["item_gubun"] = 12;	//	오브제

                    // The level, coin, cash and fish values are sent as zero; only expValue is
                    // reported.
                    AddAction(actionDelete, 0, 0, 0, 0, expValue);


                    // 튜토리얼 퀘스트를 진행중이라면
                    TutorialManager TManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager> ();
                    QuestManager QManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager> ();
                    // The reward popup appears only when the tutorial step is TQ_009, a quest is
                    // running and the tree has not been removed yet. Every other removal still
                    // marks remove_tree as "Y", both in TutorialManager and in PlayerPrefs.
                    if ( TManager.remove_Tree == "N" && TManager.TutorialReturn() == "TQ_009" && QManager.isQuesting ) {
                        // 나무 제거 완료
                        TManager.remove_Tree = "Y";
                        PlayerPrefs.SetString( "remove_tree", "Y");

                        TManager.CircleOff();

                        // 보상
                        GameObject QuestReward = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward")) as GameObject;
                        Tutorial_Reward	QR	= QuestReward.GetComponent<Tutorial_Reward>();
						// "ENG" and "CHN" get their own text and any other country gets Korean.
						// The other Setting arguments are the same in all three branches.
						if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
			            {
                        	QR.Setting ( 0, "Trees are really important to us. They make fresh air and also make our town look good. Keep in mind that you can always plant new trees", 1700, 16, 0);
						}
			            else if ( GameObject.Find( "UID" ).GetComponent<UID_Info>().Country == "CHN" ) {
							QR.Setting ( 0, "树对我们非常重要 \n它们发散新鲜的空气，也使我们的城市变美好 \n记住，你随时可以种植新树", 1700, 16, 0);
						}
			            else
			            {
                        	QR.Setting ( 0, "나무는 정말 소중하지. \n마을을 보기 좋게 해주는 것은 물론이고, 공기도 좋게 해준다네. \n나무는 언제든 새로 심을 수 있으니 참고하게나.", 1700, 16, 0);
						}
                    }
                    else 
                    {
                        TManager.remove_Tree = "Y";
                        PlayerPrefs.SetString( "remove_tree", "Y");
                    }
                }
            }
        }
    }

    void DelayDestroy()
    {
        // 게이지가 다찼다면 경험치를 부여한다.
        DropExpIcon(expValue);

        Destroy(gageBarObject);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The icon appears 20 units along this object's up axis. RequireReceiver makes Unity report an
    /// error if nothing on the icon handles SetExpValue.
    /// </summary>
    public void DropExpIcon(int _value)
    {
        Vector3 iconPosition = transform.position + transform.up * 20;
        GameObject expIcon = Instantiate(expIconPrefab, iconPosition, Quaternion.identity) as GameObject;
        expIcon.SendMessage("SetExpValue", _value, SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Places the bar 50 units back from the first child along the child's forward axis, then
    /// raises it by _height. The bar copies the child's rotation. The object needs at least one
    /// child.
    /// </summary>
    public void CreateGageBar(float _time, float _height)
    {
        Transform cameraTransform = transform.GetChild(0).transform;
        Vector3 distance = -cameraTransform.forward * 50;
        Vector3 _position = cameraTransform.position + distance;
        _position.y += _height;

        Vector3 _scale = new Vector3(2.5f, 1.5f, 1);
        gageBarObject = Instantiate(gageBarPrefab, _position, Quaternion.identity) as GameObject;
        gageBarObject.transform.localScale = _scale;
        gageBarObject.transform.rotation = cameraTransform.rotation;

        GageBarController gageBarController = gageBarObject.GetComponent<GageBarController>();
        gageBarController.StartGageBar(0, 1, _time);
    }

 

    /// <summary>
    /// Wraps the action in an actions array next to string deltas, for example
    /// {"my_level":"0",...,"my_exp":"1","actions":[{...}]}, and posts it as JSON.
    /// </summary>
    private void AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
    {
        ArrayList actions = new ArrayList();
        actions.Add(action);

        Hashtable data = new Hashtable();
        data["my_level"] = levelUp.ToString();
        data["my_gold"] = getCoin.ToString();
        data["my_cash"] = getCash.ToString();
        data["my_fish"] = getFish.ToString();
        data["my_exp"] = getExp.ToString();

        data["actions"] = actions;

        string content = MiniJSON.jsonEncode(data);
        byte[] sendString = System.Text.Encoding.UTF8.GetBytes(content);

        string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;

        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", sendString.Length);

        WWW req = new WWW(url, sendString, headers);
        StartCoroutine(WaitRoutineOfAddAction(req));
		
		// The body was already encoded to bytes, so removing the action here does not change the
		// request that was sent.
		actions.Remove(action);
    }

    /// <summary>
    /// Nothing reads the reply. Only a "1" reply disposes the request.
    /// </summary>
    public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            if(www.text != "1"){
            }
            else
            {
                www.Dispose();
            }
        }
    }
}
