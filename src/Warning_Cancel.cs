/*
 * Closes the enclosing pop-up: one handler destroys it, and the other resets tutorial buttons,
 * hides it and, on step TQ_007 in the Level scene, retargets the tooltip and pointer.
 */
using UnityEngine;

public class Warning_Cancel : MonoBehaviour
{
    void btnCancel()
    {
        // Destroys the parent object, not just this button, so the whole pop-up disappears.
        Destroy(this.gameObject.transform.parent.gameObject);
    }

    void ClickButton()
    {
        TutorialManager tutorialManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>();
        tutorialManager.ResetButton();

        // The pop-up is deactivated rather than destroyed, so it can be shown again.
        this.gameObject.transform.parent.gameObject.SetActiveRecursively(false);

        QuestManager questManager = GameObject.FindGameObjectWithTag("QuestManager").GetComponent<QuestManager>();

        if (tutorialManager.TutorialReturn() == "TQ_007" && questManager.isQuesting && Application.loadedLevelName == "Level")
        {
            Tutorial_ToolTipController toolTip = GameObject.Find("Tutorial_Message(Clone)").GetComponent<Tutorial_ToolTipController>();

            // Any country code other than ENG or CHN falls through to the Korean text.
            if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
            {
                toolTip.ChangeText("Press 'Complete' button to finish fishing");
            }
            else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
            {
                toolTip.ChangeText("点击‘完成’按钮，就可以完成");
            }
            else
            {
                toolTip.ChangeText("Complete버튼을 눌러 어업을 바로 완료 시킬 수 있습니다.");
            }

            tutorialManager.CircleOff();

            GameObject TutorialPointer = Instantiate(Resources.Load("Quest/UI/Prefab/Tutorial_Pointer")) as GameObject;

            TutorialPointer.transform.parent = GameObject.Find("CompleteButton").gameObject.transform;

            // Snaps the pointer onto the button, because setting a parent alone keeps the
            // pointer's old world position.
            TutorialPointer.transform.position = TutorialPointer.transform.parent.transform.position;

        }
    }
}
