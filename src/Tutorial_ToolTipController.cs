/*
 * Keeps a tutorial tooltip out of view whenever another panel or tagged popup is open, and removes
 * it once the tutorial is finished. Start hides it immediately if a blocker exists and starts two
 * timers. The visibility check runs every 0.1 s, and the finish check runs every 5 s. ChangeText
 * replaces the shown message.
 */
using UnityEngine;

public class Tutorial_ToolTipController : MonoBehaviour 
{
	public 	SpriteText msg;
	TutorialManager tm;
	
	public void ChangeText (string msg_here)
	{
		msg.Text = msg_here;
	}
	/// <summary>
	/// Both branches reschedule, so it polls every 0.1 s for the object's whole lifetime. It hides
	/// the tooltip while a blocker is open and restores the visible y position otherwise.
	/// </summary>
	void waitme()
	{
		if(GameObject.Find("Tutorial_talk_window(Clone)") != null || GameObject.Find("Tutorial_reward(Clone)") != null || GameObject.FindGameObjectWithTag("LevelUp") !=null || GameObject.FindGameObjectWithTag("Event") != null || GameObject.Find("DailyBoard(Clone)") != null || GameObject.Find("Panel_Loading(Clone)") != null || GameObject.Find("Tutorial_Proceed(Clone)") != null || GameObject.Find("Level_2(Clone)") != null || GameObject.Find("Level_3(Clone)") != null || GameObject.Find("Level_4(Clone)") != null || GameObject.Find("Level_5(Clone)") != null ||GameObject.Find("Level_6(Clone)") != null ||GameObject.Find("Level_7(Clone)") != null || GameObject.Find("Level_8(Clone)") != null || GameObject.Find("Level_9(Clone)") != null || GameObject.Find("Level_10(Clone)") != null || GameObject.Find("Warning_Panel_Purchase(Clone)") != null )
		{
			gameObject.transform.position = new Vector3(-584.6423f, -1500.468f, -180.137f);
			Invoke("waitme", 0.1f);
		}
		else
		{
			gameObject.transform.position = new Vector3(-584.6423f, -167.3001f, -180.137f);
			Invoke("waitme", 0.1f);
		}
	}
	
	void Start () 
	{
		
		// Only hides here; showing it again is left to the first waitme call 0.1 s later.
		if(GameObject.Find("Tutorial_talk_window(Clone)") != null || GameObject.Find("Tutorial_reward(Clone)") != null || GameObject.FindGameObjectWithTag("LevelUp") !=null || GameObject.FindGameObjectWithTag("Event") != null || GameObject.Find("DailyBoard(Clone)") != null || GameObject.Find("Panel_Loading(Clone)") != null || GameObject.Find("Tutorial_Proceed(Clone)") != null || GameObject.Find("Level_2(Clone)") != null || GameObject.Find("Level_3(Clone)") != null || GameObject.Find("Level_4(Clone)") != null || GameObject.Find("Level_5(Clone)") != null ||GameObject.Find("Level_6(Clone)") != null ||GameObject.Find("Level_7(Clone)") != null || GameObject.Find("Level_8(Clone)") != null || GameObject.Find("Level_9(Clone)") != null || GameObject.Find("Level_10(Clone)") != null || GameObject.Find("Warning_Panel_Purchase(Clone)") != null )
		{
			gameObject.transform.position = new Vector3(-584.6423f, -1500.468f, -180.137f);
		}
		Invoke("waitme", 0.1f);
		Invoke("DeleteMe", 5.0f);
	}
	
	/// <summary>
	/// Destroys the tooltip only once TutorialManager's currentTutorialId reads "CLEAR", which also
	/// ends the waitme polling. Until then it checks again every 5 s.
	/// </summary>
	void DeleteMe()
	{
		if(GameObject.FindGameObjectWithTag("QuestManager").GetComponent<TutorialManager>().currentTutorialId == "CLEAR")
		{
			Destroy(gameObject);
		}
		else
		{
			Invoke("DeleteMe", 5.0f);
		}
	}
}
