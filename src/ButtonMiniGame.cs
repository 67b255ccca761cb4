using UnityEngine;

/// <summary>
/// ButtonMiniGame.
/// </summary>
public class ButtonMiniGame : MonoBehaviour
{
	/// <summary>
	/// Clicks the button.
	/// 
	/// タチボタン
	/// クリックで得点する
	/// </summary>
	public void ClickButton()
	{
		MiniGameManager m_miniGameManager = (GameObject.Find ("MiniGame(Clone)").GetComponent ("MiniGameManager")) as MiniGameManager;
		
		// if it's playing
		if (m_miniGameManager.GetGameState() == global::GameState.Playing) {
			// 本体の得点処理を呼びます
			m_miniGameManager.OnClickTouch ();
		}
	}

	/// <summary>
	/// Starts the game.
	/// </summary>
	public void StartButton()
	{
		MiniGameManager m_miniGameManager = (GameObject.Find ("MiniGame(Clone)").GetComponent ("MiniGameManager")) as MiniGameManager;
		m_miniGameManager.OnClickStart ();

		// hide
		this.gameObject.active = false;
	}
	
	/// <summary>
	/// ミニゲームを終了する
	/// </summary>
	public void FinishButton()
	{
		MiniGameManager m_miniGameManager = (GameObject.Find ("MiniGame(Clone)").GetComponent ("MiniGameManager")) as MiniGameManager;
		m_miniGameManager.OnClickExit (false);
	}

}
