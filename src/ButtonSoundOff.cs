/*
 * Shows or hides the sound-off toggle clone by setting its x to 310 or 500. On click, it parks
 * itself, moves the sound-on clone to x 310 and calls SoundOn on UID_Info. Init must run before
 * any click, because Init fetches that partner clone.
 */
using UnityEngine;

public class ButtonSoundOff : MonoBehaviour {

    UID_Info m_uidInfo;
    bool m_isVisible;    
    GameObject m_soundOffButton;
    ButtonSoundOn m_buttonSoundOn;

	void Start()
    {
        m_isVisible = false;
        m_soundOffButton = GameObject.Find("Button_Sound_Off(Clone)");
        m_uidInfo = GameObject.FindWithTag("UID").GetComponent("UID_Info") as UID_Info;
    }

    void ClickButton()
    {
        // Swaps places with the sound-on clone before the stored setting is changed.
        DisableButton();
        m_buttonSoundOn.VisibleButton();
        m_uidInfo.SoundOn();
    }

    public void Init()
    {
        m_buttonSoundOn = GameObject.Find("Button_Sound_On(Clone)").GetComponent("ButtonSoundOn") as ButtonSoundOn;
    }

    public void VisibleButton()
    {
        Vector3 position = m_soundOffButton.transform.position;
        position.x = 310.0f;
        m_soundOffButton.transform.position = position;
    }

    public void DisableButton()
    {
        Vector3 position = m_soundOffButton.transform.position;
        position.x = 500.0f;
        m_soundOffButton.transform.position = position;
    }

    public bool IsVisible()
    {
        return m_isVisible;
    }
}
