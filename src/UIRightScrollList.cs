/*
 * Shows or hides one category's scroll list and background when its button is pressed. During a
 * quest on the Level scene, it also rewrites the tutorial tooltip for the current quest step. On a
 * showing click it first turns off every other scroll button and scroll list, then activates its
 * own clones, creating them only once; on a hidden click it turns those clones off. Tutorial state
 * comes from the managers on the QuestManager-tagged object, and the text language from
 * UID_Info.Country. The private coroutines each wait one frame, then clone the object they are
 * given or add it to the list.
 */
using System.Collections;
using UnityEngine;

public class UIRightScrollList : MonoBehaviour
{
    /// <summary>
    /// The panel's State when the click runs picks the branch: SHOWING opens this list, HIDDEN
    /// closes it, and any other state does nothing.
    /// </summary>
    public UIBistateInteractivePanel uiRightPanel;

    public GameObject uiRightScroll;
    /// <summary>
    /// Clone of uiRightScroll, made on the first showing click and reused on later clicks.
    /// </summary>
    private GameObject uiRightPrefab;
    public GameObject uiRightBG;
    /// <summary>
    /// Although public, this field is replaced by the clone of uiRightBG on the first showing
    /// click.
    /// </summary>
    public GameObject uiRightBGPre;
    private SpriteText uiRightTextPre;
    public SpriteText uiRightText;
    public SpriteText tipRoad;
    private SpriteText tipRoadPre;
    private UIScrollList sl;
    private string[] shipList = new string[11];

    void Start()
    {
    }

    #region Click Function
    public void ClickButton()
    {
        if (uiRightPanel.State == UIBistateInteractivePanel.STATE.SHOWING)
        {
            
            // Clears every other category first so that only one list is on screen;
            // FindGameObjectsWithTag skips objects that are already inactive.
            GameObject[] buttonObj = GameObject.FindGameObjectsWithTag("UIScrollButton");

        	for (int i=0; i<buttonObj.Length; i++)
        	{
        		buttonObj[i].SetActiveRecursively(false);
        	}            

            GameObject[] objectsWithLeftPanel = GameObject.FindGameObjectsWithTag("UIScroll");

            for (int i = 0; i < objectsWithLeftPanel.Length; i++)
            {
                // Only the root is deactivated here, while the scroll buttons above are switched
                // off with their children.
                objectsWithLeftPanel[i].active = false;
            }

            // The clones are made once, so later clicks reactivate the same objects instead of
            // stacking new ones.
            if (!this.uiRightPrefab)
            {
                this.uiRightPrefab = (GameObject)Instantiate(this.uiRightScroll);                
                this.uiRightBGPre = (GameObject)Instantiate(this.uiRightBG); 

            }

            // Both clones are made together above; here they are reactivated along with all their
            // children.
            if (this.uiRightBGPre)
            {
                this.uiRightPrefab.SetActiveRecursively(true);
                this.uiRightBGPre.SetActiveRecursively(true);
            }


            // Both managers are read from the one object named QuestManager (on a friend's island it is the kept one,
            // tagged QuestManager00).
            TutorialManager manager = GameObject.Find("QuestManager").GetComponent<TutorialManager>();
            QuestManager questManager = GameObject.Find("QuestManager").GetComponent<QuestManager>();

            #region QuestList
            // Each tutorial block needs its step id, the Level scene and a running quest. It calls
            // CircleOff, then sets the tooltip text. Country ENG and CHN get their own text; any
            // other value gets the Korean text.
            if (manager.TutorialReturn() == "TQ_001" && this.name == "UILeft01_Ship" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Select 'Shrimp Boat' to start building boat");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择捕虾船，可生产捕虾船");
                else 
                    text.ChangeText("새우잡이 배를 선택하여 새우잡이 배를 생산합니다.");
            }

            else if (manager.TutorialReturn() == "TQ_001" && this.name != "UILeft01_Ship" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Press 'Ship' to see list of ships");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("点击’船‘按钮，可引入船菜单");
                else
                    text.ChangeText("SHIP 카테고리를 눌러 배 목록을 불러올 수 있습니다.");
            }

            // The later blocks are separate ifs, but each tests a different step id, so one click
            // runs at most one of them.
            if (manager.TutorialReturn() == "TQ_003" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Select 'Dried Fish Factory' to start construction");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择‘鱼干加工厂’，开始建设");
                       else
                     text.ChangeText("생선건조공장을 선택하면 건설 할 수 있습니다.");
            }

            // TQ_008 also needs the warehouse clone to exist, because besides the text a tutorial
            // pointer is attached to it.
            if (manager.TutorialReturn() == "TQ_008" && Application.loadedLevelName == "Level" && questManager.isQuesting && GameObject.Find("Sc_Warehouse_01(Clone)"))
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Select 'Small Storage' to start construction");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择’小型仓库‘，开始建设");
                else
                    text.ChangeText("소형창고를 선택하면 건설 할 수 있습니다.");
                // The pointer prefab is loaded from a Resources path, and a new pointer is made on
                // every matching click.
                GameObject highlight_structure = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;
                highlight_structure.transform.parent = GameObject.Find("Sc_Warehouse_01(Clone)").gameObject.transform;
                // The pointer sits 45 units left of the warehouse at the same height, with z
                // forced to -20. For example, a warehouse at (100, 50, 0) puts the pointer at (55,
                // 50, -20).
                highlight_structure.transform.position = new Vector3(highlight_structure.transform.parent.gameObject.transform.position.x - 45, highlight_structure.transform.parent.gameObject.transform.position.y, -20);
            }

            // Road step: tells the player to pick the first stone road.
            if (manager.TutorialReturn() == "TQ_010" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Select 'Stone Road 1' to build a road");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择‘石路1’可以建设路");
                else
                    text.ChangeText("돌길1을 선택하여 길을 건설 할 수 있습니다.");
            }

            // Housing step: tells the player to pick the first house.
            if (manager.TutorialReturn() == "TQ_011" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG") 
                    text.ChangeText("Select 'House 1' to begin construction");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择‘住宅1’，可以建设。");
                else
                    text.ChangeText("주택1을 선택하면 건설 할 수 있습니다.");
            }

            // Power step: tells the player to pick the ocean wind mills.
            if (manager.TutorialReturn() == "TQ_013" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
				    text.ChangeText("Select 'Ocean Wind Mills' to begin construction");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择‘海上风力发电’，可以建设。");
                else
                    text.ChangeText("해상풍력발전소를 선택하면 건설 할 수 있습니다.");
            }

            // Second boat step: tells the player to pick the prawn boat.
            if (manager.TutorialReturn() == "TQ_014" && Application.loadedLevelName == "Level" && questManager.isQuesting)
            {
                manager.CircleOff();
                Tutorial_ToolTipController text = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();
                if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
                    text.ChangeText("Select 'Prawn Boat' to start building boat");
                else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
                	text.ChangeText("选择‘明虾船’，可以造明虾船");
                else
                    text.ChangeText("대하잡이 배를 선택하여 대하잡이 배를 생산합니다.");
            }
            #endregion
        }
        else if(uiRightPanel.State == UIBistateInteractivePanel.STATE.HIDDEN)
        {
            // Assumes an earlier showing click created the clones. The scroll clone loses only its
            // own active flag, while the background is deactivated with its children.
            uiRightPrefab.active = false;
            uiRightBGPre.SetActiveRecursively(false);
        }
    }
    #endregion

    /// <summary>
    /// Yielding a plain object waits one frame, then go is added to sl.
    /// </summary>
    private IEnumerator AddScrollItem(GameObject go)
    {
        yield return go;
        sl.CreateItem(go);
    }

    /// <summary>
    /// Waits one frame, then clones go into uiRightBGPre, replacing any earlier reference.
    /// </summary>
    private IEnumerator InitBG(GameObject go)
    {
        yield return go;
        this.uiRightBGPre = (GameObject)Instantiate(go); 
    }

    /// <summary>
    /// Waits one frame, then stores a clone of the text in uiRightTextPre.
    /// </summary>
    private IEnumerator InitText(SpriteText go)
    {
        yield return go;
        this.uiRightTextPre = (SpriteText)Instantiate(go);
    }

    /// <summary>
    /// Waits one frame, then stores a clone of the tip in tipRoadPre.
    /// </summary>
    private IEnumerator InitTip(SpriteText go)
    {
        yield return go;
        this.tipRoadPre = (SpriteText)Instantiate(go);
    }
}
