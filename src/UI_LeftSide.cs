/*
 * Switches the mail, sub-quest and main-quest indicators by swapping the world positions of each
 * on/off object pair instead of enabling or disabling objects. A pair counts as on when its on
 * object has the larger x, and as off when its off object does. Start puts all three pairs in the
 * off state; the rank and friends objects are never moved here.
 */
using UnityEngine;

public class UI_LeftSide : MonoBehaviour {

	public GameObject Button_MainQuest_On;
	public GameObject Button_MainQuest_Off;
	public GameObject Button_SubQuest_On;
	public GameObject Button_SubQuest_Off;
	public GameObject Button_Mail_On;
	public GameObject Button_Mail_Off;
	public GameObject Button_Rank;
	public GameObject Button_Friends;
	

	// Use this for initialization
	void Start () {
		TurnOffMail();
		TurnOffSubQuest();
		TurnOffMainQuest();
	}

	public void TurnOnMainQuest()
	{
		turnOn(Button_MainQuest_On, Button_MainQuest_Off);
	}

	public void TurnOffMainQuest()
	{
		turnOff(Button_MainQuest_On, Button_MainQuest_Off);
	}

	public void TurnOnSubQuest()
	{
		turnOn(Button_SubQuest_On, Button_SubQuest_Off);
	}

	public void TurnOffSubQuest()
	{
		turnOff(Button_SubQuest_On, Button_SubQuest_Off);
	}

	public void TurnOnMail()
	{
		turnOn(Button_Mail_On, Button_Mail_Off);
	}

	public void TurnOffMail()
	{
		turnOff(Button_Mail_On, Button_Mail_Off);
	}

	/// <summary>
	/// Swaps only when the pair is in the other state, so repeated calls leave it unchanged.
	/// </summary>
	void turnOn(GameObject onButton, GameObject offButton)
	{
		Vector3 onPosition = onButton.transform.position;
		Vector3 offPosition = offButton.transform.position;
		
		if (offPosition.x > onPosition.x)
		{
			onButton.transform.position = offPosition;
			offButton.transform.position = onPosition;
		}
	}

	void turnOff(GameObject onButton, GameObject offButton)
	{
		Vector3 onPosition = onButton.transform.position;
		Vector3 offPosition = offButton.transform.position;
		
		if (offPosition.x < onPosition.x)
		{
			onButton.transform.position = offPosition;
			offButton.transform.position = onPosition;
		}
	}
}
