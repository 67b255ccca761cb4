/*
 * Drives a placement preview for a factory. The preview snaps onto whichever ground, sea or beach
 * tile the player touches. When its child tile checkers reject the spot, it tints itself red and
 * hides the confirm icon. Start builds the confirm, cancel and rotate icons, collects the
 * checkers, places the preview at the tile under the screen centre and copies the cost onto the
 * build prefab. Each Update raycasts from the pointer, handles taps on the icons and drags of the
 * preview, and reruns the build check. Confirming spawns the real factory with the chosen
 * rotation, charges the cost and destroys the preview, while cancelling only destroys it.
 */
using UnityEngine;
using System.Collections;

public class PreviewFactoryController3D : MonoBehaviour
{
    public GameObject buildFactoryPrefab;
    public GameObject imageObject;
    /// <summary>
    /// Holds either TileChecker or TileCheckerSea components, chosen by the object's name and
    /// filled once in Start; PossibleBuildCheck casts each element back to the matching type, so
    /// the list must not mix the two.
    /// </summary>
    ArrayList tileCheckers = new ArrayList();

    /// <summary>
    /// Icon instances created by IconInit as children of the preview, so they move and are
    /// destroyed with it; Update recognises taps by comparing the hit collider's object with these
    /// references.
    /// </summary>
    GameObject IconConfirmPrefab;
    GameObject IconCancelPrefab;
    GameObject IconConfirmDePrefab;
    GameObject IconRotatePrefab;

    /// <summary>
    /// Read in Start, where its cash and coin are copied to the build prefab; Buy is called only
    /// when the player confirms.
    /// </summary>
    CostBehaviour cost;

    /// <summary>
    /// Tile the preview was last moved to; MovePreview and the confirm branch both read its
    /// collider position, so it must be set before either runs.
    /// </summary>
    RaycastHit hitInfo;
    /// <summary>
    /// Material colour captured in Start with alpha forced to 0.7; the red tint for an invalid spot
    /// is derived from it, so assigning it back removes the tint.
    /// </summary>
    Color originalColor;

    bool isPossibleBuild;
    bool isNearRoad;
    Ray ray;

    public GameObject audioClip;

    /// <summary>
    /// Set when a touch begins on the preview itself and cleared on a new touch or a release; while
    /// set, touch moves drag the preview across tiles.
    /// </summary>
    bool moveEnable;
    bool moveTouch;

    void Start()
    {
        GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = playerManagerObject.GetComponent<PlayerManager>();

        IconInit();

        transName = transform.name;
        originalColor = imageObject.renderer.material.color;
        originalColor.a = 0.7f;
        imageObject.renderer.material.color = originalColor;

        // The name decides which checker type is collected; PossibleBuildCheck and both position
        // offsets test the same condition, so renaming the object switches all of them together.
        if (transName.Contains("sea"))
        {
            TileCheckerSea[] childrens = transform.GetComponentsInChildren<TileCheckerSea>();
            foreach (TileCheckerSea child in childrens)
                tileCheckers.Add(child);
        }
        else
        {
            TileChecker[] childrens = transform.GetComponentsInChildren<TileChecker>();
            foreach (TileChecker child in childrens)
                tileCheckers.Add(child);
        }

        // Places the preview at the first tile or factory in the hit array through the screen
        // centre, so it appears in view before any touch; RaycastAll does not sort hits by
        // distance, and with no hit the preview stays at its spawn position.
        Vector2 center = new Vector2(Screen.width / 2f, Screen.height / 2f);
        ray = Camera.main.ScreenPointToRay(center);
        RaycastHit[] hits = Physics.RaycastAll(ray);

        if (hits.Length > 0)
        {
            foreach (RaycastHit hit in hits)
            {
                if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
                {
                    hitInfo = hit;
                    MovePreview();
                    PossibleBuildCheck();
                    break;
                }
                else if (hit.collider.tag == "Factory")
                {
                    // A hit on an existing factory also becomes hitInfo, so the preview snaps to
                    // that factory's position and PossibleBuildCheck then judges the spot.
                    hitInfo = hit;
                    MovePreview();

                    PossibleBuildCheck();
                    break;
                }
            }
        }

        // The price is written onto the object referenced by buildFactoryPrefab before any
        // instance exists, so factories cloned from it in Update start with these values.
        cost = GetComponent<CostBehaviour>();
        FactoryController factoryController = buildFactoryPrefab.GetComponent("FactoryController") as FactoryController;
        factoryController.buyCash = cost.cash;
        factoryController.buyCoin = cost.coin;
    }

    void Update()
    {
        // Hits are gathered once per frame from the pointer position and reused by every touch
        // phase below.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray);

        // Rerun each frame so the tint and confirm icon follow changes in the tiles even when the
        // preview does not move.
        PossibleBuildCheck();

        // Only single-touch input is handled; with two or more touches the preview ignores input
        // but still refreshes its build check.
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                moveEnable = false;
                // Start point of the touch, compared on release to tell a tap from a drag.
                hitPosi = Input.GetTouch(0).position;

                // The loop stops at the first matching hit, so when preview and icon colliders
                // overlap, the array order decides which action runs.
                foreach (RaycastHit hit in hits)
                {
                    if (hit.transform.tag == "preview")
                    {
                        moveEnable = true;
                        break;
                    }
                    else if (hit.collider.gameObject == IconRotatePrefab)
                    {
                        ItemRotate();
                        break;
                    }
                    else if (hit.collider.gameObject == IconConfirmPrefab)
                    {
                        // The confirm icon can only be hit while PossibleBuildCheck leaves it
                        // active, because inactive objects receive no raycast hits. The factory is
                        // built at the tile's position, and sea previews add 88 to x and z here, a
                        // different offset from the 100 MovePreview applies.
                        Vector3 pos = hitInfo.collider.transform.position;
                        if (transName.Contains("sea"))
                        {
                            pos.x = pos.x + 88f;
                            pos.z = pos.z + 88f;
                        }

                        GameObject factory = Instantiate(buildFactoryPrefab, pos, transform.rotation) as GameObject;

                        FactoryController factoryController = factory.GetComponent<FactoryController>();
                        // Passes the rotation state (1 or 2) to the new factory, because the flip
                        // is done on imageObject's scale, which the spawned factory does not take
                        // over.
                        factoryController.rotate = rotate;

                        Instantiate(audioClip);

                        // Charges only after the factory exists, then destroys the preview
                        // together with its child icons; an object tagged constructionSound is
                        // removed after five seconds.
                        cost.Buy();
                        Destroy(gameObject);
                        Destroy(GameObject.FindWithTag("constructionSound"), 5.0f);
                        break;
                    }
                    else if (hit.collider.gameObject == IconCancelPrefab)
                    {
                        // While the tutorial reports step TQ_003 in the level named Level,
                        // cancelling the first preview clone shows a tooltip pointing back to the
                        // Build button; in every case the preview is then destroyed.
                        var tutorial1 = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
                        QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

                        if (tutorial1.TutorialReturn() == "TQ_003" && qm.isQuesting == true &&
                                    Application.loadedLevelName == "Level" && gameObject.name == "PreviewFactory_01(Clone)")
                        {
                            // The tooltip object is created only if none exists and is then looked
                            // up by its instance name, which Instantiate forms by adding
                            // "(Clone)".
                            if (GameObject.Find("Tutorial_Message(Clone)") == null)
                            {
                                GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                                
                            }
                            Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                            
                            // Text is chosen by the Country value on the UID object: ENG and CHN
                            // get their own strings, and any other value falls back to the third
                            // string.
                            if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                            {
                                toolTip.ChangeText("Press 'Build' button for building menu");

                            }

                            else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                            {
                                toolTip.ChangeText("点击’建造‘按钮，可引入生产菜单");

                            }

                            else
                            {
                                toolTip.ChangeText("Build버튼을 눌러 생산 메뉴를 불러 올 수 있습니다.");

                            }

                            tutorial1.CircleOff();

                            GameObject tutorialRahmen = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;


                            // The pointer is parented and moved onto Button_Build only if that
                            // button exists; otherwise it stays where it was instantiated.
                            if (GameObject.Find("Button_Build"))
                            {

                                tutorialRahmen.transform.parent = (GameObject.Find("Button_Build")).gameObject.transform;

                                tutorialRahmen.transform.position
                                   = new Vector3(tutorialRahmen.transform.parent.gameObject.transform.position.x,
                                   tutorialRahmen.transform.parent.gameObject.transform.position.y, -30);

                            }

                        }
                        Destroy(gameObject);
                        break;
                    }

                }
            }

            // moveEnable carries over from the frame the touch began, so only drags that started
            // on the preview move it.
            if (moveEnable)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    foreach (RaycastHit hit in hits)
                    {
                        // Dragging stops while the shared raycast controller reports the rotate
                        // icon. Without a break, every matching tile is applied in turn, so the
                        // preview ends on the last tile in array order.
                        if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab)
                        {
                            break;
                        }
                        if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
                        {
                            hitInfo = hit;
                            MovePreview();
                        }
                    }
                }
            }

            // A release under 20 screen pixels from the start counts as a tap and moves the
            // preview to the tapped tile. For example, (100,100) to (110,110) gives about 14.1, so
            // the preview jumps; longer drags leave it where the moves put it.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                moveEnable = false;
                float distance = Vector3.Distance(hitPosi, Input.GetTouch(0).position);

                foreach (RaycastHit hit in hits)
                {
                    if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab)
                    {
                        break;
                    }
                    if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile")
                    {
                        if (distance < 20)
                        {
                            hitInfo = hit;
                            MovePreview();

                            break;
                        }
                    }
                }
            }

            PossibleBuildCheck();
        }

        PossibleBuildCheck();

    }

    /// <summary>
    /// Every checker must pass CheckTile, combined with AND from true, and land previews also need
    /// at least one checker reporting CheckNearRoad, combined with OR from false. With zero
    /// checkers, a sea preview passes and a land preview fails for lack of a road.
    /// </summary>
    void PossibleBuildCheck()
    {
        if (transName.Contains("sea"))
        {
            isPossibleBuild = true;
            foreach (TileCheckerSea tileChecker in tileCheckers)
            {
                isPossibleBuild &= tileChecker.CheckTile();
            }
            // The confirm icon is hidden first and shown again only on success, which is what
            // keeps Update from confirming an invalid spot.
            IconConfirmPrefab.active = false;

            if (isPossibleBuild)
            {
                imageObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;
            }
            else
            {
                Color disableColor = originalColor;
                // Invalid spots keep the original green, blue and 0.7 alpha and only raise red to
                // full.
                disableColor.r = 1.0f;

                imageObject.renderer.material.color = disableColor;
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

            if(isPossibleBuild && isNearRoad)
            {
                imageObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;


                // On the tutorial step, a valid spot shows the confirm hint and attaches a pointer
                // to the confirm icon, found by the clone name Instantiate gave it in IconInit.
                var tutorial1 = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
                QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

                if (tutorial1.TutorialReturn() == "TQ_003" && qm.isQuesting == true &&
                            Application.loadedLevelName == "Level" && gameObject.name == "PreviewFactory_01(Clone)")
                {
                    if (GameObject.Find("Tutorial_Message(Clone)") == null)
                    {
                        GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        
                    }
                    Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                    
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    {
                        toolTip.ChangeText("Press 'Check' Button to start construction");

                    }

                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                    {
                        toolTip.ChangeText("点击‘确认’按钮，开始建筑。");

                    }

                    else
                    {
                        toolTip.ChangeText("확인 버튼을 눌러 건설을 시작 할 수 있습니다.");

                    }

                    tutorial1.CircleOff();

                    GameObject tutorialRahmen = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build")) as GameObject;

                    tutorialRahmen.transform.parent = (GameObject.Find("Icon_Confirm(Clone)")).gameObject.transform;

                    tutorialRahmen.transform.position
                       = tutorialRahmen.transform.parent.gameObject.transform.position;

                }
            }

            else
            {
                Color disableColor = originalColor;
                disableColor.r = 1.0f;

                imageObject.renderer.material.color = disableColor;
                IconConfirmPrefab.active = false;


                var tutorial1 = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
                QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

                // Unlike the success branch, this test does not check the object's name, so any
                // preview on this tutorial step shows the road hint.
                if (tutorial1.TutorialReturn() == "TQ_003" && qm.isQuesting == true &&
                            Application.loadedLevelName == "Level")
                {
                    if (GameObject.Find("Tutorial_Message(Clone)") == null)
                    {
                        GameObject tutorialMessage = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message")) as GameObject;
                        
                    }
                    Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                    
                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    {
                        toolTip.ChangeText("Buildings can only be built next to roads");

                    }

                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                    {
                        toolTip.ChangeText("建筑只能建设在道路旁边。");

                    }

                    else
                    {
                        toolTip.ChangeText("건물은 도로옆에 지을 수 있습니다.");

                    }

                    tutorial1.CircleOff();
                }
            }
        }
    }
    /// <summary>
    /// Object name cached in Start; every sea check reads it, so Start must run before MovePreview
    /// or PossibleBuildCheck.
    /// </summary>
    string transName;
    Vector3 hitPosi;

    /// <summary>
    /// Snaps to the hit collider's transform position rather than the hit point, so the preview
    /// lines up with tile origins. For example, a sea tile at (200,0,300) puts a sea preview at
    /// (300,0,400).
    /// </summary>
    void MovePreview()
    {

        Vector3 pos = hitInfo.collider.transform.position;

        if (transName.Contains("sea"))
        {
            pos.x = pos.x + 100f;

            pos.z = pos.z + 100f;
        }

        transform.position = pos;

    }

    PlayerManager playerManager;

    /// <summary>
    /// Creates the four icons once, guarded by IconCancelPrefab being unset, at fixed offsets and
    /// rotations from the preview's position at Start. They are parented to the preview so they
    /// follow it; the two confirm variants sit 0.1 apart on x.
    /// </summary>
    void IconInit()
    {
        if (!IconCancelPrefab)
        {
            Vector3 pos1 = gameObject.transform.position;
            pos1.x += 160;
            pos1.y += 200;
            pos1.z += 80;

            Vector3 pos12 = gameObject.transform.position;
            pos12.x += 159.9f;
            pos12.y += 200;
            pos12.z += 80;

            Vector3 pos2 = gameObject.transform.position;
            pos2.x += 90;
            pos2.y += 205;
            pos2.z += 160;

            Vector3 pos3 = gameObject.transform.position;
            pos3.x += 117;
            pos3.y += 224;
            pos3.z += 117;

            IconConfirmPrefab = Instantiate((Resources.Load("Prefab/Item/Icon_Confirm") as GameObject), pos1, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
            IconConfirmDePrefab = Instantiate((Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject), pos12, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;
            IconCancelPrefab = Instantiate((Resources.Load("Prefab/Item/Icon_Cancel") as GameObject), pos2, Quaternion.Euler(333.2328f, 45, 0)) as GameObject;
            IconRotatePrefab = Instantiate((Resources.Load("Prefab/Item/Icon_Rotate") as GameObject), pos3, Quaternion.Euler(24.67966f, 225, 0)) as GameObject;

            IconConfirmPrefab.transform.parent = gameObject.transform;
            IconConfirmDePrefab.transform.parent = gameObject.transform;
            IconCancelPrefab.transform.parent = gameObject.transform;
            IconRotatePrefab.transform.parent = gameObject.transform;
        }
    }

    /// <summary>
    /// Alternates between 1 and 2 on each ItemRotate call; any other value would be left unchanged.
    /// </summary>
    int rotate = 1;

    /// <summary>
    /// Rotation is shown by mirroring imageObject's x scale, so two calls restore the original
    /// look, just as rotate returns to 1.
    /// </summary>
    void ItemRotate()
    {

        Vector3 targetSize = imageObject.transform.localScale;
        targetSize.x *= -1;
        imageObject.transform.localScale = targetSize;

        if (rotate == 1)
        {
            rotate = 2;
        }
        else if (rotate == 2)
        {
            rotate = 1;
        }
    }
}
