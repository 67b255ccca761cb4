/*
 * Turns sound on through UID_Info, making the off button active and the on button disabled; Start
 * does this by itself when the stored "Sound" value is 0.
 */
using UnityEngine;

public class Sound_On : MonoBehaviour {
	
	public UID_Info SoundOnOff;

	public UIButton SoundButtonOn;
	public UIButton SoundButtonOff;
	
	void Start ()
	{
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			ClickButton();
		}
	}
	
	void Update ()
	{
	}

	private void ClickButton()
	{
		SoundOnOff.SoundOn();
		SoundButtonOff.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
		SoundButtonOn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}
}
