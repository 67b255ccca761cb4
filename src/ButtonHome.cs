/*
 * Loads the Level scene on click. The UID, QuestManager and PlayerManagerC objects are kept alive
 * across the load, and a loading icon and panel show during a one second wait.
 */
using UnityEngine;
using System.Collections;

public class ButtonHome : MonoBehaviour
{
    public GameObject loading_icon;
    public GameObject panel;

    private bool m_Play;

    void Awake()
    {
        m_Play = true;
    }

	public void	ClickButton()
    {
        // m_Play is cleared on the first click, so later clicks do nothing.
        if (m_Play)
        {
            m_Play = false;

            Object.DontDestroyOnLoad(GameObject.Find("UID"));
            Object.DontDestroyOnLoad(GameObject.Find("QuestManager"));
            Object.DontDestroyOnLoad(GameObject.Find("PlayerManagerC"));

            GameObject loadingIcon = Instantiate(loading_icon) as GameObject;
            GameObject myPanel = Instantiate(panel) as GameObject;

            if (Application.loadedLevelName == "LevelFriend")
            {
                myPanel.layer = LayerMask.NameToLayer("FriendGUI");
            }

            StartCoroutine(GoLevelScene());
        }
    }//ClickButton()

    private IEnumerator GoLevelScene()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevelAsync("Level");
        
        m_Play = false;
    }//GoLevelScene

}//ButtonHome()
