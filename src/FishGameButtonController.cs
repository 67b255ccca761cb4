using UnityEngine;

// Blocks the yacht-fishing panel's buttons (tabs, close, start, upgrade) while the fishing minigame runs;
// the minigame's own buttons stay free.
public class FishGameButtonController : MonoBehaviour {

	public void EnableBlock () {
		SetButtons(UIButton.CONTROL_STATE.DISABLED);
	}

	public void DisableBlock () {
		SetButtons(UIButton.CONTROL_STATE.ACTIVE);
	}

	void SetButtons (UIButton.CONTROL_STATE state) {
		FishingMiniGameManager[] games = gameObject.GetComponentsInChildren<FishingMiniGameManager>(true);
		foreach (UIButton button in gameObject.GetComponentsInChildren<UIButton>(true)) {
			if (games.Length == 0 || !IsInside(button.transform, games[0].transform)) {
				button.SetControlState(state);
			}
		}
	}

	static bool IsInside (Transform child, Transform root) {
		for (Transform t = child; t != null; t = t.parent) {
			if (t == root) return true;
		}
		return false;
	}
}
