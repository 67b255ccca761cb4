// The "Logo" scene (the title): UID, the cameras, LogoMain with the prefabs it instantiates (title buttons, sign-up,
// login, forgot, logout, credit and terms popups, settings, account deletion), the version warning and nickname
// panels, and the notice prefab "Start_Notice". Texts are plain placeholders; art stays blank.
// The title is laid out on the GUI camera's plane around the origin (x -400..400, y -240..240 on a 1280x768
// screen), where LogoMain and the settings buttons move their objects; the main camera looks elsewhere.
using System.Reflection;
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class LogoScene
	{
		public static void Build()
		{
			// First: LogoCameraController.Awake finds it.
			UID_Info uid = Obj("UID", null, "UID").AddComponent<UID_Info>();
			uid.url = HostSession.ServerUrl;
			uid.Country = HostSession.Country;
			Serialized(uid);

			Cameras();
			LogoMain logoMain = Obj("LogoMain").AddComponent<LogoMain>();
			logoMain.UIDInfo = uid;
			logoMain.Mobile = "android";
			logoMain.Country = HostSession.Country;
			logoMain.ClientVersion = HostSession.ClientVersion;
			Guides(logoMain);
			SceneObjects(logoMain);
			TitleButtons(logoMain);
			Images(logoMain);
			AccountPopups(logoMain);
			OtherPopups(logoMain);
			StartNotice();
		}

		static void Cameras()
		{
			// Camera.main: LogoMain sends it StartAudio; it applies the "Sound" setting every frame.
			GameObject main = Obj("MainCamera", null, "MainCamera");
			main.transform.position = new Vector3(5000f, 0f, -1000f);
			main.AddComponent<Camera>().orthographicSize = 240f;
			main.AddComponent<AudioSource>();
			main.AddComponent<LogoCameraController>();

			// Camera.allCameras[1]: shows the title's interface.
			GameObject gui = Obj("GuiCamera");
			gui.transform.position = new Vector3(0f, 0f, -1000f);
			gui.AddComponent<Camera>().orthographicSize = 240f;
		}

		// The guide texts, each the same in the KOR and the _ENG field.
		static void Guides(LogoMain lm)
		{
			Guide(lm, "GuideSuccessSignUp", "Signed up.");
			Guide(lm, "GuideSuccessPassword", "Your password was sent to your e-mail.");
			Guide(lm, "GuideExistEMail", "This e-mail is already signed up.");
			Guide(lm, "GuideNotExistEMail", "No account has this e-mail.");
			Guide(lm, "GuideWrongEMail", "This is not an e-mail address.");
			Guide(lm, "GuideWrongPassword", "Wrong password.");
			Guide(lm, "GuideFailedSignup", "Sign-up failed.");
			Guide(lm, "GuideTextAtEMail", "Enter your e-mail");
			Guide(lm, "GuideTextAtPassword", "Password: 6 to 16 characters");
			Guide(lm, "GuideTextAtUnType", "Enter your e-mail and password.");
			Guide(lm, "GuideTextAtFacebookExplantaion", "Log in with Facebook to play with your friends.");
			Guide(lm, "GuideTextSignupButton", "Sign up");
			Guide(lm, "GuideForgotPasswordGuide", "Enter your e-mail: your password will be sent to it.");
			Guide(lm, "GuideInputNickName", "Choose a nickname");
			Guide(lm, "GuideOverlapNickName", "This nickname is taken.");
			Guide(lm, "GuideWarningLogout", "Log out?");
		}

		// Sets a string field and its _ENG twin.
		static void Guide(object target, string field, string text)
		{
			foreach (string name in new[] { field, field + "_ENG" })
				target.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance).SetValue(target, text);
		}

		// The objects of the scene itself (not instantiated): version text and warning, nickname panel, blind.
		static void SceneObjects(LogoMain lm)
		{
			lm.VersionText = Text("VersionText", null);
			lm.VersionText.transform.position = new Vector3(340f, -225f, 0f);

			// Shown when the server is closed or the version is old; GoUrl opens the store address the server gave.
			GameObject warning = Obj("Panel_WarningVersion");
			warning.transform.position = new Vector3(0f, 0f, -40f);
			Text("VersionMsg", warning.transform).transform.localPosition = new Vector3(0f, 40f, 0f);
			Button("Button_GoUrl", warning.transform, lm, "GoUrl").transform.localPosition = new Vector3(0f, -60f, -1f);
			lm.Panel_WarningVersion = warning;

			// The nickname field; LogoMain brings it to (0, 0) to ask for a nickname and sends it away after.
			UITextField nickname = Field("Panel_Nickname", null);
			nickname.transform.position = new Vector3(0f, 10000f, -6f);
			Box(nickname.gameObject, new Vector3(300f, 40f, 1f));
			lm.Panel_Nickname = nickname.gameObject;
			Text("Text_Nickname", nickname.transform);		// the field's own label, before the guide below it
			lm.Text_InputNickNameGuide = Text("Text_InputNickNameGuide", nickname.transform);
			lm.Text_InputNickNameGuide.transform.localPosition = new Vector3(0f, 50f, 0f);

			lm.Panel_Blind = Obj("Panel_Blind");
			lm.Panel_Blind.active = false;
		}

		// The title's buttons; LogoMain shows the ones that fit the login state.
		static void TitleButtons(LogoMain lm)
		{
			lm.Button_FacebookLogin = Control<ButtonFacebookLogin>("Button_FacebookLogin", -300f, -180f);
			lm.Button_FacebookLogout = Control<ButtonFacebookLogout>("Button_FacebookLogout", -300f, -180f);
			lm.Button_EmailLogin = Control<ButtonEMailLogin>("Button_EmailLogin", -150f, -180f);
			lm.Button_EmailLogout = Control<ButtonEMailLogout>("Button_EmailLogout", -150f, -180f);
			lm.Button_SignUp = Control<ButtonSignUp>("Button_SignUp", 0f, -180f);
			lm.Button_Play = Control<ButtonPlay>("Button_Play", 0f, -180f);
			lm.Button_NicknameOK = Control<ButtonNicknameOK>("Button_NicknameOK", 0f, -50f, -7f);
			lm.Button_Credit = Control<ButtonCredit>("Button_Credit", 370f, 200f);

			// Account deletion: the button instantiates the DropOut window, whose buttons it listens to itself.
			lm.Button_DropOut = Control<ButtonDropOut>("Button_DropOut", 150f, -180f);
			lm.Button_DropOut.GetComponent<ButtonDropOut>().DropOut = DropOutWindow();

			// Settings (tag "Setting", moved out to x 250 and back to 370) with the sound and alarm buttons it
			// instantiates; those move between x 310/370 (shown) and 500/550 (off screen).
			GameObject setting = Control<ButtonSetting>("Button_Setting", 370f, 140f);
			setting.tag = "Setting";
			lm.Button_Setting = setting;
			ButtonSetting buttonSetting = setting.GetComponent<ButtonSetting>();
			buttonSetting.ButtonSoundOn = Control<ButtonSoundOn>("Button_Sound_On", 500f, 80f);
			buttonSetting.ButtonSoundOff = Control<ButtonSoundOff>("Button_Sound_Off", 500f, 80f);
			buttonSetting.ButtonAlarmOn = Control<ButtonAlarmOn>("Button_Alarm_On", 550f, 20f);
			buttonSetting.ButtonAlarmOff = Control<ButtonAlarmOff>("Button_Alarm_Off", 550f, 20f);
		}

		// The logos, the title picture (scrolled by LogoMain) and the loading icon.
		static void Images(LogoMain lm)
		{
			lm.LogoYZImage = Asset("LogoYZImage");
			lm.LogoClimbxImage = Asset("LogoClimbxImage");
			lm.Logo = Asset("Logo");
			lm.Logo.AddComponent<MeshRenderer>();
			lm.AllUser = Asset("AllUser");
			lm.MainImage = Asset("MainImage_new");
			lm.MainImage.AddComponent<Sprite>();
			lm.LoadingIcon = Asset("LoadingIcon");
			lm.LoadingIcon.AddComponent<LoadingIcon>();
			lm.Panel_Transparency = Asset("Panel_Transparency");
			lm.Panel_FacebookExplanation = Asset("Panel_FacebookExplanation");
			lm.Text_Facebook_Explanation = LabelAsset("Text_Facebook_Explanation", -300f, -120f);
		}

		// Sign-up, login and forgot-password popups share the e-mail and password fields and the back and clear buttons.
		static void AccountPopups(LogoMain lm)
		{
			lm.Popup_SignUp = Asset("Popup_SignUp");
			lm.Popup_Login = Asset("Popup_Login");
			lm.Popup_Forgot = Asset("Popup_Forgot");
			foreach (GameObject popup in new[] { lm.Popup_SignUp, lm.Popup_Login, lm.Popup_Forgot })
				popup.transform.position = new Vector3(0f, 0f, 5f);

			// Each field shows its text in a child label that LogoMain finds by name ("Text_EMail", "Text_Password").
			lm.TextField_EMail = FieldAsset("TextField_EMail", "Text_EMail", 40f);
			lm.TextField_Password = FieldAsset("TextField_Password", "Text_Password", -20f);
			lm.Button_Wrong = Control<ButtonWrong>("Button_Wrong", 170f, 40f);
			lm.Button_Back = Control<ButtonBack>("Button_Back", -150f, -100f);

			lm.Button_AssentSignUp = Control<ButtonAssentSignUp>("Button_AssentSignUp", 0f, -100f);
			lm.Text_SignupButton = LabelAsset("Text_SignupButton", 0f, -100f);
			lm.Button_DetailSignUp = Control<ButtonDetail>("Button_DetailSignUp", 150f, -100f);
			lm.Text_SignupGuide = LabelAsset("Text_SignupGuide", 0f, -60f);
			lm.Button_Login = Control<ButtonLogin>("Button_Login", 0f, -100f);
			lm.Button_Forgot = Control<ButtonForgot>("Button_Forgot", 150f, -100f);
			lm.Button_ForgotOk = Control<ButtonOK>("Button_ForgotOk", 0f, -100f);
			lm.Text_ForogtPasswordGuide = LabelAsset("Text_ForogtPasswordGuide", 0f, 60f);
			lm.Text_Warning = LabelAsset("Text_Warning", 0f, 65f);

			// The logout question: PopupLogout listens to its two buttons.
			GameObject logout = Asset("Popup_Logout");
			logout.transform.position = new Vector3(0f, 0f, -10f);
			PopupLogout popupLogout = logout.AddComponent<PopupLogout>();
			popupLogout.Text_Message = Text("Text_LogoutMessage", logout.transform);
			popupLogout.Text_Message.transform.localPosition = new Vector3(0f, 30f, 0f);
			popupLogout.Button_OK = PlainButton("Button_LogoutOK", logout.transform, new Vector3(-60f, -50f, -1f));
			popupLogout.Button_Cancel = PlainButton("Button_LogoutCancel", logout.transform, new Vector3(60f, -50f, -1f));
			lm.Popup_Logout = logout;
		}

		// The terms (from the sign-up popup's detail button) and the credits.
		static void OtherPopups(LogoMain lm)
		{
			GameObject provision = Asset("Popup_Provision");
			provision.transform.position = new Vector3(0f, 0f, -10f);
			SceneKit.Button<ButtonProvisionOk>("Button_ProvisionOk", provision.transform).transform.localPosition =
				new Vector3(0f, -150f, -1f);
			lm.Popup_Provision = provision;

			lm.Popup_Credit = Asset("Popup_Credit");
			lm.Popup_Credit.transform.position = new Vector3(0f, 0f, -10f);
			lm.Popup_Credit.AddComponent<MeshRenderer>();
			lm.Button_CreditClose = Control<ButtonCreditClose>("Button_CreditClose", 300f, 180f, -11f);
		}

		// The account deletion window: guide texts, the password field and its label, and four buttons.
		static GameObject DropOutWindow()
		{
			GameObject window = Asset("DropOut");
			window.transform.position = new Vector3(0f, 0f, -20f);
			DropOut d = window.AddComponent<DropOut>();
			d.Text_Guide = Text("Text_DropOutGuide", window.transform);
			d.Text_Guide.transform.localPosition = new Vector3(0f, 80f, 0f);
			d.Text_InputGuide = Text("Text_DropOutInputGuide", window.transform);
			d.Text_InputGuide.transform.localPosition = new Vector3(0f, 40f, 0f);
			d.TextField_Input = Field("TextField_DropOutInput", window.transform);
			Box(d.TextField_Input.gameObject, new Vector3(300f, 40f, 1f));
			d.Text_Input = Text("Text_DropOutInput", d.TextField_Input.transform);
			d.Button_Ok = PlainButton("Button_DropOutOk", window.transform, new Vector3(-80f, -80f, -1f));
			d.Button_Check = PlainButton("Button_DropOutCheck", window.transform, new Vector3(0f, -80f, -1f));
			d.Button_Cancel = PlainButton("Button_DropOutCancel", window.transform, new Vector3(80f, -80f, -1f));
			d.Button_Back = PlainButton("Button_DropOutBack", window.transform, new Vector3(180f, 150f, -1f));

			Guide(d, "GuideDropOut", "Delete your account? Your island will be lost.");
			Guide(d, "GuideInputPassward", "Enter your password and touch OK.");
			Guide(d, "GuideTouchOk", "Touch OK to go on.");
			Guide(d, "GuideConfirm", "Really delete your account?");
			Guide(d, "GuideGoodBye", "Your account was deleted. Goodbye.");
			Guide(d, "GuideEmptyPassword", "Enter your password.");
			Guide(d, "GuideWrongPassword", "Wrong password.");
			Guide(d, "GuideServerError", "The server could not delete the account.");
			return window;
		}

		// The notice window LogoMain loads from Resources for each notice; CloseButton closes it.
		static void StartNotice()
		{
			GameObject notice = Prefab("Start_Notice");
			notice.transform.position = new Vector3(0f, 0f, -30f);
			Notice_Start_View view = notice.AddComponent<Notice_Start_View>();
			view.TitleText = Text("Text_NoticeTitle", notice.transform);
			view.TitleText.transform.localPosition = new Vector3(0f, 120f, 0f);
			view.MessageText = Text("Text_NoticeMessage", notice.transform);
			SceneKit.Button<CloseButton>("Button_NoticeClose", notice.transform).transform.localPosition =
				new Vector3(200f, 120f, -1f);
		}

		// ---- helpers: prefab assets on the title's plane

		static GameObject Asset(string name)
		{
			return Runtime.NewPrefab(name);
		}

		// A button prefab with its script, invoking the script's ClickButton.
		static GameObject Control<T>(string name, float x, float y, float z = 0f) where T : MonoBehaviour
		{
			GameObject go = Asset(name);
			UIButton button = go.AddComponent<UIButton>();
			button.scriptWithMethodToInvoke = go.AddComponent<T>();
			button.methodToInvoke = "ClickButton";
			Box(go, new Vector3(40f, 40f, 1f));
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		static GameObject LabelAsset(string name, float x, float y)
		{
			GameObject go = Asset(name);
			go.AddComponent<SpriteText>();
			go.transform.position = new Vector3(x, y, -1f);
			return go;
		}

		static GameObject FieldAsset(string name, string labelName, float y)
		{
			GameObject go = Asset(name);
			go.AddComponent<UITextField>();
			Box(go, new Vector3(300f, 40f, 1f));
			go.transform.position = new Vector3(0f, y, -1f);
			Text(labelName, go.transform);
			return go;
		}
	}
}
