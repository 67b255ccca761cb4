/*
 * Asks the quest manager to reload missions once per second until it reports a registered mission,
 * then removes its own game object.
 */
using UnityEngine;

public class MissionStarter : MonoBehaviour {
	private Sub_QuestManager sq;

	// Use this for initialization
	void Start () {
		sq = GameObject.FindGameObjectWithTag ("QuestManager").GetComponent<Sub_QuestManager> ();
		sq.MissionReload ();

		Invoke ("ManualUpdate", 1f);
	}

	void ManualUpdate(){
		if (!sq.RegisterMissionCheck ()) {
			sq.MissionReload();
		} else {
			Destroy(this.gameObject);
		}

		Invoke ("ManualUpdate", 1f);
	}
}
