/*
 * Shows or hides the sound-on toggle clone by setting its x to 310 or 500. On click, it parks
 * itself, moves the sound-off clone to x 310 and calls SoundOff on UID_Info. Init must run before
 * any click, because Init fetches that partner clone.
 */
using UnityEngine;

public class ButtonSoundOn : MonoBehaviour {

    UID_Info m_uidInfo;
    bool m_isVisible;
    GameObject m_buttonSoundOn;
    ButtonSoundOff m_buttonSoundOff;

    void Start()
    {
        m_isVisible = false;
        m_buttonSoundOn = GameObject.Find("Button_Sound_On(Clone)");
        m_uidInfo = GameObject.FindWithTag("UID").GetComponent("UID_Info") as UID_Info;
    }

    void ClickButton()
    {
        // Swaps places with the sound-off clone before the stored setting is changed.
        DisableButton();
        m_buttonSoundOff.VisibleButton();
        m_uidInfo.SoundOff();
    }

    public void Init()
    {
        m_buttonSoundOff = GameObject.Find("Button_Sound_Off(Clone)").GetComponent("ButtonSoundOff") as ButtonSoundOff;
    }

    public void VisibleButton()
    {
        Vector3 position = m_buttonSoundOn.transform.position;
        position.x = 310.0f;
        m_buttonSoundOn.transform.position = position;
    }

    public void DisableButton()
    {
        Vector3 position = m_buttonSoundOn.transform.position;
        position.x = 500.0f;
        m_buttonSoundOn.transform.position = position;
    }

    public bool IsVisible()
    {
        return m_isVisible;
    }
}
