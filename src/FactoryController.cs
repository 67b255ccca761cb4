/*
 * Manages one factory placed on the map. Start shows a construction stage, schedules CompleteBuild
 * after buildTime, and posts a "create" action for new placements. Later, the player can move,
 * rotate or remove the factory through confirm, cancel and rotate icons parented to it; these
 * react to hits reported by PlayerManager's raycastController. Each server change goes through
 * AddAction, AddActionEnd or AddActionDes, which POST a JSON body to map.php and start a coroutine
 * that treats the reply "1" as success. The other methods rely on playerManager, fsm and
 * originalColor being set in Start. An object name containing "sea" switches to TileCheckerSea, a
 * translucent construction stage and an 88-unit placement offset.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class FactoryController : MonoBehaviour
{
    public string id;
    /// <summary>
    /// Server-side map id of this factory. SendComplete sets it from playerManager.mapSeq, and it
    /// is sent as map_id in the move, rotate, delete and end actions.
    /// </summary>
    public long map_ID;
    /// <summary>
    /// Read only when isComplete is true: a nonzero value makes CompleteBuild start in
    /// FactoryWorkingState, and zero makes it start in FactoryWorkReadyState.
    /// </summary>
    public long system_id;
    public string item_id;
    /// <summary>
    /// SendComplete sends buyCoin and buyCash negated as the gold and cash change, so a buyCoin of
    /// 100 goes out as my_gold "-100".
    /// </summary>
    public int buyCoin;
    public int buyCash;
    public int useFish;
    /// <summary>
    /// Coin amount dropped as an icon after the server accepts an "end" action.
    /// </summary>
    public int completeCoin;
    /// <summary>
    /// Seconds until CompleteBuild runs for a new placement; the construction prefab is destroyed
    /// after the same delay.
    /// </summary>
    public float buildTime = 5;
    public float productionTime;
    public float remainingTime;
    public float startTime;
    /// <summary>
    /// Start copies this double into remainingTime as a float.
    /// </summary>
    public double _remainingTime; 
    /// <summary>
    /// Experience reported and dropped on creation; SendComplete zeroes it when the player is
    /// already at maxExp.
    /// </summary>
    public long expValue = 1;
    public int completeExpValue = 1;
    public GameObject completeObject;
    public GameObject buildingObject;
    /// <summary>
    /// Construction-stage instance spawned in Start for non-sea factories and destroyed after
    /// buildTime.
    /// </summary>
    private GameObject buildingPrefab;    
    public GameObject expIconPrefab;
    public GameObject coinIconPrefab;
    public GameObject situationIconPrefab;
    [HideInInspector]
    public GameObject situationIcon;
    [HideInInspector]
    public GameObject gagebarObject;

    private PlayerManager playerManager;
    public float time;
    /// <summary>
    /// True for a factory loaded as already built; false for a fresh placement, which triggers the
    /// quest count, construction stage and create request.
    /// </summary>
    public bool isComplete;
    
    /// <summary>
    /// The four icon instances are created together by IconInit, which uses IconCancelPrefab being
    /// null as its only guard.
    /// </summary>
    private GameObject IconConfirmPrefab;
    private GameObject IconCancelPrefab;
    private GameObject IconConfirmDePrefab;
    private GameObject IconRotatePrefab;

    public GameObject MoveItem;
    /// <summary>
    /// Instance of MoveItem, created once by MoveItemInit and shown while the factory is selected
    /// for moving.
    /// </summary>
    private GameObject MoveItemPrefab;

    private Ray ray;
    /// <summary>
    /// Set on a touch Began that hits a "preview"-tagged collider; only then do Moved touches drag
    /// the factory.
    /// </summary>
    private bool moveEnable = false;
    private bool moveTouch = false;
    private RaycastHit hitInfo;
    private bool isPossibleBuild;
    private bool isNearRoad = false;
    /// <summary>
    /// Position to restore on cancel; refreshed while modeMove is on and when a factory is selected
    /// for moving or removal.
    /// </summary>
    public Vector3 goPosition;
    /// <summary>
    /// Filled once, on the first PossibleBuildCheck, with the TileCheckerSea or TileChecker
    /// children; later calls reuse the same list.
    /// </summary>
    private ArrayList tileCheckers = new ArrayList();
    /// <summary>
    /// Base material color captured in Start; tints are derived from it and OriginalColor restores
    /// it.
    /// </summary>
    private Color originalColor;
    public BoxCollider myCollider;
    public GameObject Mode_Move_a;

    private Vector3 forwardPosition;
    private Vector3 gagebarPosition;
    private float m_height;
    private string transName;

    public FSMLoader fsm;

    public string friendYN, friendPicture, friendID;
    public GameObject helpFriend;

    public GameObject destroySound;
    public GameObject factoryWorkingSound;

    public GameObject smoke;
    public GameObject neonSign;
    public GameObject dioSign;
    public GameObject workOff;

    private CostBehaviour cost;
    private Vector3 hitPosi;

    public int dropExp;
    /// <summary>
    /// Orientation flag: 1 is the default and 2 is mirrored on x; Start applies 2 through
    /// ItemRotate, and ControllerRotate toggles between the two.
    /// </summary>
    public int rotate = 1;

    void Start()
    {
        // The name is cached once and drives every sea/non-sea branch below.
        transName = transform.name;
        // A fresh placement counts toward "build" quests and gets a construction stage.
        if (!isComplete)
        {
            GameObject QuestManager = GameObject.FindGameObjectWithTag("QuestManager");
            Sub_QuestManager sub_QuestManager = QuestManager.GetComponent<Sub_QuestManager>();
            sub_QuestManager.QuestCountUp("build", 1);

            // Non-sea factories show the construction prefab at a fixed offset, and it lives
            // exactly buildTime seconds, matching the Invoke of CompleteBuild below.
            if (transName.Contains("sea") == false && transName.Contains("Sea") == false)
            {
                Vector3 bP = gameObject.transform.position;
                bP.x += 39.60681f;
                bP.y += -0.09460449f;
                bP.z += 40.34033f;
                buildingPrefab = Instantiate(buildingObject, bP, Quaternion.identity) as GameObject;
                Destroy(buildingPrefab, buildTime);
            }
        }

        // Smoke, neon sign and workOff start hidden and are reparented under completeObject. They
        // then share its active state and its x mirroring from ItemRotate.
        if(smoke)
        {
            smoke.active = false;
            smoke.transform.parent = completeObject.transform;
        }
        if(neonSign)
        {
            neonSign.active = false;
            neonSign.transform.parent = completeObject.transform;
        }
        if(workOff)
        {
            workOff.active = false;
            workOff.transform.parent = completeObject.transform;
        }

        cost = GetComponent<CostBehaviour>();

        fsm = (FSMLoader)GetComponent<FSMLoader>();

        // Keeps the float countdown field in step with the double loaded into _remainingTime.
        remainingTime = (float)_remainingTime;

        // Captured before any tint so later restores return to the real material color.
        originalColor = completeObject.renderer.material.color;
        
        // Sea factories stay visible at 0.7 alpha during construction; other factories hide
        // completeObject and the dio sign until CompleteBuild.
        if(transName.Contains("sea"))
        {
            originalColor = completeObject.renderer.material.color;
            originalColor.a = 0.7f;
            completeObject.renderer.material.color = originalColor;	
        }
        else
        {
            completeObject.active = false;

            if(dioSign)
            {
                dioSign.active = false;
            }
        }

        GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = playerManagerObject.GetComponent<PlayerManager>();

        // The icon must exist before HideIcon, because HideIcon dereferences situationIcon
        // directly.
        CreateSituationIcon();
        HideIcon();

        // Reapplies a stored mirrored orientation; rotate 1 leaves the default scale.
        if(rotate == 2)
        {
            ItemRotate();
        }

        // Loaded factories finish at once. New ones finish after buildTime, and their create
        // request is sent immediately rather than waiting for completion.
        if (isComplete)
        {
            CompleteBuild();
        }
        else
        {
            Invoke("CompleteBuild", buildTime);
            SendComplete();
        }
        
    }

    /// <summary>
    /// FsmWorking and FsmWorkReady fetch FSMLoader on every call instead of relying on the fsm
    /// field, then set its state string directly.
    /// </summary>
    public void FsmWorking()
    {
        fsm = (FSMLoader)GetComponent<FSMLoader>();
        fsm.curruntStateString = "FactoryWorkingState";
    }
    public void FsmWorkReady()
    {
        fsm = (FSMLoader)GetComponent<FSMLoader>();
        fsm.curruntStateString = "FactoryWorkReadyState";
    }

    /// <summary>
    /// Reveals the finished building and picks its starting FSM state. For example, isComplete true
    /// with system_id 7 gives FactoryWorkingState, and system_id 0 gives FactoryWorkReadyState.
    /// </summary>
    private void CompleteBuild()
    {
        completeObject.active = true;
        if(dioSign)
        {
            dioSign.active = true;
        }

        // Restores full opacity for sea factories, which were shown at 0.7 alpha during
        // construction.
        if(transName.Contains("sea"))
        {
            originalColor = completeObject.renderer.material.color;
            originalColor.a = 1f;
            completeObject.renderer.material.color = originalColor;	
        }


        if (isComplete && system_id != 0)
        {
            fsm.curruntStateString = "FactoryWorkingState";
        }
        if (isComplete && system_id == 0)
        {
            fsm.curruntStateString = "FactoryWorkReadyState";
        }
        
        // New placements enter the ready state through a SetState message to this object's
        // components instead of writing fsm directly.
        if (isComplete == false)
        {
            SendMessage("SetState", "FactoryWorkReadyState");	
        }
    }

    /// <summary>
    /// Grants creation experience only below the cap; at or above maxExp, expValue becomes 0 so the
    /// server is told 0 as well.
    /// </summary>
    private void SendComplete()
    {
        if(playerManager.maxExp > playerManager.currentExperience)
        {
            DropExpIcon(expValue);
        }
        else
        {
            expValue = 0;
        }

        string tempName = transform.name;
        // Strips the Unity clone suffix so item_id is the prefab name; "Factory_3(Clone)" becomes
        // "Factory_3".
        tempName = tempName.Replace("(Clone)", string.Empty);

        // AddAction then writes mapSeq++ into the action, so map_ID and the sent map_id match and
        // mapSeq moves on by one. For example, mapSeq 41 gives map_ID 41, map_id 41 and mapSeq 42.
        map_ID = playerManager.mapSeq;
        Hashtable action = new Hashtable();
        action["command"] = "create";
        action["item_id"] = tempName;
        action["map_x"] = transform.position.x;
        action["map_y"] = transform.position.y;
        action["map_z"] = transform.position.z;
        action["catch_exp"] = expValue;
        action["item_rotate"] = rotate;
        
        AddAction(action, 0, -buyCoin, -buyCash, 0, expValue);
    }

    public void CreateSituationIcon()
    {
        // Placed 100 units above the factory at 1.6 scale and parented so it follows moves.
        situationIcon = Instantiate(situationIconPrefab) as GameObject;
        Vector3 temp = transform.position;
        temp.y += 100;
        situationIcon.transform.position = temp;
        situationIcon.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
        situationIcon.transform.parent = transform;
    }

    public void DropExpIcon(long _value)
    {
        // Drop icons spawn above and to the right of the factory in its local axes, and get their
        // amount through SendMessage. The exp icon sits 20 up, while the coin and cash icons sit
        // 30 up.
        Vector3 temp = transform.position + transform.up * 20 + transform.right * 30;
        GameObject expItem = Instantiate(expIconPrefab, temp, Quaternion.identity) as GameObject;
        expItem.SendMessage("SetExpValue", _value);
    }

    public void DropCoinIcon(int _value)
    {
        Vector3 temp = transform.position + transform.up * 30 + transform.right * 30;
        GameObject coinItem = Instantiate(coinIconPrefab, temp, Quaternion.identity) as GameObject;
        coinItem.SendMessage("SetCoinValue", _value);
    }

    public void DropCashIcon(int _value)
    {
        Vector3 temp = transform.position + transform.up * 30 + transform.right * 30;
        // The cash icon prefab is loaded from Resources on every call instead of being held in a
        // field.
        GameObject cashItem = (GameObject)Instantiate(Resources.Load("Prefab/Drop/CashIcon") as GameObject, temp, Quaternion.identity);
        cashItem.SendMessage("SetCashValue", _value);
    }

    public void HideIcon()
    {
        situationIcon.active = false;
    }

    public void ShowIcon()
    {
        situationIcon.active = true;
    }

    /// <summary>
    /// When complete, sets the FSM state directly and also broadcasts SetState; otherwise it sends
    /// only the message.
    /// </summary>
    public void setState()
    {
        if (isComplete==true)
        {
            FSMLoader fsmm = GetComponent<FSMLoader>();
            fsmm.curruntStateString = "FactoryWorkReadyState";
        }
        SendMessage("SetState", "FactoryWorkReadyState");
        print("setState");
        
    }

    void Update()
    {
        // Placement input is handled only in the "Level" scene.
        if (Application.loadedLevelName == "Level")
        {
            // Looks up PlayerManager again if the cached reference was lost.
            if (!playerManager)
            {
                GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
                playerManager = playerManagerObject.GetComponent<PlayerManager>();
            }

            // While modeMove is on, the current spot is continuously kept as the one a cancel
            // returns to.
            if (playerManager.modeMove)
            {
                goPosition = transform.position;
            }

            // Reset every frame; a touch that begins over a GUI-layer collider clears it so that
            // frame's drag handling below is skipped.
            bool cancelTouchCheck = true;
            if (IconCancelPrefab && IconCancelPrefab.active)
            {
                if (Input.touchCount == 1) //취소버튼
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        if(playerManager.raycastController.guiHit.collider != null)
                        {
                            if(playerManager.raycastController.guiHit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
                            {
                                cancelTouchCheck = false;
                            }
                        }
                    }

                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        if(playerManager.raycastController.guiHit.collider != null)
                        {
                            // Releasing a touch on "Button_Back" cancels placement. It hides the
                            // icons and MoveItem, returns the factory to goPosition, tells UI_Down
                            // to ActiveBackAll, and fades the tint back to 0.5 gray.
                            if(playerManager.raycastController.guiHit.collider.name == "Button_Back")
                            {
                                
                                myCollider.enabled = true;
                                if(IconConfirmPrefab && IconConfirmPrefab.active)
                                {
                                    IconConfirmPrefab.active = false;
                                }

                                if(IconCancelPrefab)
                                {
                                    IconCancelPrefab.active = false;
                                    IconConfirmDePrefab.active = false;
                                    IconRotatePrefab.active = false;
                                }
                                
                                if(MoveItemPrefab)
                                {
                                    MoveItemPrefab.SetActiveRecursively(false);
                                }
                                
                                gameObject.transform.position = goPosition;
                                
                                GameObject.Find("UI_Down").SendMessage("ActiveBackAll");
                                
                                myCollider.enabled = true;
                                
                                OriginalColor();
                                
                                iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
                            }
                            
                        }
                    }
                }
            }


            if (playerManager.modeMoveA) //현재 이동모드가 on
            {
                // Ensures the icons exist, because the checks below read IconCancelPrefab.active.
                IconInit();
                if(cancelTouchCheck)
                {
                    if (IconCancelPrefab.active && Input.touchCount == 1) //취소버튼
                    {

                        // The ray uses Input.mousePosition while the touch phases come from
                        // GetTouch(0); all colliders under that point are collected once and
                        // reused for each phase.
                        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                        RaycastHit[] hits = Physics.RaycastAll(ray);

                        PossibleBuildCheck();

                        // A drag can start only on a collider tagged "preview"; the start screen
                        // position is kept to tell taps from drags on release.
                        if (Input.GetTouch(0).phase == TouchPhase.Began)
                        {
                            PossibleBuildCheck();
                            moveEnable = false;
                            hitPosi = Input.GetTouch(0).position;
                            
                            foreach(RaycastHit hit in hits)
                            {
                                if (transName.Contains("sea"))
                                {	
                                    if (hit.transform.tag == "preview")
                                    {
                                        moveEnable = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (hit.transform.tag == "preview")
                                    {
                                        moveEnable = true;
                                        break;
                                    }
                                }
                                
                            }
                        }

                        if (moveEnable)
                        {
                            if (Input.GetTouch(0).phase == TouchPhase.Moved)//조건에 따른 이동
                            {
                                // Dragging over an icon stops the scan. Otherwise the factory
                                // snaps to every ground, sea or beach tile hit in turn, so with
                                // several tile hits the last one in the RaycastAll result wins.
                                foreach (RaycastHit hit in hits)
                                {
                                    if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ||
                                        playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ||
                                        playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab)
                                    {
                                        break;
                                    }
                                    if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
                                    {
                                        hitInfo = hit;
                                        MovePreview();
                                        PossibleBuildCheck();
                                    }
                                }
                            }
                        }

                        if (Input.GetTouch(0).phase == TouchPhase.Ended)// 확정버튼
                        {
                            moveEnable = false;
                            // A release less than 20 pixels from the touch start counts as a tap
                            // and snaps to the first tile hit. For example, start (100,100) and
                            // end (110,105) is about 11.2 pixels, so it snaps; longer drags do
                            // not.
                            float distance = Vector3.Distance(hitPosi, Input.GetTouch(0).position);
                            foreach (RaycastHit hit in hits)
                            {
                                if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab ||
                                    playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab ||
                                    playerManager.raycastController.hit.collider.gameObject == IconConfirmDePrefab)
                                {
                                    break;
                                }
                                if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
                                {
                                    if(distance < 20)
                                    {
                                        hitInfo = hit;
                                        MovePreview();
                                        PossibleBuildCheck();
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }

        }
    }

    /// <summary>
    /// Every tile checker must accept the tile for the spot to be valid; non-sea factories also
    /// need at least one checker next to a road. The confirm icon is shown only when valid, so
    /// IconInit must have run first.
    /// </summary>
    public void PossibleBuildCheck()
    {
        // Built lazily so the checkers found under this factory are gathered once.
        if (tileCheckers.Count == 0)
        {
            if (transName.Contains("sea"))
            {
                TileCheckerSea[] child = transform.GetComponentsInChildren<TileCheckerSea>();
                foreach (TileCheckerSea childTileChecker in child)
                {
                    tileCheckers.Add(childTileChecker);
                }
            }
            else
            {
                TileChecker[] child = transform.GetComponentsInChildren<TileChecker>();
                foreach (TileChecker childTileChecker in child)
                {
                    tileCheckers.Add(childTileChecker);
                }
            }
        }

        if (transName.Contains("sea"))
        {
            // With no checkers, isPossibleBuild stays true: a sea factory then counts as valid,
            // while a non-sea one fails because isNearRoad stays false.
            isPossibleBuild = true;
            foreach (TileCheckerSea tileChecker in tileCheckers)
            {
                isPossibleBuild &= tileChecker.CheckTile();
            }
            
            IconConfirmPrefab.active = false;

            if (isPossibleBuild == true)
            {
                completeObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;
            }
            else
            {
                // An invalid spot is signalled by forcing the red channel to 1 on a copy of
                // originalColor, leaving originalColor itself untouched.
                Color tempColor = originalColor;
                tempColor.r = 1;
                completeObject.renderer.material.color = tempColor;
                IconConfirmPrefab.active = false;
            }
        }
        else
        {
            isPossibleBuild = true;
            isNearRoad = false;
            foreach (TileChecker tileChecker in tileCheckers)
            {
                isPossibleBuild &= tileChecker.CheckTile();
                isNearRoad |= tileChecker.CheckNearRoad();
            }
            IconConfirmPrefab.active = false;

            if (isPossibleBuild == true && isNearRoad == true)
            {
                completeObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;
            }
            else
            {
                Color tempColor = originalColor;
                tempColor.r = 1;
                completeObject.renderer.material.color = tempColor;
                IconConfirmPrefab.active = false;
            }
        }
    }

    /// <summary>
    /// Snaps the factory to the hit tile's own position rather than the exact hit point. Sea
    /// factories are shifted 88 on x and z, so a tile at (0,0,176) gives (88,0,264).
    /// </summary>
    void MovePreview()
    {
        Vector3 temp = hitInfo.collider.transform.position;

        if(transName.Contains("sea"))
        {
            temp.x += 88;
            temp.z += 88;
        }

        transform.position = temp;
    }

    /// <summary>
    /// Same red warning tint that PossibleBuildCheck applies for an invalid spot.
    /// </summary>
    public void ImpossibleColor()
    {
        Color tempColor = originalColor;
        tempColor.r = 1;
        completeObject.renderer.material.color = tempColor;
    }

    public void OriginalColor()
    {
        completeObject.renderer.material.color = originalColor;
    }

    /// <summary>
    /// Handles a tap while removal mode is on. Tapping this factory selects it, a second tap on its
    /// confirm icon sends "delete", and tapping cancel deselects it.
    /// </summary>
    public void ControllerDel()
    {
        if (Application.loadedLevelName == "Level")
        {
            if(playerManager.raycastController.hit.collider == gameObject.collider)
            {
                IconInit();
            }
            
            if (playerManager.modeRemove)
            {
                // FindWithTag returns a single object, so each tag hides one icon left visible
                // elsewhere before this factory's confirm and cancel icons are shown with a
                // pulsing tint.
                if (playerManager.raycastController.hit.collider == gameObject.collider)
                {
                    goPosition = transform.position;

                    if (GameObject.FindWithTag("Icon_Confirm"))
                    {
                        GameObject.FindWithTag("Icon_Confirm").active = false;
                    }

                    if (GameObject.FindWithTag("Icon_Confirm_de"))
                    {
                        GameObject.FindWithTag("Icon_Confirm_de").active = false;
                    }
                    
                    if (GameObject.FindWithTag("Icon_Cancel"))
                    {
                        iTween.ColorTo(GameObject.FindWithTag("Icon_Cancel").transform.parent.gameObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
                        GameObject.FindWithTag("Icon_Cancel").active = false;
                    }

                    if (GameObject.FindWithTag("Icon_Rotate"))
                    {
                        GameObject.FindWithTag("Icon_Rotate").active = false;
                    }

                    IconConfirmPrefab.active = true;
                    IconCancelPrefab.active = true;
                    IconRotatePrefab.active = false;

                    iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
                }


                if (playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab)
                {
                    Hashtable action = new Hashtable();
                    action["command"] = "delete";
                    action["map_id"] = map_ID;
                    // Refund rule, except for Factory_19, which refunds nothing. With cashValue 0
                    // the player gets costValue/10 coins using integer division, so 255 gives 25;
                    // otherwise cashValue is returned as cash.
                    action["item_gubun"] = 13;
                    if(gameObject.name != "Factory_19(Clone)")
                    {
                        if(cashValue == 0)
                        {
                            AddActionDes(action, 0, costValue/10, 0, 0, 0);
                        }
                        else
                        {
                            AddActionDes(action, 0, 0, cashValue, 0, 0);
                        }
                    }
                    else
                    {
                        AddActionDes(action, 0, 0, 0, 0, 0);
                    }
                    // The sound object is spawned here, and one object tagged DestroySound is
                    // removed after 2 seconds. The factory itself is destroyed only when the
                    // server accepts the delete, in WaitRoutineOfAddActionDes.
                    Instantiate(destroySound);
                    Destroy(GameObject.FindWithTag("DestroySound"), 2);
                }

                if (this.playerManager.raycastController.hit.collider.gameObject == this.IconCancelPrefab)
                {
                    IconConfirmPrefab.active = false;
                    IconCancelPrefab.active = false;

                    iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
                }
            }
        }
    }

    /// <summary>
    /// In modeMove, tapping this factory selects it: all four icons and MoveItem are shown, UI_Down
    /// enters move mode, and the factory's own collider is turned off. In modeMoveA, confirm sends
    /// "move" with the current position, while cancel returns to goPosition without a request.
    /// </summary>
    public void ControllerMove()
    {
        if (Application.loadedLevelName == "Level")
        {
            if(playerManager.raycastController.hit.collider == gameObject.collider)
            {
                IconInit();
            }

            if (playerManager.modeMove)
            {
                // Refreshed before the hit test, so a later cancel returns to where the factory
                // stood when it was selected.
                goPosition = gameObject.transform.position;
                if (playerManager.raycastController.hit.collider == gameObject.collider)
                {
                    IconConfirmPrefab.active = true;
                    IconCancelPrefab.active = true;
                    IconConfirmDePrefab.active = true;
                    IconRotatePrefab.active = true;

                    MoveItemInit();
                    MoveItemPrefab.SetActiveRecursively(true);

                    GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
                    myCollider.enabled = false;
                    iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
                }
            }

            if (playerManager.modeMoveA) //이동모드 버튼 체크
            {
                if (IconCancelPrefab.active)
                {

                    if (playerManager.raycastController.hit.collider.gameObject == IconConfirmPrefab) //확정 버튼 체크
                    {
                        myCollider.enabled = true;
                        IconConfirmPrefab.active = false;
                        IconCancelPrefab.active = false;
                        IconConfirmDePrefab.active = false;
                        IconRotatePrefab.active = false;


                        MoveItemPrefab.SetActiveRecursively(false);
                        
                        GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
                        
                        myCollider.enabled = true;
                        
                        OriginalColor();

                        Hashtable action = new Hashtable();
                        action["command"] = "move";
                        action["map_id"] = map_ID;
                        action["map_x"] = transform.position.x;
                        action["map_y"] = transform.position.y;
                        action["map_z"] = transform.position.z;
                        AddAction(action, 0, 0, 0, 0, 0);

                        iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
                    }

                    if (playerManager.raycastController.hit.collider.gameObject == IconCancelPrefab) //취소 버튼 체크
                    {
                        myCollider.enabled = true;
                        if(IconConfirmPrefab.active)
                        {
                            IconConfirmPrefab.active = false;
                        }
                        IconCancelPrefab.active = false;
                        IconConfirmDePrefab.active = false;
                        IconRotatePrefab.active = false;
                        
                        MoveItemPrefab.SetActiveRecursively(false);
                        
                        gameObject.transform.position = goPosition;
                        
                        GameObject.Find("UI_Down").SendMessage("DeactiveMoveMode");
                        
                        myCollider.enabled = true;
                        
                        OriginalColor();
                        
                        iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Selection works as in ControllerMove. The rotate icon mirrors the model and sends the new
    /// orientation.
    /// </summary>
    public void ControllerRotate()
    {
        if (Application.loadedLevelName == "Level")
        {
            if(playerManager.raycastController.hit.collider == gameObject.collider)
            {
                IconInit();
            }

            if (playerManager.modeMove)
            {
                goPosition = gameObject.transform.position;
                if (playerManager.raycastController.hit.collider == gameObject.collider)
                {
                    IconConfirmPrefab.active = true;
                    IconCancelPrefab.active = true;
                    IconConfirmDePrefab.active = true;
                    IconRotatePrefab.active = true;

                    MoveItemInit();
                    MoveItemPrefab.SetActiveRecursively(true);
                    
                    GameObject.Find("UI_Down").SendMessage("ActiveMoveMode");
                    myCollider.enabled = false;
                    iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
                }
            }

            if (playerManager.modeMoveA) //이동모드 버튼 체크
            {
                if (IconCancelPrefab.active)
                {
                    if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) //회전 버튼 체크
                    {
                        ItemRotate();
                        Hashtable action = new Hashtable();
                        action["command"] = "rotate";
                        action["map_id"] = map_ID;
                        // Toggles between 1 and 2. Any other value sends no item_rotate and keeps
                        // rotate unchanged, although ItemRotate above has already mirrored the
                        // model.
                        if (rotate == 1)
                        {
                            action["item_rotate"] = 2;
                            rotate = 2;
                        }
                        else if (rotate == 2)
                        {
                            action["item_rotate"] = 1;
                            rotate = 1;
                        }
                        AddAction(action, 0, 0, 0, 0, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Negates the x scale of completeObject, so calling it twice restores the original; 1.5
    /// becomes -1.5 and then 1.5 again.
    /// </summary>
    void ItemRotate()
    {
        Vector3 Tscale = completeObject.transform.localScale;

        Tscale.x *= -1;

        completeObject.transform.localScale = Tscale;
    }

    /// <summary>
    /// Reports a finished production run with its coin, exp and cash rewards; the icons drop only
    /// after the server accepts it.
    /// </summary>
    public void ProcessEnd(int coin, int exp, int cash)
    {
        Hashtable action = new Hashtable();
        action["command"] = "end";
        action["map_id"] = map_ID;
        action["item_gubun"] = 13;
        AddActionEnd(action, 0, coin, cash, 0, exp);
    }

    void IconInit()
    {
        // Creates the icon set once, parented to the factory and hidden. Confirm and Confirm_de
        // sit 0.1 apart on x so they overlap in almost the same spot.
        if (!IconCancelPrefab)
        {
            Vector3 tempPosi = gameObject.transform.position;
            tempPosi.x += 160;
            tempPosi.y += 200;
            tempPosi.z += 80;

            Vector3 tempPosi1 = gameObject.transform.position;
            tempPosi1.x += 159.9f;
            tempPosi1.y += 200;
            tempPosi1.z += 80;

            Vector3 tempPosi2 = gameObject.transform.position;
            tempPosi2.x += 90;
            tempPosi2.y += 205;
            tempPosi2.z += 160;

            Vector3 tempPosi3 = gameObject.transform.position;
            tempPosi3.x += 117;
            tempPosi3.y += 224;
            tempPosi3.z += 117;

            IconConfirmPrefab = Instantiate((GameObject)Resources.Load("Prefab/Item/Icon_Confirm"), tempPosi, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
            IconConfirmDePrefab = Instantiate((GameObject)Resources.Load("Prefab/Item/Icon_Confirm_de"), tempPosi1, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
            IconCancelPrefab = Instantiate((GameObject)Resources.Load("Prefab/Item/Icon_Cancel"), tempPosi2, Quaternion.Euler(333.2328f, 45, 0)) as GameObject;
            IconRotatePrefab = Instantiate((GameObject)Resources.Load("Prefab/Item/Icon_Rotate"), tempPosi3, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;

            IconConfirmPrefab.transform.parent = gameObject.transform;
            IconConfirmDePrefab.transform.parent = gameObject.transform;
            IconCancelPrefab.transform.parent = gameObject.transform;
            IconRotatePrefab.transform.parent = gameObject.transform;

            IconConfirmPrefab.active = false;
            IconCancelPrefab.active = false;
            IconConfirmDePrefab.active = false;
            IconRotatePrefab.active = false;
        }
    }

    void MoveItemInit()
    {
        // Created once at a fixed offset from the factory, parented to it, and left inactive until
        // a selection shows it.
        if(!MoveItemPrefab)
        {
            Vector3 tempPosi = gameObject.transform.position;
            tempPosi.x += 1268.717f;
            tempPosi.y += 117.2686f;
            tempPosi.z += 1418.318f;

            MoveItemPrefab = Instantiate(MoveItem, tempPosi, Quaternion.identity) as GameObject;
            MoveItemPrefab.transform.parent = gameObject.transform;
            MoveItemPrefab.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Shared by AddAction, AddActionEnd and AddActionDes; each call overwrites them before
    /// building its request.
    /// </summary>
    Hashtable action;
    int levelUp, getCoin, getCash, getFish;
    long getExp;
    /// <summary>
    /// Sends one action with resource changes as strings under my_level, my_gold, my_cash, my_fish
    /// and my_exp, plus an actions list. The UTF-8 JSON is POSTed to dioUrl + "map.php?day_id=" +
    /// dayId, and a coroutine awaits the reply.
    /// </summary>
    public void AddAction(Hashtable _action, int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
    {
        action = _action;
        levelUp = _levelUp;
        getCoin = _getCoin;
        getCash = _getCash;
        getFish = _getFish;
        getExp = _getExp;

        // Create actions take the next map sequence number here, so SendComplete's map_ID matches
        // it.
        if((string)action["command"] == "create")
        {
            action["map_id"] = playerManager.mapSeq++;
        }


        ArrayList pSetObject = new ArrayList();
        pSetObject.Add(action);
        Hashtable pJson = new Hashtable();
        pJson["my_level"] = levelUp.ToString();
        pJson["my_gold"] = getCoin.ToString();
        pJson["my_cash"] = getCash.ToString();
        pJson["my_fish"] = getFish.ToString();
        pJson["my_exp"] = getExp.ToString();
        pJson["actions"] = pSetObject;
        // The JSON is encoded before the request starts, so removing the action from pSetObject
        // afterwards does not change the bytes sent.
        string jsonString = MiniJSON.jsonEncode(pJson);
        byte[] postHeader = System.Text.Encoding.UTF8.GetBytes(jsonString);
        string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", postHeader.Length);
        WWW dw = new WWW(url, postHeader, headers);
        StartCoroutine(WaitRoutineOfAddAction(dw));

        pSetObject.Remove(action);
    }

    public IEnumerator WaitRoutineOfAddAction(WWW www)
    {
        // Waits for the request; the reply body "1" means success. Any other reply or a transport
        // error shows the Warning_Error prefab, and the request is disposed on every path.
        yield return www;
        if (www.error == null)
        {
            if (www.text == "1")
            {
                www.Dispose();
            }
            else
            {
                www.Dispose();
                Instantiate(Resources.Load("Trade/Warning_Error"));
            }
        }
        else
        {
            www.Dispose();
            Instantiate(Resources.Load("Trade/Warning_Error"));
        }
    }

    /// <summary>
    /// Same request as AddAction; only the coroutine differs, paying out rewards on success.
    /// </summary>
    public void AddActionEnd(Hashtable _action, int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
    {
        action = _action;
        levelUp = _levelUp;
        getCoin = _getCoin;
        getCash = _getCash;
        getFish = _getFish;
        getExp = _getExp;

        if((string)action["command"] == "create")
        {
            action["map_id"] = playerManager.mapSeq++;
        }


        ArrayList pSetObject = new ArrayList();
        pSetObject.Add(action);
        Hashtable pJson = new Hashtable();
        pJson["my_level"] = levelUp.ToString();
        pJson["my_gold"] = getCoin.ToString();
        pJson["my_cash"] = getCash.ToString();
        pJson["my_fish"] = getFish.ToString();
        pJson["my_exp"] = getExp.ToString();
        pJson["actions"] = pSetObject;
        string jsonString = MiniJSON.jsonEncode(pJson);
        byte[] postHeader = System.Text.Encoding.UTF8.GetBytes(jsonString);
        string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", postHeader.Length);
        WWW dw = new WWW(url, postHeader, headers);
        StartCoroutine(WaitRoutineOfAddActionEnd(dw));

        pSetObject.Remove(action);
    }

    public IEnumerator WaitRoutineOfAddActionEnd(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            if (www.text == "1")
            {
                // On success the factory returns to the ready state, drops completeCoin, and drops
                // dropExp only when it is nonzero.
                SendMessage("SetState", "FactoryWorkReadyState");
                DropCoinIcon(completeCoin);

                if(dropExp != 0)
                {
                    DropExpIcon(dropExp);
                }
                www.Dispose();
            }
            else
            {
                www.Dispose();
                Instantiate(Resources.Load("Trade/Warning_Error"));
            }
        }
        else
        {
            www.Dispose();
            Instantiate(Resources.Load("Trade/Warning_Error"));
        }
    }

    /// <summary>
    /// Same request as AddAction, used for "delete"; its coroutine destroys the factory on success.
    /// </summary>
    private void AddActionDes(Hashtable _action, int _levelUp, int _getCoin, int _getCash, int _getFish, long _getExp)
    {
        action = _action;
        levelUp = _levelUp;
        getCoin = _getCoin;
        getCash = _getCash;
        getFish = _getFish;
        getExp = _getExp;

        if((string)action["command"] == "create")
        {
            action["map_id"] = playerManager.mapSeq++;
        }


        ArrayList pSetObject = new ArrayList();
        pSetObject.Add(action);
        Hashtable pJson = new Hashtable();
        pJson["my_level"] = levelUp.ToString();
        pJson["my_gold"] = getCoin.ToString();
        pJson["my_cash"] = getCash.ToString();
        pJson["my_fish"] = getFish.ToString();
        pJson["my_exp"] = getExp.ToString();
        pJson["actions"] = pSetObject;
        string jsonString = MiniJSON.jsonEncode(pJson);
        byte[] postHeader = System.Text.Encoding.UTF8.GetBytes(jsonString);
        string url = playerManager.dioUrl + "map.php?day_id=" + playerManager.dayId;
        Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", postHeader.Length);
        WWW dw = new WWW(url, postHeader, headers);
        StartCoroutine(WaitRoutineOfAddActionDes(dw));

        pSetObject.Remove(action);
    }

    public IEnumerator WaitRoutineOfAddActionDes(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            if (www.text == "1")
            {
                // Uses the same refund rule as ControllerDel, reading costValue and cashValue
                // again when the reply arrives. On failure nothing is shown and the factory stays.
                if(gameObject.name != "Factory_19(Clone)")
                {
                    if(cashValue == 0)
                    {
                        DropCoinIcon(costValue/10);
                    }
                    else
                    {
                        DropCashIcon(cashValue);
                    }
                }
                www.Dispose();
                Destroy(gameObject);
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

    /// <summary>
    /// Removal refund inputs: with cashValue 0 the coin refund is costValue/10; otherwise cashValue
    /// is refunded as cash.
    /// </summary>
    public int costValue;
    public int cashValue;

    /// <summary>
    /// True while the selection pulse runs, so OriColor resets the colors only once per
    /// SelectedColor.
    /// </summary>
    bool itweenValue;
    /// <summary>
    /// Starts a looping ping-pong tint toward 0.9 gray on the building and on each optional sign or
    /// smoke object that is present.
    /// </summary>
    public void SelectedColor()
    {
        iTween.ColorTo(completeObject, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        if(smoke)
        {
            iTween.ColorTo(smoke, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        }
        if(neonSign)
        {
            iTween.ColorTo(neonSign, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        }
        if(dioSign)
        {
            iTween.ColorTo(dioSign, iTween.Hash("r", 0.9, "g", 0.9, "b", 0.9, "time", 0.5, "looptype", iTween.LoopType.pingPong));
        }

        itweenValue = true;
    }

    /// <summary>
    /// Fades the same objects to 0.5 gray over 0.1 seconds, but only if SelectedColor started a
    /// pulse.
    /// </summary>
    public void OriColor()
    {
        if (itweenValue)
        {
            iTween.ColorTo(completeObject, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            if(smoke)
            {
                iTween.ColorTo(smoke, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }
            if(neonSign)
            {
                iTween.ColorTo(neonSign, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }
            if(dioSign)
            {
                iTween.ColorTo(dioSign, iTween.Hash("r", 0.5, "g", 0.5, "b", 0.5, "time", 0.1));
            }
            itweenValue = false;
        }
    }
}
