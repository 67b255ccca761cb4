/*
 * Controls one placed fishing ship: it sets the ship's facing image and wave animation, switches
 * its state machine between the ready and working states, and reports each player action on it
 * (create, move, start fishing, upgrade, delete) to the server as a JSON POST to map.php. Start
 * picks the first state and, for a ship not yet complete, builds its item id from its level and
 * posts a create request that charges the purchase cost. Removal is a tap sequence run by
 * ControllerRemove and Update. Tapping the ship shows confirm and cancel icons and pulses its
 * colour. Confirm posts a delete with a refund and destroys the ship once the server answers
 * without error, while cancel or the back button hides the icons and restores the colour. Map and
 * system ids come from shared counters on PlayerManager, which several methods advance.
 */
using UnityEngine;
using System.Collections;

public class ShipController : MonoBehaviour
{
    /// <summary>
    /// Values are used as indexes into images in SetDirection (North 0, South 1, West 2, East 3),
    /// so the order of the members must match the order of the images array.
    /// </summary>
    public enum ShipDirection
    {
        North,
        South,
        West,
        East
    };

    [HideInInspector]
    public ShipDirection currentDirection;

    public string id;
    public long map_ID;
    public long system_id;
    /// <summary>
    /// Built in Start as the clone name without "(Clone)" plus a two-digit level suffix, for
    /// example "Boat_03" at level 3; UpgradeShip rewrites its last character.
    /// </summary>
    public string item_id;

    public int level = 1;

    /// <summary>
    /// Start treats an empty value as "send back to the ready state" and "N" as "still working"
    /// when isComplete is set.
    /// </summary>
    public string catch_yn;

    public float moveSpeed = 10f;
    public int rotate = 1;

    public Vector3 goPosition;

    public GameObject[] images;
    [HideInInspector]
    public GameObject currentImage;
    public GameObject collider;

    [HideInInspector]
    public Vector3 moveDestinationPosition;


    public GameObject[] productPrefabs;
    public GameObject situationIconPrefab;
    public GameObject productGUIPrefab;

    [HideInInspector]
    public GameObject situationIcon;


    public GameObject selectSeaPrefab;

    public GameObject expIconPrefab;
    public GameObject fishIconPrefab;

    public GameObject waveNonRotateObject;
    public GameObject waveRotateObject;

    public GameObject seaRefreshPrefab;

    public GameObject[] fishingPrefabs;

    /// <summary>
    /// Sent as end_time in the start request built by FishWork.
    /// </summary>
    public float time;
    /// <summary>
    /// Fish amount reported in the start request; the fish icon coroutine caps it by free warehouse
    /// space.
    /// </summary>
    public int getFish;

    public GameObject IconConfirmObject;
    public GameObject IconConfirmDeObject;
    public GameObject IconCancelObject;

    /// <summary>
    /// Ship-owned instances of the icon objects, created once by IconInit and parented to this
    /// ship; they stay null until the ship's collider is first hit in ControllerRemove.
    /// </summary>
    private GameObject IconConfirmPrefab;
    private GameObject IconCancelPrefab;
    private GameObject IconConfirmDePrefab;

    private PlayerManager playerManager;

    public bool isComplete;
    public float startTime;
    /// <summary>
    /// Kept as a double and copied into the float remainingTime during Start.
    /// </summary>
    public double _remainingTime;
    public float remainingTime;

    public int gotFish;
    public int useCoin;
    public int completeExpValue = 1;

    public GameObject warningWarehouse;

    public FSMLoader fsm;

    public string friendYN;
    public string friendPicture;
    public string friendID;

    public GameObject helpFriend;

    public GameObject audioClip;

    public GameObject shipWorkingSound;

    private GameObject star1;
    private GameObject star2;
    private GameObject star3;
    private GameObject star4;

    private CostBehaviour cost;
    public int buyCoin;
    public int buyCash;

    public int fishCount;

    /// <summary>
    /// Used only for the delete refund: with cashValue 0 the player gets costValue / 10 coins
    /// (integer division, so 255 gives 25), otherwise cashValue cash in full.
    /// </summary>
    public int costValue;
    public int cashValue;

    private Color originalColor;
    /// <summary>
    /// True while SelectedShipColor's ping-pong tint is running, so OriginalColor only resets a
    /// ship that was actually highlighted.
    /// </summary>
    private bool itweenValue;

    //Method Start
    void
    Start()
    {

        // Fetched before the state checks below, which write into it.
        fsm = GetComponent<FSMLoader>();

        remainingTime = (float)_remainingTime;

        // Throws if no object tagged PlayerManager exists, because later requests read its url,
        // day id and counters.
        GameObject g = GameObject.FindGameObjectWithTag ("PlayerManager");
		playerManager = g.GetComponent<PlayerManager>();

        cost = GetComponent<CostBehaviour>();

        // Status icon sits 25 units above the ship at 1.6 scale; parenting it to the ship makes it
        // follow moves and be destroyed with the ship.
        situationIcon = Instantiate(situationIconPrefab) as GameObject;
        Vector3 situationIconPosition = transform.position;
        situationIconPosition.y += 25f;
        situationIcon.transform.position = situationIconPosition;

        situationIcon.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);

        situationIcon.transform.parent = this.transform;
        
        // Every ship starts facing West, whatever was saved.
        SetDirection(ShipDirection.West);

        // The three state checks run in order and later ones win. A complete ship with catch_yn
        // "N" goes to working, but an empty catch_yn or an incomplete ship overrides that with the
        // ready state.
        if (isComplete && this.catch_yn == "N")
        {
            fsm.curruntStateString = "ShipWorkingState";
        }

        if (catch_yn == string.Empty)
        {
            fsm.curruntStateString = "ShipWorkReadyState";
        }

        // An incomplete ship is a fresh placement, so it is registered with the server here.
        if (!isComplete)
        {
            fsm.curruntStateString = "ShipWorkReadyState";
            string name = transform.name;
            name = name.Replace("(Clone)", string.Empty);

            // Only levels 1 to 6 are mapped; any other level leaves item_id as it was set in the
            // Inspector or by the spawner.
            if(level == 1)
            {
                this.item_id = name + "_01";
            }
            
            if(level == 2)
            {
                this.item_id = name + "_02";
            }
            
            if(level == 3)
            {
                this.item_id = name + "_03";
            }
            
            if(level == 4)
            {
                this.item_id = name + "_04";
            }
            
            if(level == 5)
            {
                this.item_id = name + "_05";
            }
            
            if(level == 6)
            {
                this.item_id = name + "_06";
            }


            // Matches the map_id that AddAction assigns to a create request, because that request
            // takes the current mapSeq before advancing it.
            this.map_ID = playerManager.mapSeq;

            Hashtable action = new Hashtable();
            action["command"] = "create";
            action["item_id"] = this.item_id;
            action["map_x"] = this.transform.position.x;
            action["map_y"] = this.transform.position.y;
            action["map_z"] = this.transform.position.z;
            // Rotation is sent as a string, while the map coordinates go out as floats.
            action["item_rotate"] = ((int) this.rotate).ToString();
            action["catch_exp"] = "0";

            // Coin and cash are negated so the server deducts the purchase price.
            AddAction(action, 0, -cost.coin, -cost.cash, 0, 0);

             TutorialManager tr =     GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
             // Only ships whose object name contains "CASH" or "Cash" can complete the TQ_014
             // tutorial step; completing it shows the reward popup and then marks the step done.
             if(gameObject.name.Contains("CASH") || gameObject.name.Contains("Cash"))
             {
                 if(tr.TutorialReturn() == "TQ_014")
                 {

                     tr.CircleOff();
                     GameObject tw = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_reward"));
                     Tutorial_Reward twac = tw.GetComponent<Tutorial_Reward>();
                     twac.Setting(0,"멋지군. 앞으로도 많이 구입해 보게나.", 1800, 40L, 3);
                     tr.TutorialComplete();
                 }
             }

        }


        // Reads the Image_W child's material colour, so that child must exist with a renderer or
        // Start throws here.
        originalColor = gameObject.transform.FindChild("Image_W").gameObject.renderer.material.color;

    }

    //Method Update
    void
    Update()
    {
        // Touch handling applies only in the scene named "Level", and only while this ship's
        // cancel icon is visible with exactly one finger down.
        if (Application.loadedLevelName == "Level")
        {
            bool notEffect = true;
            if (IconCancelPrefab && IconCancelPrefab.activeSelf && Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began && playerManager.raycastController.guiHit.collider != null && playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
                {
                    notEffect = false;
                }

                // When the touch is released over the GUI Back button, this ship leaves its delete
                // selection: its icons are hidden, UI_Down restores its buttons, and the pulsing
                // tint is reset.
                if (Input.GetTouch(0).phase == TouchPhase.Ended && playerManager.raycastController.guiHit.collider != null)
                {
                    if ("Button_Back" == playerManager.raycastController.guiHit.collider.name)
                    {
                        if (IconConfirmPrefab && IconConfirmPrefab.activeSelf)
                        {
                            IconConfirmPrefab.SetActive(false);
                        }

                        if (IconCancelPrefab)
                        {
                            IconCancelPrefab.SetActive(false);
                        }

                        GameObject.Find("UI_Down").SendMessage("ActiveBackAll");

                        OriginalColor();
                    }

                }
            }
        }
    }


    //Method FsmWorking
    public void
    FsmWorking()
    {
        // Looks up the component again so the call works even if it arrives before Start has
        // cached fsm.
        fsm = GetComponent<FSMLoader>();
        fsm.curruntStateString = "ShipWorkingState";

    }

    public void
    FsmWorkReady()
    {
        fsm = GetComponent<FSMLoader>();
        fsm.curruntStateString = "ShipWorkReadyState";


    }


    //Method DropExpIcon   
    public void
    DropExpIcon(long _value)
    {
        // Exp icon spawns 30 units up and 10 right of the ship; DontRequireReceiver keeps the
        // message from raising an error if the icon has no SetExpValue handler.
        Vector3 position = transform.position + transform.up * 30 + transform.right * 10;
        GameObject expIcon = Instantiate(expIconPrefab, position, Quaternion.identity) as GameObject;
        expIcon.SendMessage("SetExpValue", _value, SendMessageOptions.DontRequireReceiver);
        
    }

    private IEnumerator
    WaintingExpIcon(GameObject go, long _value)
    {
        yield return go;

        Vector3 position = transform.position + transform.up*10;
        GameObject expIcon = Instantiate(go, position, Quaternion.identity) as GameObject;
        expIcon.SendMessage("SetExpValue", _value, SendMessageOptions.DontRequireReceiver);
    }


    //Method DropFishIcon
    public void
    DropFishIcon(int _value)
    {
        // Fish icon spawns 40 units above the ship, higher than the exp and coin icons so they do
        // not overlap.
        Vector3 position = transform.position + transform.up*40;
        GameObject fishIcon = Instantiate(fishIconPrefab, position, Quaternion.identity) as GameObject;
        fishIcon.SendMessage("SetFishValue", _value, SendMessageOptions.DontRequireReceiver);
    }
    
    private IEnumerator
    WaintingFishIcon(GameObject go)
    {
        yield return go;

        Vector3 position = transform.position + transform.up * 5 + transform.right*10;
        GameObject fishIcon = Instantiate(go, position, Quaternion.identity) as GameObject;
        // Free warehouse space. For example, a warehouse of 100 holding 90 gives 10, so a getFish
        // of 15 shows 10 and a getFish of 5 shows 5.
        int fish = playerManager.hasWarehouse - playerManager.hasFish;

        if (fish > this.getFish)
        {
            fishIcon.SendMessage("SetFishValue", this.getFish, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            fishIcon.SendMessage("SetFishValue", fish, SendMessageOptions.DontRequireReceiver);
        }
    }
    
    //Method HideIcon
    public void 
    HideIcon()
    {
        situationIcon.SetActive(false);
    }

    //Method ShowIcon
    public void
    ShowIcon()
    {
        situationIcon.SetActive(true);
    }


    //Method SetDirection
    public void 
    SetDirection(ShipDirection _dir)
    {
        // Hides every facing image first so exactly one is left active, which SelectedShipColor
        // and OriginalColor rely on to find the visible image.
        foreach (GameObject go in images)
        {
            go.SetActive(false);
        }

        images[(int)_dir].SetActive(true);
        images[(int)_dir].animation.Play();
        currentImage = images[(int)_dir];

        currentDirection = _dir;

        waveNonRotateObject.SetActive(false);
        waveRotateObject.SetActive(false);

        // North and South use the rotated wave object, and West and East use the non-rotated one;
        // the hidden one also has its animation stopped.
        if (_dir == ShipDirection.North || _dir == ShipDirection.South)
        {
            waveRotateObject.SetActive(true);
            waveRotateObject.animation.Play();
            waveNonRotateObject.animation.Stop();
        }
        else
        {
            waveNonRotateObject.SetActive(true);
            waveNonRotateObject.animation.Play();
            waveRotateObject.animation.Stop();
        }
    }

    //Method DropCoinIcon
    public void 
    DropCoinIcon(int _value)
    {
        // Coin and cash icons share the same spot, 30 up and 30 right of the ship, and load their
        // prefabs from Resources on every call.
        Vector3 position = transform.position +
            transform.up * 30 + transform.right * 30;
        GameObject icon = Instantiate(Resources.Load("Prefab/Drop/CoinIcon") as GameObject, position, Quaternion.identity) as GameObject;
        icon.SendMessage("SetCoinValue", _value, SendMessageOptions.DontRequireReceiver);
    }

    public void
    DropCashIcon ( int _value )
    {
        Vector3 position = transform.position +
            transform.up * 30 + transform.right * 30;
        GameObject icon = Instantiate (Resources.Load("Prefab/Drop/CashIcon") as GameObject, position, Quaternion.identity) as GameObject;
        icon.SendMessage ("SetCashValue", _value, SendMessageOptions.DontRequireReceiver);
    }

    //Method ControllerRemove
    //레이캐스트로 모델링을 찝어올때 호출된다.
    public void 
    ControllerRemove()
    {
        if (Application.loadedLevelName == "Level")
        {
            // Compares against the collider of the child named "Collider". Any hit on this ship
            // creates its icons first, which the remove-mode block below needs.
            if (playerManager.raycastController.hit.collider == gameObject.transform.FindChild("Collider").collider)
            {
                IconInit();
            }

            if (playerManager.modeRemove)
            {
                if(playerManager.raycastController.hit.collider == gameObject.transform.FindChild("Collider").collider)
                {
                    // FindWithTag returns one active object per tag, so this hides the confirm
                    // icons of a ship selected earlier before this ship's icons are shown.
                    if(GameObject.FindWithTag("Icon_Confirm"))
                    {
                        GameObject.FindWithTag("Icon_Confirm").SetActive(false);
                    }
                    
                    if(GameObject.FindWithTag("Icon_Confirm_de"))
                    {
                        GameObject.FindWithTag("Icon_Confirm_de").SetActive(false);
                    }
                    
                    if (GameObject.FindWithTag("Icon_Cancel"))
                    {
                        // Fades the previously selected ship back to the 0.5 grey used by
                        // OriginalColor, then hides its cancel icon.
                        iTween.ColorTo( GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r",0.5,"g",0.5,"b",0.5, "time", 0.1));
                        GameObject.FindWithTag("Icon_Cancel").SetActive(false);
                    }

                    IconConfirmPrefab.SetActive(true);
                    IconCancelPrefab.SetActive(true);

                    SelectedShipColor();
                }
                    
                    
                // A tap on this ship's confirm icon posts the delete request. The ship is removed
                // only after the server replies, in WaitRoutineOfAddActionDes.
                if (playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab)
                {
                    IconConfirmPrefab.SetActive(false);
                    

                    Hashtable action = new Hashtable();
                    action["command"] = "delete";
                    action["map_id"] = this.map_ID;
                    action["item_gubun"] = "1";

                    if (cashValue == 0)
                    {
                        DropCoinIcon(costValue / 10);
                        AddActionDes(action, 0, costValue / 10, 0, 0, 0);
                    }

                    else
                    {
                        DropCashIcon(cashValue);
                        AddActionDes(action, 0, 0, cashValue, 0, 0);
                    }
                }
                
                // A tap on cancel hides both icons and stops the highlight, but leaves remove mode
                // on.
                if (playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab)
                {
                    IconConfirmPrefab.SetActive(false);
                    IconCancelPrefab.SetActive(false);

                    OriginalColor();
                }

            }
        }        
    }

    //Method ControllerMove
    public void
    ControllerMove(float posX, float posY, float posZ)
    {
        // Unlike StartWorking, this only reports in the "Level" scene. Both send the same move
        // payload with no currency change.
        if (Application.loadedLevelName == "Level")
        {
            Hashtable action = new Hashtable();
            action["command"] = "move";
            action["map_id"] = this.map_ID;
            action["map_x"] = posX;
            action["map_y"] = posY;
            action["map_z"] = posZ;

            AddAction(action, 0, 0, 0, 0, 0);
        }
    }

    //Method StartWorking
    public void
    StartWorking(float posX, float posY, float posZ)
    {

        Hashtable action = new Hashtable();
        action["command"] = "move";
        action["map_id"] = this.map_ID;
        action["map_x"] = posX;
        action["map_y"] = posY;
        action["map_z"] = posZ;

        AddAction(action, 0, 0, 0, 0, 0);
    }
        

    //Method FishWork
    public void
    FishWork()
    {
        string name = transform.name;
        name = name.Replace("(Clone)", string.Empty);
        // Keeps this ship's system_id equal to the shared counter after it is advanced by one, so
        // each start gets the next number.
        system_id = playerManager.system_Id + 1;
        playerManager.system_Id = playerManager.system_Id + 1;

            Hashtable action = new Hashtable();
            action["command"] = "start";
            action["map_id"] = this.map_ID;
            action["item_id"] = this.item_id;
            action["end_time"] = this.time.ToString();
            action["catch_gold"] = "0";
            // The exp, fish and gold figures travel inside the action as strings. The request's
            // top-level my_gold carries the coin cost, negated by the call below.
            action["catch_exp"] = ((int) this.completeExpValue).ToString();
            action["catch_fish"] = ((int) this.getFish).ToString();
            action["item_type"] = name;

               // Uses AddAction2, which handles the reply the same way as AddAction but through
               // its own coroutine.
               AddAction2(action, 0, -(this.useCoin), 0, 0, 0);

    }

    //Method UpgradeShip
    public void
    UpgradeShip(int upCoin, int upCash)
    {
        string name = transform.name;
        name = name.Replace("(Clone)", string.Empty);

            system_id = playerManager.system_Id + 1;
            playerManager.system_Id = playerManager.system_Id + 1;

            this.level = this.level + 1;

            // Drops only the last character before appending the new level. For example, "Boat_03"
            // going from level 3 to 4 becomes "Boat_0" + "4" = "Boat_04".
            string itemname = item_id.Substring(0, item_id.Length - 1);

            item_id = itemname + level.ToString();

            Hashtable action = new Hashtable();
            action["command"] = "update";
            action["map_id"] = this.map_ID;
            action["item_level"] = this.level;
            action["next_item_id"] = this.item_id;

            // upCoin and upCash are sent as given, so the caller decides their sign.
            AddAction(action, 0, upCoin, upCash, 0, 0);
    }

    //Method DestroyShip
    public void
    DestroyShip()
    {
        Hashtable action = new Hashtable();
        action["command"] = "delete";
        action["map_id"] = this.map_ID;
        action["item_gubun"] = 1;


        // Same refund rule as the confirm tap in ControllerRemove, but the request is started
        // before the icon is dropped.
        if (cashValue == 0)
        {
            AddActionDes(action, 0, costValue / 10, 0, 0, 0);
            DropCoinIcon(costValue / 10);
        }
        else
        {
            AddActionDes(action, 0, 0, cashValue, 0, 0);
            DropCashIcon(cashValue);
        }
    }



    //Method IconInit
    private void
    IconInit()
    {
        // Runs once per ship: the cancel instance is the guard, and all three icons are created
        // together.
        if (!IconCancelPrefab)
        {
            Vector3 posC = gameObject.transform.position;
            posC.x = posC.x + 85;
            posC.y = posC.y + 103;
            posC.z = posC.z + 20;
            
            Vector3 posCd = gameObject.transform.position;
            posCd.x = posCd.x + 84.9f;
            posCd.y = posCd.y + 103;
            posCd.z = posCd.z + 80;
            
            Vector3 posX = gameObject.transform.position;
            posX.x = posX.x + 23;
            posX.y = posX.y + 106;
            posX.z = posX.z + 93;
            
            // The offsets and rotations place the confirm and cancel icons at fixed points
            // relative to the ship. They start inactive and are shown by ControllerRemove.
            IconConfirmPrefab = Instantiate(IconConfirmObject, posC, Quaternion.Euler(24.67966f,225f,0)) as GameObject;
            IconConfirmDePrefab = Instantiate(IconConfirmDeObject, posCd, Quaternion.Euler(24.67966f,225f,0)) as GameObject;
            IconCancelPrefab = Instantiate(IconCancelObject, posX, Quaternion.Euler(333.2328f,45f,0)) as GameObject;
        
            IconConfirmPrefab.transform.parent = gameObject.transform;
            IconConfirmDePrefab.transform.parent = gameObject.transform;
            IconCancelPrefab.transform.parent = gameObject.transform;
        
            IconConfirmPrefab.SetActive(false);
            IconCancelPrefab.SetActive(false);
            IconConfirmDePrefab.SetActive(false);
        }
    }

    //Method AddActionDes
    public void
    AddActionDes(Hashtable action, int levelUp, int getCoin,int getCash, int getFish, long getExp)
    {
        // Only a create request receives a fresh map_id, taken from mapSeq before it is
        // incremented.
        if (action["command"] == "create")
        {
            action["map_id"] = this.playerManager.mapSeq++;
        }

        ArrayList actions = new ArrayList();

        actions.Add(action);

        Hashtable reqAction = new Hashtable();
        reqAction["my_level"] = levelUp.ToString();
        reqAction["my_gold"] = getCoin.ToString();
        reqAction["my_cash"] = getCash.ToString();
        reqAction["my_fish"] = getFish.ToString();
        reqAction["my_exp"] = getExp.ToString();
        // The single action goes inside an "actions" list, next to the player's level, gold, cash,
        // fish and exp deltas as strings.
        reqAction["actions"] = actions;

        string req = MiniJSON.jsonEncode(reqAction);

        var bytes = System.Text.Encoding.UTF8.GetBytes(req);

        // All three senders post to the same map.php endpoint, keyed by the player's day id.
        string url = playerManager.dioUrl + "map.php?day_id=" +
            playerManager.dayId;
        
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        // Content-Length is the UTF-8 byte count, not the string length, so non-ASCII text in the
        // payload is measured correctly.
        headers.Add("Content-Length", bytes.Length);

        WWW www = new WWW(url, bytes, headers);

        StartCoroutine (WaitRoutineOfAddActionDes(www));
        
        // The payload has already been encoded into bytes, so removing the action here does not
        // change what is sent.
        actions.Remove(action);
    }
    public IEnumerator
        WaitRoutineOfAddActionDes ( WWW www )
    {
        yield return www;
      
        // The ship is destroyed on any reply without a transport error, whatever the body says,
        // and no warning is shown on failure.
        if (www.error == null)
        {
            Destroy (this.gameObject);
        }
        www.Dispose();

    }

    //Method AddAction
    public void
    AddAction(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
    {
        if (action["command"] == "create")
        {
            action["map_id"] = this.playerManager.mapSeq++;
        }

        ArrayList actions = new ArrayList();

        actions.Add(action);

        Hashtable reqAction = new Hashtable();
        reqAction["my_level"] = levelUp.ToString();
        reqAction["my_gold"] = getCoin.ToString();
        reqAction["my_cash"] = getCash.ToString();
        reqAction["my_fish"] = getFish.ToString();
        reqAction["my_exp"] = getExp.ToString();
        reqAction["actions"] = actions;

        string req = MiniJSON.jsonEncode (reqAction);

        var bytes = System.Text.Encoding.UTF8.GetBytes(req);

        string url = playerManager.dioUrl + "map.php?day_id=" +
            playerManager.dayId;
        
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", bytes.Length);

        WWW www = new WWW(url, bytes, headers);
        StartCoroutine(WaitRoutineOfAddAction(www));
        
        actions.Remove(action);
    }
    public IEnumerator
        WaitRoutineOfAddAction(WWW www)
    {
        yield return www;
        // Success means no error and a body of exactly "1". Anything else spawns the
        // Trade/Warning_Error popup, and the local change is kept either way.
        if (www.error != null || www.text != "1")
            Instantiate(Resources.Load("Trade/Warning_Error"));
        www.Dispose();
    }

    //With Server
    public void
    AddAction2(Hashtable action, int levelUp, int getCoin, int getCash, int getFish, long getExp)
    {
        if (action["command"] == "create")
        {
            action["map_id"] = this.playerManager.mapSeq++;
        }

        ArrayList actions = new ArrayList();

        actions.Add(action);

        Hashtable reqAction = new Hashtable();
        reqAction["my_level"] = levelUp.ToString();
        reqAction["my_gold"] = getCoin.ToString();
        reqAction["my_cash"] = getCash.ToString();
        reqAction["my_fish"] = getFish.ToString();
        reqAction["my_exp"] = getExp.ToString();
        reqAction["actions"] = actions;

        string req = MiniJSON.jsonEncode (reqAction);

        var bytes = System.Text.Encoding.UTF8.GetBytes(req);

        string url = playerManager.dioUrl + "map.php?day_id=" +
            playerManager.dayId;
        
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", bytes.Length);

        WWW www = new WWW(url, bytes, headers);
        StartCoroutine(WaitRoutineOfAddAction2(www));
        
        actions.Remove(action);
    }
    public IEnumerator
        WaitRoutineOfAddAction2(WWW www)
    {
        yield return www;
        if (www.error != null || www.text != "1")
            Instantiate(Resources.Load("Trade/Warning_Error"));
        www.Dispose();
    }


    //Method SelectedShipColor
    public void
    SelectedShipColor()
    {
        // Pulses the first active image among E, W, S and N toward 0.9 grey every half second,
        // ping-ponging until OriginalColor runs another tween on it.
        if (gameObject.transform.FindChild("Image_E").gameObject.activeSelf)
        {
            iTween.ColorTo(gameObject.transform.FindChild("Image_E").gameObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        }

        else if (gameObject.transform.FindChild("Image_W").gameObject.activeSelf)
        {
            iTween.ColorTo(gameObject.transform.FindChild("Image_W").gameObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        }

        else if (gameObject.transform.FindChild("Image_S").gameObject.activeSelf)
        {
            iTween.ColorTo(gameObject.transform.FindChild("Image_S").gameObject, iTween.Hash("r", 0.9, "g", 0.9, "b",0.9,"time", 0.5, "looptype", iTween.LoopType.pingPong));
        }

        else if (gameObject.transform.FindChild("Image_N").gameObject.activeSelf)
        {
            iTween.ColorTo(gameObject.transform.FindChild("Image_N").gameObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9,"time", 0.5, "looptype", iTween.LoopType.pingPong));
        }


        itweenValue = true;
    }


    public void
    OriginalColor()
    {
        // Does nothing unless SelectedShipColor ran since the last reset, and it always fades to
        // 0.5 grey in 0.1 seconds rather than to the colour stored in originalColor.
        if (itweenValue)
        {
            if (gameObject.transform.FindChild("Image_E").gameObject.activeSelf)
            {
                iTween.ColorTo(gameObject.transform.FindChild("Image_E").gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }

            else if (gameObject.transform.FindChild("Image_W").gameObject.activeSelf)
            {
                iTween.ColorTo(gameObject.transform.FindChild("Image_W").gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }

            else if (gameObject.transform.FindChild("Image_S").gameObject.activeSelf)
            {
                iTween.ColorTo(gameObject.transform.FindChild("Image_S").gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }

            else if (gameObject.transform.FindChild("Image_N").gameObject.activeSelf)
            {
                iTween.ColorTo(gameObject.transform.FindChild("Image_N").gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b",0.5,"time", 0.1));
            }


            itweenValue = false;
        }
    }

}
