/*
 * Turns sound off through UID_Info, making the on button active and the off button disabled; Start
 * does this by itself when the stored "Sound" value is 1.
 */
using UnityEngine;

public class Sound_Off : MonoBehaviour
{
	public UID_Info SoundOnOff;
	
	public UIButton SoundButtonOn;
	public UIButton SoundButtonOff;

	void Start ()
	{
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			ClickButton();
		}
	}
	
	void Update ()
	{
	}

	private void ClickButton()
	{
		SoundOnOff.SoundOff();
		SoundButtonOn.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
		SoundButtonOff.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}
}
