using UnityEngine;

// The player's identity and settings, on the object "UID" (tag "UID"), kept from the title to the islands.
public class UID_Info : MonoBehaviour {

	public string url;			// the game server's base address, ending in "/"
	public string Country;		// "KOR", "ENG", "CHN" or "INA"

	public string dayId;		// the account id
	public string Uid;			// the Facebook user id, "" without Facebook
	public string Nickname;
	public string email;

	public string fid;			// the friend being visited
	public string fNickname;

	public int _sw;				// screen size, from LogoCameraController
	public int _sh;

	public int SoundOnoff;		// 0 = on, 1 = off (PlayerPrefs "Sound")
	public int AlarmOnOff;		// 0 = on, 1 = off (PlayerPrefs "Alarm")

	void Awake () {
		SoundOnoff = PlayerPrefs.GetInt("Sound");
		AlarmOnOff = PlayerPrefs.GetInt("Alarm");
	}

	public void SoundOn () {
		SetSound(0);
	}

	public void SoundOff () {
		SetSound(1);
	}

	public void AlarmOn () {
		SetAlarm(0);
	}

	public void AlarmOff () {
		SetAlarm(1);
	}

	void SetSound (int onoff) {
		SoundOnoff = onoff;
		PlayerPrefs.SetInt("Sound", onoff);
		PlayerPrefs.Save();

		// Muted at once, as CameraController.Start does from the stored value.
		AudioListener.volume = (onoff == 1) ? 0 : 1;
		AudioListener.pause = (onoff == 1);
	}

	void SetAlarm (int onoff) {
		AlarmOnOff = onoff;
		PlayerPrefs.SetInt("Alarm", onoff);
		PlayerPrefs.Save();
	}
}
