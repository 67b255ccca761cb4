/*
 * Spawns the Normetec_input event prefab once at start. This happens only in the scene named Level,
 * only when PlayerManager's today value lies within the fixed inclusive bounds, and only if the
 * no_event preference is false or unset.
 */
using UnityEngine;

public class Reg_Normetec : MonoBehaviour {
	private PlayerManager playerManager;
	int today;
	void Start() {
        if(Application.loadedLevelName == "Level") {
            playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
            today = playerManager.today;
            if(today >= 20120928 && today <= 20121011) { 
                // PlayerPrefs.GetString returns an empty string for an unset key, so a player who
                // never stored no_event still gets the prompt.
                if (PlayerPrefs.GetString("no_event") == "false" || PlayerPrefs.GetString("no_event") == string.Empty) {
                    GameObject prefab = Instantiate(Resources.Load("Event/Normetec_input") as GameObject) as GameObject;
                }
            }
        }
	}
}
