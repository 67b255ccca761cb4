/*
 * Shows the liner quit prompt. Unless the mini game is still in its Ready state, it pauses the
 * game first.
 */
using UnityEngine;

public class LinerExitButton : MonoBehaviour {
	void ClickButton() {
		MiniGameManager miniGameManager = GameObject.Find("MiniGame(Clone)").gameObject.GetComponent<MiniGameManager>();
		
		if(miniGameManager.GetGameState()==GameState.Ready)
        {
			GameObject objectWarning = Instantiate(Resources.Load("MiniGame/Warning_Liner_Question")) as GameObject;
		}
        else
        {
			miniGameManager.OnClickPause();
			GameObject objectWarning = Instantiate(Resources.Load("MiniGame/Warning_Liner_Question")) as GameObject;
        }
	}
}
