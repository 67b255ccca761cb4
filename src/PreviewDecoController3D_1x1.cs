/*
 * Shows a translucent preview of a decoration or warehouse and lets the player drag, mirror,
 * confirm or cancel it. Start creates the confirm, cancel and rotate icons as children, collects
 * the land or sea tile checkers, and snaps the preview to the tile under the screen centre. It
 * also writes the price into the controller on buildDecoPrefab. Update handles a single touch. On
 * Began it starts a drag, mirrors the preview, builds or cancels, on Moved it snaps while
 * dragging, and on Ended a short tap snaps to the tapped tile. After every snap PossibleBuildCheck
 * combines all checkers, tints the preview red and hides Confirm when blocked, and drives the
 * TQ_008 tutorial text. hitInfo carries the last snapped tile, and confirming builds there.
 */
using System.Collections;
using UnityEngine;

public class PreviewDecoController3D_1x1 : MonoBehaviour {

    //건설할 건물들
    public GameObject buildDecoPrefab;

    /// <summary>
    /// The rendered preview, whose material colour carries the transparency and red tint and whose
    /// x scale ItemRotate flips.
    /// </summary>
    public GameObject imageObject;

    //건설 및 이동 아이콘
    private GameObject IconConfirmPrefab;

    //건설 취소 아이콘
    private GameObject IconCancelPrefab;

    //건설 가능여부 불가능 아이콘
    private GameObject IconConfirmDePrefab;

    /// <summary>
    /// The icons are instances made in IconInit, and Update finds which one was touched by
    /// comparing the hit collider's GameObject with these references.
    /// </summary>
    private GameObject IconRotatePrefab;

    //가격을 지정
    private CostBehaviour cost;

    /// <summary>
    /// Last tile snapped to, whose transform position is where Confirm places the building.
    /// </summary>
    private RaycastHit hitInfo;

    /// <summary>
    /// Base colour with alpha 0.7, and the blocked tint is this colour with red forced to 1.
    /// </summary>
    private Color originalColor;

    //건설이 가능한지 여부를 알아보기 위한 bool
    private bool isPossibleBuild;

    //도로 옆에 건설이 가능한지 여부를 알아보기 위한 bool
    private bool isNearRoad;

    private Ray ray;

    /// <summary>
    /// True only after a touch begins on a "preview" tagged object, and only while true do Moved
    /// touches drag the preview; Began and Ended clear it.
    /// </summary>
    private bool moveEnable = false;

    private DecoController dc;
    private WarehouseController wc;

    /// <summary>
    /// A name containing "sea" selects the sea tile checkers, the sea branch of PossibleBuildCheck
    /// and the +100 offset in MovePreview.
    /// </summary>
    private string transName;

    /// <summary>
    /// Touch start position in pixels, used on Ended to measure how far the finger moved.
    /// </summary>
    private Vector3 hitPosi;

    private PlayerManager playerManager;

    /// <summary>
    /// Holds only TileCheckerSea or only TileChecker items, chosen by the same name test that
    /// PossibleBuildCheck uses when it casts them back.
    /// </summary>
    private ArrayList tileCheckers = new ArrayList();

    /// <summary>
    /// Toggles between 1 and 2 on each rotate tap and is handed to a built warehouse.
    /// </summary>
    private int rotate = 1;

    void Start() {

        // 캐릭터 매니저를 가져온다
        GameObject player = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = player.GetComponent<PlayerManager>();

        // Icons are created at the starting position and parented, so they follow every later
        // snap.
        IconInit();
        
        transName = transform.name;
        // 건설 프리뷰의 반투명 처리
        originalColor = imageObject.renderer.material.color;
        originalColor.a = 0.7f;

        imageObject.renderer.material.color = originalColor;

        // Same "sea" name test as PossibleBuildCheck, so the collected type matches its casts.
        if (transName.Contains("sea")) {
            TileCheckerSea[] tcs = transform.GetComponentsInChildren<TileCheckerSea>();
            foreach (TileCheckerSea cT in tcs) {
                tileCheckers.Add(cT);
            }
        } else {
            // 해당 건물의 자식 오브제에 타일 체크가 있는지 확인
            TileChecker[] tcs = transform.GetComponentsInChildren<TileChecker>();
            foreach(TileChecker cT in tcs) {
                tileCheckers.Add(cT);
            }
        }

        // 중심으로부터 쏘는 광선의 위치
        Vector2 middlePosition = new Vector2(Screen.width / 2f, Screen.height / 2f);
        ray = Camera.main.ScreenPointToRay(middlePosition);
        // The first Ground, Sea or Beach tile, or Deco, in the returned array becomes the start
        // tile. Only here do Deco hits count, since Update snaps to tiles alone.
        RaycastHit[] hits = Physics.RaycastAll(ray);
        if (hits.Length > 0) {
            foreach (RaycastHit hit in hits) {
                if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile") {
                    hitInfo = hit;
                    MovePreview();
                    PossibleBuildCheck();
                    break;
                } else if (hit.collider.tag == "Deco") {
                    hitInfo = hit;
                    MovePreview();
                    PossibleBuildCheck();
                    break;
                }
            }
        }

        cost = GetComponent<CostBehaviour>();

        // The two name tests are independent, so a prefab name containing both words sets the
        // price on both controllers.
        if (buildDecoPrefab.name.Contains("Deco")) {
            dc = buildDecoPrefab.GetComponent("DecoController") as DecoController;
            dc.buyCash = cost.cash;
            dc.buyCoin = cost.coin;
        }

        if (buildDecoPrefab.name.Contains("Warehouse")) {
            wc = buildDecoPrefab.GetComponent("WarehouseController") as WarehouseController;
            wc.buyCash = cost.cash;
            wc.buyCoin = cost.coin;
        }

    }


    void Update() {

        // 3d 카메라의 ray
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // 광선에 맞은 물체들
        RaycastHit[] hits = Physics.RaycastAll(ray);
        // Two or more fingers skip all handling.
        if(Input.touchCount == 1) {
            if (Input.GetTouch(0).phase == TouchPhase.Began) {

                moveEnable = false;

                hitPosi = Input.GetTouch(0).position;

                // 광선에 맞은 물체들을 하나씩 체크하며
                foreach (RaycastHit hit in hits) {
                    // ray가 맞은 오브제가 현재 건설 중인 오브제라면
                    if (hit.transform.tag == "preview") {
                        // A hit on the preview ends the loop, so icons later in the hit array are
                        // not acted on that frame.
                        moveEnable = true;
                        break;
                    } else if (hit.collider.gameObject == IconRotatePrefab) {
                        // No break follows, so the loop goes on checking the remaining hits.
                        ItemRotate();
                    } else if (hit.collider.gameObject == IconConfirmPrefab) {
                        // Builds at the last snapped tile's position, not at the touch point.
                        Vector3 position = hitInfo.collider.transform.position;
                        GameObject buildObject = (GameObject)Instantiate(buildDecoPrefab, position, transform.rotation);

                        // Only warehouses receive the mirrored state.
                        WarehouseController wc = buildObject.GetComponent<WarehouseController>();
                        if (wc != null) {
                            wc.rotate = rotate;
                        }

                        cost = GetComponent<CostBehaviour>();
                        // Payment happens before this preview destroys itself and ends the loop.
                        cost.Buy();

                        Destroy(gameObject);
                        // Removes the object tagged constructionSound after 5 seconds.
                        Destroy(GameObject.FindWithTag("constructionSound"), 5);
                        break;
                    } else if (hit.collider.gameObject == IconCancelPrefab) {
                        Destroy(gameObject);
                        break;
                    }
                }
                Debug.Log("Factory Move " + moveEnable);
            }

            if (moveEnable) {
                if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                    foreach (RaycastHit hit in hits) {

                        // A shared raycast hit on the rotate icon stops the drag, so a rotate tap
                        // does not also move the preview.
                        if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
                            break;
                        }

                        // No break follows, so every tile in the hit array snaps in turn and the
                        // last one processed wins.
                        if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile") {
                            hitInfo = hit;
                            MovePreview();
                            PossibleBuildCheck();
                        }
                    }
                }
            }
            
            if(Input.GetTouch(0).phase == TouchPhase.Ended) {
                moveEnable = false;

                // For example, Began at (300,400) and Ended at (312,409) gives 15 pixels, which is
                // below 20, so the preview snaps to the tapped tile. Longer moves are ignored
                // here.
                float distance = Vector3.Distance(hitPosi, Input.GetTouch(0).position);

                foreach(RaycastHit hit in hits) {
                    
                    if (playerManager.raycastController.hit.collider.gameObject == IconRotatePrefab) {
                        break;
                    }

                    if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile") {
                        if(distance < 20) {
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

    //건설이 가능한지를 체크하는 함수
    private void PossibleBuildCheck() {

        if (transName.Contains("sea")) {
            // Starts true and is ANDed with each checker, so one blocked tile blocks the build and
            // an empty list allows it.
            isPossibleBuild = true;

            foreach (TileCheckerSea cT in tileCheckers) {
                isPossibleBuild &= cT.CheckTile();
            }

            IconConfirmPrefab.active = false;

            if (isPossibleBuild) {
                imageObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;

            } else {
                Color color = originalColor;
                color.r = 1f;
                imageObject.renderer.material.color = color;
                IconConfirmPrefab.active = false;
            }
        } else {
            isPossibleBuild = true;

            foreach (TileChecker cT in tileCheckers) {
                isPossibleBuild &= cT.CheckTile();
            }

            // Confirm is hidden first and shown again only when every tile passes.
            IconConfirmPrefab.active = false;

            if (isPossibleBuild) {
                imageObject.renderer.material.color = originalColor;
                IconConfirmPrefab.active = true;

                TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
                QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

                // The "place here" hint appears only for the PreviewWarehouse_01 clone during an
                // active TQ_008 quest in "Level".
                if (tm.TutorialReturn() == "TQ_008" && qm.isQuesting && Application.loadedLevelName == "Level" && gameObject.name == "PreviewWarehouse_01(Clone)") {

                    // Creates the tooltip once, then looks it up by its clone name either way.
                    if (GameObject.Find("Tutorial_Message(Clone)") == null) {
                        GameObject tm_message = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));

                    }

                    Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
                        ttc.ChangeText("Press 'Check' to start construction");
                    }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
                        ttc.ChangeText("点击’确认‘按钮，开始建设。");
                    }
                    else {
                        ttc.ChangeText("확인 버튼을 눌러 건설을 시작 할 수 있습니다.");
                    }

                    tm.CircleOff();

                    // Puts a pointer on the confirm icon, found by its clone name.
                    GameObject pointer = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer_Build"));
                    pointer.transform.parent = GameObject.Find("Icon_Confirm(Clone)").gameObject.transform;
                    pointer.transform.position = pointer.transform.parent.gameObject.transform.position;

                }
            } else {
                Color color = originalColor;
                color.r = 1f;
                imageObject.renderer.material.color = color;
                IconConfirmPrefab.active = false;
                TutorialManager tm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
                QuestManager qm = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();
                // The blocked hint has no preview-name condition, unlike the success branch.
                if (tm.TutorialReturn() == "TQ_008" && qm.isQuesting && Application.loadedLevelName == "Level") {

                    if (GameObject.Find("Tutorial_Message(Clone)") == null) {
                        GameObject tm_message = (GameObject)Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Message"));

                    }

                    Tutorial_ToolTipController ttc = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

                    if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") {
                        ttc.ChangeText("Drag and place a building next to land where it's constructable");
                    }
                    else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN") {
                        ttc.ChangeText("建筑通过拖拽可以设置在道路旁边。");
                    }
                    else {
                        ttc.ChangeText("이 곳에는 지을 수 없습니다. 다른 곳으로 이동하여 건설하세요");
                    }

                    tm.CircleOff();

                }
            }
        }
    }

    //건설 프리뷰를 이동하는 함수
    private void MovePreview() {
        // Snaps to the tile's transform position rather than the exact ray hit point.
        Vector3 hitPosition = hitInfo.collider.transform.position;

        if (transName.Contains("sea")) {
            // Sea previews are shifted by 100 on x and z from the tile position.
            hitPosition.x += 100f;
            hitPosition.z += 100f;
        }

        transform.position = hitPosition;

    }

    private void IconInit() {
        // Icons are created only once, while IconCancelPrefab is still unset.
        if (!IconCancelPrefab) {

            // cash틸의 경우 y / 5 씩 증가될수록 아이콘이 더 높이 올라가야함
            if (gameObject.name.Contains("cash_02") || gameObject.name.Contains("2x2")) {
                Vector3 IconConfirmPosi = gameObject.transform.position;
                IconConfirmPosi.x += 160;
                IconConfirmPosi.y += 200;
                IconConfirmPosi.z += 80;

                Vector3 IconConfirmDePosi = gameObject.transform.position;
                IconConfirmDePosi.x += 159.9f;
                IconConfirmDePosi.y += 200;
                IconConfirmDePosi.z += 80;

                Vector3 IconCancelPosi = gameObject.transform.position;
                IconCancelPosi.x += 90;
                IconCancelPosi.y += 205;
                IconCancelPosi.z += 160;

                Vector3 IconRotatePosi = gameObject.transform.position;
                IconRotatePosi.x += 117;
                IconRotatePosi.y += 224;
                IconRotatePosi.z += 117;


                IconConfirmPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, IconConfirmPosi, Quaternion.Euler(24.67966f, 225f, 0));
                IconConfirmDePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, IconConfirmDePosi, Quaternion.Euler(24.67966f, 225f, 0));
                IconCancelPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, IconCancelPosi, Quaternion.Euler(333.2328f, 45f, 0));
                IconRotatePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, IconRotatePosi, Quaternion.Euler(24.67966f, 225, 0));
                

                // Parenting after placing in world space keeps these offsets while the preview
                // moves.
                IconConfirmPrefab.transform.parent = gameObject.transform;
                IconConfirmDePrefab.transform.parent = gameObject.transform;
                IconCancelPrefab.transform.parent = gameObject.transform;
                IconRotatePrefab.transform.parent = gameObject.transform;
            } else {
                Vector3 IconConfirmPosi = gameObject.transform.position;
                IconConfirmPosi.x += 160;
                IconConfirmPosi.y += 160;
                IconConfirmPosi.z += 80;

                Vector3 IconConfirmDePosi = gameObject.transform.position;
                IconConfirmDePosi.x += 159.9f;
                IconConfirmDePosi.y += 160;
                IconConfirmDePosi.z += 80;

                Vector3 IconCancelPosi = gameObject.transform.position;
                IconCancelPosi.x += 90;
                IconCancelPosi.y += 165;
                IconCancelPosi.z += 160;

                Vector3 IconRotatePosi = gameObject.transform.position;
                IconRotatePosi.x += 117;
                IconRotatePosi.y += 190;
                IconRotatePosi.z += 117;


                IconConfirmPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm") as GameObject, IconConfirmPosi, Quaternion.Euler(24.67966f, 225f, 0));
                IconConfirmDePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Confirm_de") as GameObject, IconConfirmDePosi, Quaternion.Euler(24.67966f, 225f, 0));
                IconCancelPrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Cancel") as GameObject, IconCancelPosi, Quaternion.Euler(333.2328f, 45f, 0));
                IconRotatePrefab = (GameObject)Instantiate(Resources.Load("Prefab/Item/Icon_Rotate") as GameObject, IconRotatePosi, Quaternion.Euler(24.67966f, 225, 0));


                IconConfirmPrefab.transform.parent = gameObject.transform;
                IconConfirmDePrefab.transform.parent = gameObject.transform;
                IconCancelPrefab.transform.parent = gameObject.transform;
                IconRotatePrefab.transform.parent = gameObject.transform;
            }
            

        }
    }


    private void ItemRotate() {
        // Mirrors the image along x, and two taps restore the original facing.
        Vector3 scale = imageObject.transform.localScale;
        scale.x *= -1;
        imageObject.transform.localScale = scale;

        // Only 1 and 2 swap, and any other value stays unchanged.
        if(rotate == 1) {
            rotate = 2;
        } else if(rotate == 2) {
            rotate = 1;
        }
    }

}
