using UnityEngine;

/// <summary>
/// LinerExitQuestion
/// liner 強制退場時の確認ダイアログ
/// </summary>
public class LinerExitQuestion : MonoBehaviour
{
	/// <summary>
	/// OK button click
	/// </summary>
	private void ClickButton(){
		
		// get mini game manager
		MiniGameManager m_miniGameManager1 = (GameObject.Find ("MiniGame(Clone)").GetComponent ("MiniGameManager")) as MiniGameManager;
		// exit
		m_miniGameManager1.OnClickExit(true);
		
		// get liner
		Liner m_liner = GameObject.Find ("Liner(Clone)").GetComponent<Liner> ();
		// change liner state
		m_liner.m_state = Liner.LinerState.Leaveing;
		// send it away
		m_liner.m_direction = Liner.LinerDirection.ToDownLeft;
		
		// destroy myself
		GameObject.Destroy (GameObject.Find ("Warning_Liner_Question(Clone)"));
		
	}
	
	/// <summary>
	/// cancel button is clicked
	/// </summary>
	private void ReturnGame(){
		
		// restart mini game
		MiniGameManager m_miniGameManager2 = (GameObject.Find ("MiniGame(Clone)").GetComponent<MiniGameManager>());
		if (m_miniGameManager2.GetGameState () != default(global::GameState)) {
			m_miniGameManager2.OnClickRestart ();
		}
		
		
		// destroy myself
		GameObject.Destroy (GameObject.Find ("Warning_Liner_Question(Clone)"));
		
	}
	
}
