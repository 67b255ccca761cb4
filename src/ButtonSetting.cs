/*
 * Slides the object tagged Setting between two x positions and, while it is open, shows the sound
 * and alarm toggles that match the stored settings. Start clones the four toggle prefabs and links
 * each clone to its partner through Init. After that, every ActiveButton or PassiveButton call
 * moves the panel, flips m_isActive and re-runs both update methods. Those methods read the
 * current flags from the UID_Info component.
 */
using UnityEngine;

public class ButtonSetting : MonoBehaviour {

    /// <summary>
    /// Prefab assets that Start clones once; the update methods move the clones, not these assets.
    /// </summary>
    public GameObject ButtonSoundOn;
    public GameObject ButtonSoundOff;
    public GameObject ButtonAlarmOn;
    public GameObject ButtonAlarmOff;

    UID_Info m_uidInfo;
    GameObject m_buttonSetting;
    GameObject m_buttonSoundOnPrefab;
    GameObject m_buttonSoundOffPrefab;
    GameObject m_buttonAlarmOnPrefab;
    GameObject m_buttonAlarmOffPrefab;
    ButtonSoundOn m_buttonSoundOn;
    ButtonSoundOff m_buttonSoundOff;
    ButtonAlarmOn m_buttonAlarmOn;
    ButtonAlarmOff m_buttonAlarmOff;
    /// <summary>
    /// True while the panel sits at x 250. ClickButton uses it to choose between ActiveButton and
    /// PassiveButton.
    /// </summary>
    bool m_isActive;

    void Start()
    {
        m_buttonSetting = GameObject.FindWithTag("Setting");
        m_uidInfo = GameObject.FindWithTag("UID").GetComponent("UID_Info") as UID_Info;
        // All four clones are created before any Init runs, because each Init looks up its partner
        // clone by name.
        m_buttonSoundOnPrefab = Instantiate(ButtonSoundOn) as GameObject;
        m_buttonSoundOffPrefab = Instantiate(ButtonSoundOff) as GameObject;
        m_buttonAlarmOnPrefab = Instantiate(ButtonAlarmOn) as GameObject;
        m_buttonAlarmOffPrefab = Instantiate(ButtonAlarmOff) as GameObject;
        m_buttonSoundOn = m_buttonSoundOnPrefab.GetComponent("ButtonSoundOn") as ButtonSoundOn;
        m_buttonSoundOff = m_buttonSoundOffPrefab.GetComponent("ButtonSoundOff") as ButtonSoundOff;
        m_buttonAlarmOn = m_buttonAlarmOnPrefab.GetComponent("ButtonAlarmOn") as ButtonAlarmOn;
        m_buttonAlarmOff = m_buttonAlarmOffPrefab.GetComponent("ButtonAlarmOff") as ButtonAlarmOff;
        m_buttonSoundOn.Init();
        m_buttonSoundOff.Init();
        m_buttonAlarmOn.Init();
        m_buttonAlarmOff.Init();
        m_isActive = false;
    }

    void ClickButton()
    {
        if( m_isActive ){
            PassiveButton();
        }else{
            ActiveButton();
        }
    }

    void updateSoundButtons()
    {
        // Both clones are hidden first, so at most one sound toggle is shown. While passive,
        // neither is shown. While active, the On clone is shown when SoundOnoff is 0, and the Off
        // clone for any other value.
        m_buttonSoundOn.DisableButton();
        m_buttonSoundOff.DisableButton();
        if( m_isActive ){
            if( m_uidInfo.SoundOnoff == 0 ){
                m_buttonSoundOn.VisibleButton();
            }else{
                m_buttonSoundOff.VisibleButton();
            }
        }
    }

    /// <summary>
    /// Same pattern as the sound toggles, keyed on AlarmOnOff.
    /// </summary>
    void updateAlarmButtons()
    {
        m_buttonAlarmOn.DisableButton();
        m_buttonAlarmOff.DisableButton();
        if( m_isActive ){
            if( m_uidInfo.AlarmOnOff == 0 ){
                m_buttonAlarmOn.VisibleButton();
            }else{
                m_buttonAlarmOff.VisibleButton();
            }
        }
    }

    public void ActiveButton()
    {
        Vector3 position = m_buttonSetting.transform.position;
        position.x = 250.0f;
        m_buttonSetting.transform.position = position;
        m_isActive = true;
        updateSoundButtons();
        updateAlarmButtons();
    }

    public void PassiveButton()
    {
        Vector3 position = m_buttonSetting.transform.position;
        position.x = 370.0f;
        m_buttonSetting.transform.position = position;
        m_isActive = false;
        updateSoundButtons();
        updateAlarmButtons();
    }

    public bool IsActive()
    {
        return m_isActive;
    }
}
