/*
 * Reloads the current scene by name when ClickButton runs; scenes other than Level and LevelFriend
 * are left as they are.
 */
using UnityEngine;

public class Reload_Scene : MonoBehaviour {

    void ClickButton()
    {
        if (Application.loadedLevelName == "Level")
        {
            // Only the Level branch destroys the QuestManager-tagged object before reloading.
            Destroy(GameObject.FindGameObjectWithTag("QuestManager").gameObject);
            Application.LoadLevel("Level");
        }
        else if (Application.loadedLevelName == "LevelFriend")
        {

            Application.LoadLevel("LevelFriend");
        }
    }
}
