/*
 * Runs the title screen. Start queries version.php, retrying a second apart up to five more times,
 * and only server_check "Y" with a matching version reaches StartTitle. StartTitle creates the
 * login, play and popup objects hidden, then an Invoke chain plays the logos and loading image
 * before TitleImage shows the main screen, sets buttons from the Facebook session and pulls
 * notices. Update routes mouse releases on tagged objects to handlers and syncs the buttons with
 * the session. Play needs the user_add.php replies that onMeSucceed stores in asdf and exist_id,
 * after which PlayOn carries Uid_Info into the "Level" scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;

public class LogoMain__ : MonoBehaviour
{
	public GameObject loading_icon;
	public GameObject loading_01;
	public GameObject logo_Yz;
	public GameObject logo_LG;
	public GameObject MainImage;
	public GameObject ButtonCredit;
	public GameObject ButtonLogin;
	public GameObject ButtonLogout;
	public GameObject ButtonPlayOff;
	public GameObject ButtonPlayOn;
	public GameObject ButtonSetting;
	public GameObject Warning_exit;
	public GameObject _TextField;
	public GameObject ID_Exist;
	public GameObject ID_Exist_OK;
	public GameObject Waring_Network;
	public GameObject Warning_OK;
	public GameObject ID_Input_OK;
	public GameObject Transparency_Panel_Input;
	public GameObject Transparency_Panel_Exist;
	public GameObject Transparency_Panel_Warn;
	public GameObject panel;
	public GameObject credit;
	public GameObject WarningVersion;
	public GameObject exit_button;

	public SpriteText _Text;
	public SpriteText versionText;

	public UID_Info Uid_Info;

	public string access_token;
	public string uid;
	public string mobile;
	public string country;
	public string deviceVersion;

	private GameObject MainCamera;
	private GameObject _ButtonLogout;
	private GameObject _ButtonPlayOn;
	private GameObject _ButtonLogin;
	private GameObject _ButtonPlayOff;
	private GameObject warning_exit;
	private GameObject m_TextField;
	private GameObject _ID_Exist;
	private GameObject _ID_Exist_OK;
	private GameObject _Waring_Network;
	private GameObject _Warning_OK;
	private GameObject _ID_Input_OK;
	private GameObject trans_Panel_Input;
	private GameObject trans_Panel_Exist;
	private GameObject trans_Panel_Warn;
	private GameObject wn;
	private GameObject wa;

	private SpriteText MsgText;
	private SpriteText mText;

	private Ray ray;
	private RaycastHit hitInfo;

	private string nickname;
	/// <summary>
	/// Reply from the uid-only user_add.php request in onMeSucceed: onClickPlayOnButton opens ID
	/// entry on "1", starts play on "2" and shows the network warning on anything else.
	/// </summary>
	private string asdf;
	/// <summary>
	/// Reply from the user_add.php request that carries the nickname: "1" with a non-empty nickname
	/// starts play, "2" shows the ID-exists popup, and any other value, including null after a
	/// WebException, shows the network warning.
	/// </summary>
	private string exist_id;
	private string serverMsg;
	private string appUrl;
	private string serverChk;
	private string version;
	private string currentVersion;
	private string versionInfoGet;
	private string json;	
	/// <summary>
	/// Version-check retries left: Start sets 5 and each ReStart request uses one, so at most six
	/// requests go out before retrying stops.
	/// </summary>
	private int retryCount;
	
	private string m_UUID;
	/// <summary>
	/// Cleared as PlayOn starts, so repeated clicks launch the scene load only once.
	/// </summary>
	private bool m_Play = true;

	public void Start()
	{
		// The warning stays hidden unless VersionCheck sees a version mismatch or a server_check
		// other than "Y"; MsgText is cached from its VersionMsg child for that case.
		WarningVersion.SetActiveRecursively(false);
		MsgText = (SpriteText)WarningVersion.transform.FindChild("VersionMsg").GetComponent("SpriteText");

		versionText.Text = "V " + deviceVersion;
		retryCount = 5;

		// Example: deviceVersion "1.2", mobile "M" and country "KR" give
		// version.php?mobile=M&country=KR&version=1.2 appended to Uid_Info.url.
		string url = Uid_Info.url + "version.php?mobile=" + mobile + "&country=" + country + "&version=" + deviceVersion;

		WWW www = new WWW(url);

		StartCoroutine(VersionCheck(www));
	}

	/// <summary>
	/// Waits one second and reissues the version request while retries remain; once retryCount is 0
	/// it issues nothing further.
	/// </summary>
	IEnumerator ReStart()
	{
		yield return new WaitForSeconds(1.0f);
		
		if (retryCount > 0)
		{
			string url = Uid_Info.url +"version.php?mobile="+ mobile + "&country=" + country + "&version=" + deviceVersion;
			WWW www = new WWW(url);
			StartCoroutine(VersionCheck(www));
			retryCount--;
		}
	}
	
	IEnumerator VersionCheck(WWW www)
	{
		// Wait for download to complete
		yield return www;

		
		// A transport error, a body that isn't a JSON object, or one without version_info all lead
		// to ReStart.
		if (www.error != null)
		{
			StartCoroutine(ReStart());
		}
		else
		{
			string json = www.text;
			
			Hashtable data = MiniJSON.jsonDecode(json) as Hashtable;
			
			Hashtable versionInfo = data != null ? data["version_info"] as Hashtable : null;

			if (versionInfo == null)
			{
				StartCoroutine(ReStart());
				// Disposed here because yield break skips the Dispose at the end.
				www.Dispose();
				yield break;
			}
			
			currentVersion = versionInfo["version"] as string;
			serverMsg = versionInfo["server_msg"] as string;
			appUrl = versionInfo["url"] as string;
			serverChk = versionInfo["server_check"] as string;
		
			// Only server_check "Y" plus an exact string match with deviceVersion opens the title;
			// otherwise the warning shows server_msg, and GoUrl later uses serverChk to choose
			// between appUrl and quitting.
			if (serverChk == "Y")
			{
				if (deviceVersion == currentVersion)
				{
					StartTitle();
				}
				else
				{
					WarningVersion.SetActiveRecursively(true);
					MsgText.Text = serverMsg;
				}
			}
			else
			{
				WarningVersion.SetActiveRecursively(true);
				MsgText.Text = serverMsg;
			}			
		}
		
		www.Dispose();
	}
	
	/// <summary>
	/// With serverChk "Y" the warning came from a version mismatch, so appUrl is opened; any other
	/// value, including null before a reply arrives, quits the app.
	/// </summary>
	public void GoUrl()
	{
		if (serverChk == "Y")
		{
			Application.OpenURL(appUrl);
		}
		else
		{
			Application.Quit();
		}
	}

	private void StartTitle()
	{
		// logoYzIamge starts an Invoke chain: logo Yz for 1.2 s, logo LG for 1 s, the loading
		// image for 1 s, then TitleImage at about 3.2 s; the rest of this method runs at once.
		logoYzIamge();
		m_UUID = SystemInfo.deviceUniqueIdentifier;
		Debug.Log("UUID : " + m_UUID);

		_ButtonLogout = Instantiate(ButtonLogout) as GameObject;
		_ButtonPlayOn = Instantiate(ButtonPlayOn) as GameObject;
		_ButtonLogin = Instantiate(ButtonLogin) as GameObject;
		_ButtonPlayOff = Instantiate(ButtonPlayOff) as GameObject;

		_ID_Exist = Instantiate(ID_Exist) as GameObject;
		_Waring_Network = Instantiate(Waring_Network) as GameObject;
		_ID_Exist_OK = Instantiate(ID_Exist_OK) as GameObject;
		_Warning_OK = Instantiate(Warning_OK) as GameObject;
		_ID_Input_OK = Instantiate(ID_Input_OK) as GameObject;
		trans_Panel_Input = Instantiate(Transparency_Panel_Input) as GameObject;
		trans_Panel_Exist = Instantiate(Transparency_Panel_Exist) as GameObject;
		trans_Panel_Warn = Instantiate(Transparency_Panel_Warn) as GameObject;

		_ButtonLogout.active = false;
		_ButtonPlayOn.active = false;
		_ButtonLogin.active = false;
		_ButtonPlayOff.active = false;
		_ID_Exist.active = false;
		_Waring_Network.active = false;
		_ID_Exist_OK.active = false;
		_Warning_OK.active = false;
		_ID_Input_OK.active = false;
		trans_Panel_Input.active = false;
		trans_Panel_Exist.active = false;
		trans_Panel_Warn.active = false;
		// y = 10000 parks the text field off screen; onClickPlayOnButton moves it to (0, 0, -6)
		// when ID entry is needed.
		_TextField.transform.position = new Vector3(0, 10000, -6);
	
		GetMe();
	}
	
	public void Update()
	{
		Screen.sleepTimeout = 0;

		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit[] hits = Physics.RaycastAll(ray);
		
		if (Input.GetMouseButtonUp(0))
		{
			// Only the first element of hits is inspected: if it is tagged ShieldPanel the click
			// is dropped, and the loop stops after it either way.
			bool temp = true;
			foreach (RaycastHit hit in hits)
			{
				if (hit.transform.tag == "ShieldPanel")
				{
					temp = false;
					break;
				}
				else
				{
					break;
				}
			}

			// A separate single Raycast picks the object whose tag routes the click; updateButtons
			// runs first so the settings and credit clones react to any click on another tag.
			if (temp && Physics.Raycast (ray, out hitInfo))
			{
				string hitTag = hitInfo.transform.tag;
				updateButtons(hitTag);

				switch (hitTag)
				{
					// 플레이버튼 전 로그인페이지 버튼
					case "Login":
						Login();
						break;

					// 플레이버튼 전 로그아웃 버튼
					case "Logout":
						Logout();
						break;

					// 플레이 버튼
					case "PlayOn":
						onClickPlayOnButton();
						break;

					// 이이메일 입력 후 확인 버튼
					case "ID_Input_OK":
						onClickIDInputOKButton();
						break;

					// 이메일 입력 후 취소 버튼
					case "ID_Input_Cancel":
						onClickIDInputCancelButton();
						break;

					// 이메일 이미 존재하는 경우 확인 버튼
					case "ID_Exist_OK":
						onClickIDExistOKButton();
						break;

					// 네트워크 오류 및 이메일이나 닉네임이 공란일 때 확인버튼
					case "Warning_Confirm":
						onClickWarningConfirmButton();
						break;
				}
			}
		}
		
		// Once an object tagged MainImage exists, the login/logout and play buttons are reset
		// every frame from the Facebook session, so Logout needs no button handling of its own.
		if (GameObject.FindWithTag("MainImage"))
		{
			if (FacebookAndroid.isSessionValid())
			{
				_ButtonLogout.active = true;
				_ButtonPlayOn.active = true;
				_ButtonLogin.active = false;
				_ButtonPlayOff.active = false;
			}
			else
			{
				_ButtonLogin.active = true;
				_ButtonPlayOff.active = true;
				_ButtonLogout.active = false;
				_ButtonPlayOn.active = false;
			}
		}

		// 플레이 버튼 입력시 ID 포커스
		if ((object)UIManager.instance.FocusObject == (object)_TextField)
		{
			Input.imeCompositionMode = IMECompositionMode.On;
		}
		else
		{
			Input.imeCompositionMode = IMECompositionMode.Auto;
		}
	}

	/// <summary>
	/// Calls DisableButtons on the settings clone unless the click tag is "Setting", and
	/// DisableCredit on the credit clone unless it is "Credit", each only when IsVisible is true;
	/// clones missing by name are skipped.
	/// </summary>
	private void updateButtons(string tag)
	{
		Debug.Log(tag);
	
		if (GameObject.Find("Button_Setting(Clone)"))
		{
			Button_Setting bs = GameObject.Find("Button_Setting(Clone)").GetComponent("Button_Setting") as Button_Setting;
			if (bs.IsVisible() && tag != "Setting")
			{
				bs.DisableButtons();
			}
		}
		
		if (GameObject.Find("Button_Credit(Clone)"))
		{
			Button_Credit bc = GameObject.Find("Button_Credit(Clone)").GetComponent("Button_Credit") as Button_Credit;
			if (bc.IsVisible() && tag != "Credit")
			{
				bc.DisableCredit();
			}
		}
	}

	private void onClickPlayOnButton()
	{
		Uid_Info.Uid = uid;
		
		// Uid_Info.Uid is taken from uid, which onMeSucceed fills; while it is null the click does
		// nothing.
		if (Uid_Info.Uid != null)
		{
			// asdf "1" opens ID entry by moving the text field on screen and showing its OK button
			// and input panel.
			if (asdf == "1")
			{
				_TextField.transform.position = new Vector3(0, 0, -6);
				_ID_Input_OK.active = true;
				trans_Panel_Input.active = true;
			}
			else
			{
				if (asdf == "2")
				{
					if (m_Play)
					{
						StartCoroutine(PlayOn());
						m_Play = false;
					}
				}
				 else
				{
					// 네트워크 에러
					_Waring_Network.active = true;
					_Warning_OK.active = true;
					trans_Panel_Warn.active = true;
				}
			}
		}
	}

	private void onClickIDInputOKButton()
	{
		// onMeSucceed makes two blocking web requests, so exist_id below holds the reply for the
		// nickname now in _Text.
		GetMe();
		Uid_Info.Uid = uid;
		onMeSucceed(uid);

		// 이메일 체크
		
		if (exist_id == "1" && nickname != string.Empty)
		{
			if (m_Play)
			{
				StartCoroutine(PlayOn());
				m_Play = false;
			}
		}
		else
		{
			if (exist_id == "2")
			{
				_ID_Exist.active = true;
				_ID_Exist_OK.active = true;
				trans_Panel_Exist.active = true;
			}
			else
			{
				// 네트워크 에러
				_Waring_Network.active = true;
				_Warning_OK.active = true;
				trans_Panel_Warn.active = true;
			}
		}
	}

	private void onClickIDInputCancelButton()
	{
		_TextField.transform.position = new Vector3(0, 10000, -6);
		_ID_Input_OK.active = false;
		if (mText != null)
			mText.active = false;
		trans_Panel_Input.active = false;
	}

	private void onClickIDExistOKButton()
	{
		_ID_Exist.active = false;
		_ID_Exist_OK.active = false;
		trans_Panel_Exist.active = false;
	}

	private void onClickWarningConfirmButton()
	{
		_Waring_Network.active = false;
		_Warning_OK.active = false;
		trans_Panel_Warn.active = false;
	}

	private void SoundOn()
	{
		PlayerPrefs.SetInt("SoundOnOff", 1);
		PlayerPrefs.Save();
	}
	
	private void SoundOff()
	{
		PlayerPrefs.SetInt("SoundOnOff", 0);
		PlayerPrefs.Save();
	}

	private void logoYzIamge()
	{
		GameObject _logoYz = Instantiate(logo_Yz) as GameObject;
		Destroy(_logoYz,1.2f);
		Invoke("logoLGIamge", 1.2f);
	}

	private void logoLGIamge()
	{
		GameObject _logoLG = Instantiate(logo_LG) as GameObject;
		Invoke("loadingIamge01", 1f);
		Destroy(_logoLG,1.0f);
	}

	private void loadingIamge01()
	{
		MainCamera = GameObject.Find("MainCamera");
		GameObject _loading01 = Instantiate(loading_01) as GameObject;
		Destroy(_loading01,1.0f);
		Invoke("TitleImage", 1.0f);
		
		MainCamera.SendMessage("StartAudio");
	}

	private void TitleImage()
	{
		GameObject _TitleImage = Instantiate(MainImage) as GameObject;
		
		GameObject _ButtonCredit = Instantiate(ButtonCredit) as GameObject;
		GameObject _ButtonSetting = Instantiate(ButtonSetting) as GameObject;

		// Sets the four buttons once now, before Update's per-frame sync takes over; a valid
		// session also calls TokenCall to ask the Android activity for a token.
		if (FacebookAndroid.isSessionValid())
		{
			_ButtonLogout.active = true;
			_ButtonPlayOn.active = true;
			_ButtonLogin.active = false;
			_ButtonPlayOff.active = false;
			TokenCall();
		}
		else
		{
			_ButtonLogin.active = true;
			_ButtonPlayOff.active = true;
			_ButtonLogout.active = false;
			_ButtonPlayOn.active = false;
		}

		string url = Uid_Info.url +"notice.php";

		WWW www = new WWW(url);
		
		StartCoroutine(NoticePhp(www));
	}

	// Notice 알림공지 데이터
	IEnumerator NoticePhp(WWW www)
	{
		// Wait for download to complete
		yield return www;

		if (www.error != null)
		{
			www.Dispose();
			yield break;
		}

		byte[] byteBuff = www.bytes;
		// The body is converted from code page 51949 to UTF-8 before it is parsed as JSON.
		Encoding enKr = Encoding.GetEncoding(51949);
		byte[] utfBytes = Encoding.Convert(enKr, Encoding.UTF8, byteBuff);
		
		string strUTF8 = Encoding.UTF8.GetString(utfBytes);
		
		Hashtable noticeData = MiniJSON.jsonDecode(strUTF8) as Hashtable;

		// A missing notice list skips the loop; each entry must be a Hashtable with every key read
		// below, since ToString on a missing key throws.
		ArrayList nociceInfo = noticeData != null ? noticeData["notice"] as ArrayList : null;

		if (nociceInfo != null)
		{
			foreach(Hashtable nInfo in nociceInfo)
			{
				string title = nInfo["title"].ToString();
				string msg1 = nInfo["msg1"].ToString();
				string msg2 = nInfo["msg2"].ToString();
				string msg3 = nInfo["msg3"].ToString();
				string msg4 = nInfo["msg4"].ToString();
				string nUrl = nInfo["url"].ToString();
				string regDate = nInfo["reg_date"].ToString();

				AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");

				// Per notice, the activity's _notice gets the title, msg1 to msg4 joined with no
				// separator, and the url.
				jo1.Call("_notice",title, msg1 + msg2 + msg3 + msg4, nUrl + "");
			}
		}

		www.Dispose();
	}

	// 토큰 호출
	private void TokenCall()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("_GetToken");
	}

	private void GetToken(string get_token)
	{
		access_token = get_token;
		
		if (access_token != string.Empty)
		{
			StartCoroutine(GetEmail());
		}
	}
	
	// 글로벌 이메일 불러오기
	IEnumerator GetEmail()
	{
		string url = "https://graph.facebook.com/me?access_token="
			+ access_token + "&format=json&fields=email";

		WWW www = new WWW(url);
		
		// Wait for download to complete
		yield return www;
		
		if (www.error != null)
		{
			www.Dispose();
			yield break;
		}
		else
		{
			json = www.text;
		}
		
		www.Dispose();
		
		// Only a present, non-empty email is stored into Uid_Info, with any "&#x0040;" entity
		// turned back into "@"; a failed request or missing field leaves Uid_Info.email as it was.
		Hashtable data = MiniJSON.jsonDecode(json) as Hashtable;
		
		if (data != null && data["email"] != null && data["email"].ToString () != string.Empty)
		{
			string email = data["email"].ToString();
			string emailCopy = email.Replace("&#x0040;", "@");
			
			Uid_Info.email = emailCopy;
			Debug.Log(Uid_Info.email);
		}
	}

	/// <summary>
	/// Only ends the Facebook session; Update sees the invalid session and swaps the buttons.
	/// </summary>
	public void Logout()
	{
		FacebookAndroid.logout();
	}

	public void GetMe()
	{
	}

	public void PostToWall()
	{
		var parameters = new Dictionary<string, string>();
		parameters.Add("message", "test message");
		FacebookAndroid.graphRequest("/me/feed", "POST", parameters);
	}

	public void FriendsInApp()
	{
		// This checks which friends are using your app
		FacebookAndroidManager.restRequestDidSucceedEvent += onFriendsInAppSucceed;
		// Both handlers are added before the request and each one removes both, so a single
		// request leaves no subscriptions behind.
		FacebookAndroidManager.restRequestDidFailEvent += onFriendsInAppFail;

		var parameters = new Dictionary<string, string>();
		parameters.Add(
			"query",
			"SELECT uid, name, pic_square FROM user WHERE uid IN (SELECT uid2 FROM friend WHERE uid1 = me()) AND is_app_user"
		);

		FacebookAndroid.restRequest("fql.query", "POST", parameters);
	}

	public void Login()
	{
		// loginSucceed and loginFail each remove both auth handlers, so every login attempt
		// subscribes afresh.
		FacebookAndroidManager.authDidSucceedEvent += loginSucceed;
		FacebookAndroidManager.authDidFailEvent += loginFail;
		FacebookAndroid.showLoginDialog();
	}

	void OnEnable()
	{
		bool result = FacebookAndroid.init("YOUR_FACEBOOK_APP_ID");
	}

	/// <summary>
	/// On success, a failure handler is attached for the user-info request; onMeFail removes itself
	/// when it fires.
	/// </summary>
	public void loginSucceed()
	{
		FacebookAndroidManager.authDidSucceedEvent -= loginSucceed;
		FacebookAndroidManager.authDidFailEvent -= loginFail;
		
		FacebookAndroidManager.graphRequestDidFailEvent += onMeFail;
		FacebookAndroid.GetUserInfo();
	}

	void loginFail(string error)
	{
		FacebookAndroidManager.authDidSucceedEvent -= loginSucceed;
		FacebookAndroidManager.authDidFailEvent -= loginFail;
	}

	/// <summary>
	/// Makes two blocking GETs to user_add.php: uid alone, reply into asdf, then uid with the
	/// nickname from _Text, reply into exist_id. Values are URL-escaped and null becomes empty,
	/// e.g. uid "42" and nickname "a b" give user_add.php?uid=42&amp;nickname=a%20b.
	/// </summary>
	public void onMeSucceed(string userId)
	{
		uid = userId;
		nickname = _Text.Text;

		string userUrl = Uid_Info.url + "user_add.php?uid=" + Uri.EscapeDataString(uid ?? string.Empty);

		try
		{
		WebRequest req = WebRequest.Create(userUrl);
		WebResponse res = req.GetResponse();
		using (StreamReader sr = new StreamReader(res.GetResponseStream()))
		{
			asdf = sr.ReadToEnd();
		}

		string idUrl = Uid_Info.url + "user_add.php?uid=" + Uri.EscapeDataString(uid ?? string.Empty)
			+ "&nickname=" + Uri.EscapeDataString(nickname ?? string.Empty);

		WebRequest reqId = WebRequest.Create(idUrl);
		WebResponse resId = reqId.GetResponse();
		using (StreamReader sr = new StreamReader(resId.GetResponseStream()))
		{
			exist_id = sr.ReadToEnd();
		}
		}
		catch (WebException)
		{
			// A WebException from either request leaves exist_id null, read by callers as a
			// network error; asdf keeps its old value if the first request failed.
			exist_id = null;
		}
	}

	void onMeFail(string error)
	{
		FacebookAndroidManager.graphRequestDidFailEvent -= onMeFail;
	}

	private void onPostToWallSucceed(object result)
	{
		ResultLogger.logObject(result);
		FacebookAndroidManager.graphRequestDidSucceedEvent -= onPostToWallSucceed;
		FacebookAndroidManager.graphRequestDidFailEvent -= onPostToWallFail;
	}

	private void onPostToWallFail(string error)
	{
		FacebookAndroidManager.graphRequestDidSucceedEvent -= onPostToWallSucceed;
		FacebookAndroidManager.graphRequestDidFailEvent -= onPostToWallFail;
	}

	private void onFriendsInAppSucceed(object result)
	{
		ResultLogger.logObject(result);
		FacebookAndroidManager.restRequestDidSucceedEvent -= onFriendsInAppSucceed;
		FacebookAndroidManager.restRequestDidFailEvent -= onFriendsInAppFail;
	}

	private void onFriendsInAppFail(string error)
	{
		FacebookAndroidManager.restRequestDidSucceedEvent -= onFriendsInAppSucceed;
		FacebookAndroidManager.restRequestDidFailEvent -= onFriendsInAppFail;
	}

	// 연결된 플레이 페이지
	IEnumerator PlayOn()
	{
		yield return new WaitForEndOfFrame();
		
		// DontDestroyOnLoad keeps Uid_Info's object, with the uid and email it holds, alive into
		// the "Level" scene.
		DontDestroyOnLoad(Uid_Info);

		GameObject _loadingImg = Instantiate(loading_icon) as GameObject;
		// The loading icon and panel stay up while LoadLevelAsync runs.
		panel.active = true;

		Application.LoadLevelAsync("Level");
	}
}
