/*
 * Category button. On click it deactivates every active UIRight-tagged object with its children,
 * activates its own right panel, and adds up to two items to the scroll list at indexes 0 and 1.
 */
using UnityEngine;

public class UILeft : MonoBehaviour {

    public GameObject UIRight;
    public UIScrollList scrollList;
    public GameObject scrollListObject01;
    public GameObject scrollListObject02;

    public void ClickButton()
    {
        GameObject[] objectsWithRightPanel = GameObject.FindGameObjectsWithTag("UIRight");
        for (int i = 0; i < objectsWithRightPanel.Length; i++ )
        {
            objectsWithRightPanel[i].SetActiveRecursively(false);
        }

        UIRight.SetActiveRecursively(true);

        // Items are created on every click, so repeated clicks add more entries.
        if (scrollListObject01)
        {
            scrollList.CreateItem(scrollListObject01, 0);
        }

        if (scrollListObject02)
        {
            scrollList.CreateItem(scrollListObject02, 1);
        }
    }
}
