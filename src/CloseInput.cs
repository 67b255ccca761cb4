/*
 * Shows an event panel with an email field, keeps it off screen while other panels are open, then
 * registers the email with a server. Start and waitme poll every 0.3 seconds; Reg_email builds the
 * URL and starts chk_Register, which can chain into Register_User. Every server outcome that is
 * handled sets the no_event PlayerPrefs key, shows an Android message and destroys the panel.
 */
using UnityEngine;
using System.Collections;

public class CloseInput : MonoBehaviour {
	public SpriteText email;
	private UID_Info getUID;
	private string url;

	// Use this for initialization
	void Start () {
		// Any single match hides the panel; the final tag check relies on Unity's implicit bool
		// conversion, where a missing object counts as false.
		if(GameObject.Find ("main_proceed(Clone)") != null
		   || GameObject.Find ("main_reward(Clone)") != null
		   || GameObject.Find ("friend_reward(Clone)") != null
		   || GameObject.Find ("friend_reward(Clone)") != null
		   || GameObject.Find("PanelLevel(Clone)") != null
		   || GameObject.FindGameObjectWithTag("LevelUp") != null
		   || GameObject.FindGameObjectWithTag("Event")) {
			
			gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			// waitme reschedules itself while any listed panel exists, so the panel stays hidden
			// until all are gone.
			Invoke ("waitme", 0.3f);
		}

	}

	/// <summary>
	/// Sets the same no_event flag as the server paths before closing.
	/// </summary>
	void CloseNormetecNoAskMe () {
		PlayerPrefs.SetString("no_event","true");
		Destroy (gameObject);
	}

	void CloseNormetec () {
		Destroy (gameObject);
	}

	void waitme() {
		if(GameObject.Find ("main_proceed(Clone)") != null
		   || GameObject.Find ("main_reward(Clone)") != null
		   || GameObject.Find ("friend_reward(Clone)") != null
		   || GameObject.Find ("friend_reward(Clone)") != null
		   || GameObject.Find("PanelLevel(Clone)") != null
		   || GameObject.FindGameObjectWithTag("LevelUp") != null
		   || GameObject.FindGameObjectWithTag("Event")) {
			
			gameObject.transform.position = new Vector3(-589.3617f, -1500.4688f, -134.0244f);
			Invoke ("waitme", 0.3f);
		} else {
			// Only y differs between the hidden and shown positions.
			gameObject.transform.position = new Vector3(-589.3617f, -82.64362f, -134.0244f);			
		}
	}

	void Reg_email () {
		GameObject GO = GameObject.FindGameObjectWithTag ("UID");
		
		getUID = GO.GetComponent<UID_Info> ();
		
		url = getUID.url + "event.php?day_id=" + getUID.dayId;
		
		StartCoroutine (chk_Register());
	}

	/// <summary>
	/// Needs Reg_email to have set url and getUID first.
	/// </summary>
	IEnumerator chk_Register() {
		WWW www = new WWW (url);
		yield return www;
		// A network error ends quietly, leaving the panel open.
		if (!string.IsNullOrEmpty (www.error)) yield break;
		// Any reply other than "N" is treated as already registered.
		if( www.text == "N" ) {
			// An empty string replaces a null field text before escaping.
			url = getUID.url + "event.php?day_id=" + getUID.dayId + "&e_mail=" + WWW.EscapeURL(email.Text ?? "");
			StartCoroutine (Register_User());
			
		} else {
			PlayerPrefs.SetString("no_event","true");
			
			AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");
			
			jo1.Call ("_message", "하늘 푸드 이벤트", "이미 이벤트에 응모 하셨습니다.");
			Destroy (gameObject);
			
		}
	}
		
	IEnumerator Register_User () {
		WWW www = new WWW (url);
		yield return www;
		if (www.text == "N") {
			PlayerPrefs.SetString("no_event","true");
			
			AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");
			
			
			jo1.Call ("_message", "하늘 푸드 이벤트", "이미 이벤트에 응모 하셨습니다.");
			Destroy (gameObject);
			
		} else {

			// 이벤트 성공
			Destroy (gameObject);
			// Destroy takes effect at frame end, so the rest of this branch still runs.
			PlayerPrefs.SetString("no_event","true");

			AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");
			
			
			jo1.Call ("_message", "하늘 푸드 이벤트", "이벤트에 성공적으로 응모 되었습니다.\n응모해 주셔서 감사합니다.\n단, 중복응모는 인정되지 않으니 참고하세요~");
			jo1.Call ("_message", "하늘 푸드 추가 이벤트!", "하늘 푸드 이벤트에 응모하신 분들께 1회에 한해 캐시를 무려 반값!으로 구매할 수 있는 이벤트를 진행 합니다.\n\n(주의사항)\n1. 1개의 상품에 한해 반값으로 구매가 가능합니다.\n2. 구매 창을 닫을 경우 반값 구매 이벤트는 종료 됩니다.\n3. 결제창이 동작하면 다른 캐시상품은 반값 구매가 불가능합니다.");
			
			GameObject half_cash = Instantiate (Resources.Load ("Event/Warning_Panel_Purchase_forSale")) as GameObject;
			// Marks the half-price purchase offer as active alongside the loaded panel.
			PlayerPrefs.SetString("event_purchase","true");
			
		}
	}
}
