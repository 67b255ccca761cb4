/*
 * Runs the title scene: it checks the client version with the server, plays the splash logos,
 * restores a saved e-mail or Facebook login, and lets the player sign up, log in, recover a
 * password, pick a nickname and start the game. Start sends the version request, and only a
 * matching version reaches waitRoutineLoadLogo, then startTitle and initUIs. Each server call is a
 * JSON POST built by createWWWbyHashTable, and a coroutine waits for its reply and updates
 * m_email, m_facebook_id, m_nickname and UIDInfo.dayId. updateUIs reads those fields to choose
 * which buttons show. Popups are prefab clones tracked by m_isVisible* flags and are torn down
 * together by DisablePopup.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;


public class LogoMain : MonoBehaviour {
	
	/// <summary>
	/// Prefab templates. The scene never shows these directly; each is cloned with Instantiate, and
	/// the clone goes into the matching m_ field or a local.
	/// </summary>
	public GameObject Button_FacebookLogin = null;
	public GameObject Button_FacebookLogout = null;
	public GameObject Button_EmailLogin = null;
	public GameObject Button_EmailLogout = null;
	public GameObject Button_SignUp = null;
	public GameObject Button_Play = null;
	public GameObject Button_Credit = null;
	public GameObject Button_Setting = null; 
	public GameObject Button_AssentSignUp = null;
	public GameObject Button_Back = null;
	public GameObject Button_DetailSignUp = null;
	public GameObject Button_Login = null;
	public GameObject Button_Forgot = null;
	public GameObject Button_ForgotOk = null;
	public GameObject Button_CreditClose = null;
	public GameObject Button_Wrong = null;
	public GameObject Button_NicknameOK = null;
	public GameObject Button_DropOut = null;

	public GameObject MainImage = null;
	public GameObject LoadingImage = null;
	public GameObject LoadingIcon = null; 
	public GameObject LogoYZImage = null;
	public GameObject LogoClimbxImage = null;
	public GameObject Logo = null;
	public GameObject AllUser = null;
	public GameObject Panel_WarningVersion = null;
	public GameObject Panel_FacebookExplanation = null;
	public GameObject Panel_Blind = null;
	public GameObject Panel_Transparency = null;
	public GameObject Panel_Nickname = null;
		
	public GameObject Popup_Provision = null;
	public GameObject Popup_Credit = null;
	public GameObject Popup_SignUp = null;
	public GameObject Popup_Login = null;
	public GameObject Popup_Forgot = null;
	public GameObject Popup_Logout = null;
	 
	public GameObject Text_Warning = null;
	public GameObject TextField_EMail = null;
	public GameObject TextField_Password = null;
	public GameObject Text_Facebook_Explanation = null;
	public GameObject Text_SignupGuide = null;
	public GameObject Text_SignupButton = null;
	public GameObject Text_ForogtPasswordGuide = null;
	/// <summary>
	/// Used in place rather than cloned, so it must already exist in the scene.
	/// </summary>
	public SpriteText Text_InputNickNameGuide;

	public SpriteText VersionText = null;
	
	/// <summary>
	/// Shared session record: url is the prefix for every server call, and dayId, Nickname, Uid and
	/// Country are filled here before PlayOn hands it to the next scene.
	/// </summary>
	public UID_Info UIDInfo;
	 	
	/// <summary>
	/// Texts without a suffix are the fallback language: most branches use them for any Country
	/// other than "ENG", though some branches test for "KOR" instead.
	/// </summary>
	public string GuideSuccessSignUp;
	public string GuideSuccessPassword;
	public string GuideExistEMail;
	public string GuideNotExistEMail;
	public string GuideWrongEMail;
	public string GuideWrongPassword;
	public string GuideFailedSignup;
	public string GuideTextAtEMail;
	public string GuideTextAtPassword;
	public string GuideTextAtUnType;
	public string GuideTextAtFacebookExplantaion;
	public string GuideTextSignupButton;
	public string GuideForgotPasswordGuide;
	public string GuideInputNickName;
	public string GuideOverlapNickName;
	public string GuideWarningLogout;

	public string GuideSuccessSignUp_ENG;
	public string GuideSuccessPassword_ENG;
	public string GuideExistEMail_ENG;
	public string GuideNotExistEMail_ENG;
	public string GuideWrongEMail_ENG;
	public string GuideWrongPassword_ENG;
	public string GuideFailedSignup_ENG;
	public string GuideTextAtEMail_ENG;
	public string GuideTextAtPassword_ENG;
	public string GuideTextAtUnType_ENG;
	public string GuideTextAtFacebookExplantaion_ENG;
	public string GuideTextSignupButton_ENG;
	public string GuideForgotPasswordGuide_ENG;
	public string GuideInputNickName_ENG;
	public string GuideOverlapNickName_ENG;
	public string GuideWarningLogout_ENG;

	/// <summary>
	/// The _CHN texts are read only for the logout warning.
	/// </summary>
	public string GuideSuccessSignUp_CHN;
	public string GuideSuccessPassword_CHN;
	public string GuideExistEMail_CHN;
	public string GuideNotExistEMail_CHN;
	public string GuideWrongEMail_CHN;
	public string GuideWrongPassword_CHN;
	public string GuideFailedSignup_CHN;
	public string GuideTextAtEMail_CHN;
	public string GuideTextAtPassword_CHN;
	public string GuideTextAtUnType_CHN;
	public string GuideTextAtFacebookExplantaion_CHN;
	public string GuideTextSignupButton_CHN;
	public string GuideForgotPasswordGuide_CHN;
	public string GuideInputNickName_CHN;
	public string GuideOverlapNickName_CHN;
	public string GuideWarningLogout_CHN;

	/// <summary>
	/// Mobile, Country and ClientVersion go to version.php as query parameters. Country is compared
	/// against "KOR", "ENG" and "CHN" throughout.
	/// </summary>
	public string Mobile;
	 
	public string Country;

	/// <summary>
	/// Must equal the server's version string exactly; any other value stops at the version warning
	/// panel.
	/// </summary>
	public string ClientVersion;
	
	/// <summary>
	/// AES key passed to CryptUtil for every e-mail and password this class encrypts or decrypts.
	/// </summary>
	public string HashKey;
	
	
	private SpriteText m_textWarningMsg;
	
	/// <summary>
	/// Clone holders. They are null until initUIs or a popup creates them, and DisablePopup
	/// destroys the popup ones.
	/// </summary>
	private GameObject m_buttonFacebookLogin;
	private GameObject m_buttonFacebookLogout;
	private GameObject m_buttonEMailLogin;
	private GameObject m_buttonEMailLogout; 
	private GameObject m_buttonPlay;
	private GameObject m_buttonSignUp;
	private GameObject m_buttonAssentSignup;
	private GameObject m_buttonBack;
	private GameObject m_buttonDetailSignUp;
	/// <summary>
	/// Shared by the sign-up, login and forgot popups, so opening one popup overwrites the
	/// reference left by another.
	/// </summary>
	private GameObject m_buttonWrong;
	private GameObject m_buttonLogin;
	private GameObject m_buttonForgot;
	private GameObject m_buttonForgotOk;
	private GameObject m_buttonCreditClose;
	private GameObject m_buttonNicknameOK;
	private GameObject m_buttonDropOut;

	/// <summary>
	/// Stays null until initUIs, so showLoading and disableLoading do nothing before the title
	/// screen exists.
	/// </summary>
	private GameObject m_loadingIcon;
	
	private GameObject m_panelFacebookExplanation;
	private GameObject m_panelTransparency; 
	 
	private GameObject m_popupProvision;
	private GameObject m_popupCredit;
	private GameObject m_popupSignUp;
	private GameObject m_popupLogin;
	private GameObject m_popupForgot;
	private GameObject m_popupLogout;
	
	/// <summary>
	/// Shared between popups like m_buttonWrong; ClearWrongEMail, AssentSignUp and LoginEMail read
	/// whichever clone was created last.
	/// </summary>
	private GameObject m_textfieldEMail;
	private GameObject m_textfieldPassword;	
	private GameObject m_textFacebookExplanation;
	private GameObject m_textSignupGuide;
	private GameObject m_textSignupButton;
	private GameObject m_textForgotPasswordGuide;
	 
	/// <summary>
	/// Counts remaining version-check retries; waitRoutineRetryVersionCheck decrements it.
	/// </summary>
	private int m_retryCount;
	 
	/// <summary>
	/// Empty string, not null, means no Facebook login. The e-mail, password and nickname fields
	/// use null for "none" instead.
	/// </summary>
	private string m_facebook_id; 
	/// <summary>
	/// Holds the e-mail in the form the server returns, which is the same form written to
	/// PlayerPrefs and later sent back as the encrypted e-mail by getEmailAccount.
	/// </summary>
	private string m_email;
	private string m_password;
	private string m_nickname;
	
	/// <summary>
	/// One flag per popup; the Visible* methods return early while their flag is set, so a popup is
	/// never cloned twice.
	/// </summary>
	private bool m_isVisibleProvisionPopup;
	private bool m_isVisibleCreditPopup;
	private bool m_isVisibleSignUpPopup;
	private bool m_isVisibleLoginPopup;
	private bool m_isVisibleForgotPopup;
	/// <summary>
	/// Records which logout the shared confirmation popup will perform when LogoutAllow runs.
	/// </summary>
	private bool m_isLogoutEmail;
	private bool m_isLogoutFacebook;
	/// <summary>
	/// Gates the background pan in updateMainTitle; startTitle sets it and waitRoutinePlayOn clears
	/// it.
	/// </summary>
	private bool m_isTitle;
	
	/// <summary>
	/// Counts fixed steps after the title starts; it is never reset, so once it reaches 15 the pan
	/// moves on every step.
	/// </summary>
	private int m_frameTime;
	private Sprite m_mainTitleSprite;
	
	/// <summary>
	/// Order of the pan cycle: right, down, left, up, then back to right.
	/// </summary>
	private enum Direction
	{
		To_Right = 0,
		To_Down,
		To_Left,
		To_Up
	}
	
	private Direction m_titleDirection;
	
	/// <summary>
	/// Store link taken from the version reply and opened by GoUrl.
	/// </summary>
	private string appUrl;
	
	/// <summary>
	/// PlayerPrefs keys for the saved login. PASSWORD also serves as the JSON key for the password
	/// in requests and replies.
	/// </summary>
	const string E_MAIL = "e-mail";
	const string PASSWORD = "password";
	
	/// <summary>
	/// Clears the session state, then starts the version request and the Facebook SDK in parallel;
	/// either path may end up calling getFacebookID.
	/// </summary>
	void Start () {
			m_isTitle = false;
		
			m_facebook_id = string.Empty;
			m_email = null;
			m_password = null;
			m_nickname = null;
			 
			m_isVisibleProvisionPopup = false;
			m_isVisibleCreditPopup = false;
			m_isVisibleSignUpPopup = false;
			m_isVisibleLoginPopup = false;
			m_isVisibleForgotPopup = false;
			m_isLogoutEmail = false;
			m_isLogoutFacebook = false;
			
			// With 5, a failing version check is retried up to five times, one second apart, so at
			// most six requests are sent.
			m_retryCount = 5;
		
			HashKey = HashKey == null ? "YOUR_HASH_KEY" : HashKey;
		
			Panel_WarningVersion.SetActiveRecursively(false);
			// The warning panel prefab must contain a child named VersionMsg with a SpriteText, or
			// this lookup fails during Start.
			m_textWarningMsg = Panel_WarningVersion.transform.FindChild("VersionMsg").GetComponent("SpriteText") as SpriteText;
			
			VersionText.Text = "V " + ClientVersion;
			 
			
			m_titleDirection = Direction.To_Right;
			
			getServerVersinoInfo();			
			// OnInitComplete only fetches the ID if a Facebook session already exists; a new login
			// goes through LoginFacebook.
			FB.Init(this.OnInitComplete, this.OnHideUnity, null);
		}
	
		private void OnInitComplete()
	    {
	        if (FB.IsLoggedIn)
	        {
	            getFacebookID();
	        }
	    }
	
	    private void OnHideUnity(bool isGameShown)
	    {
	        
	    }
	
	/// <summary>
	/// Switches IME composition on only while the nickname panel or the e-mail field has focus;
	/// everywhere else it stays Auto.
	/// </summary>
	void Update () {
		Input.imeCompositionMode = IMECompositionMode.Auto;
		
	    
		var focusObject = UIManager.instance.FocusObject;
		// The casts to object make these reference comparisons between the focused object and the
		// two fields.
		if((object)focusObject == Panel_Nickname || (object)focusObject == m_textfieldEMail)
		{
			Input.imeCompositionMode = IMECompositionMode.On;
		}
		else 
		{
			Input.imeCompositionMode = IMECompositionMode.Auto;
		}
	}
		
	/// <summary>
	/// The title pan is driven by fixed steps, so its speed follows the physics timestep rather
	/// than the frame rate.
	/// </summary>
	void FixedUpdate() {
		updateMainTitle();	
	}
	
	/// <summary>
	/// Does nothing unless a popup that owns an e-mail field is open, because m_textfieldEMail may
	/// point at a destroyed clone otherwise.
	/// </summary>
	public void ClearWrongEMail()
	{	
		if(!m_isVisibleForgotPopup && !m_isVisibleLoginPopup && !m_isVisibleSignUpPopup )
		{
			return;
		}
		
		UITextField UIText = m_textfieldEMail.GetComponent("UITextField") as UITextField;
		UIText.Text = string.Empty;
		
		m_buttonWrong.active = false;
	}
	
	/// <summary>
	/// A null dayId means no account has been resolved yet, so Play does nothing. Without a
	/// nickname the prompt opens, and waitRoutineLinkNickname calls back here once a name is
	/// accepted.
	/// </summary>
	public void PlayOn ()
	{
		if (UIDInfo.dayId == null) 
		{
			return;
		}
		
		if (m_nickname == null) {
			inputNickname();
		}
		else {
			UIDInfo.Nickname = m_nickname;
			StartCoroutine(waitRoutinePlayOn());
		}
	}
        	
	/// <summary>
	/// Shows the terms popup once; DisableProvisionPopup is its only teardown, and DisablePopup
	/// does not touch it.
	/// </summary>
	public void VisibleProvisionPopup()
	{
		if (m_isVisibleProvisionPopup)
		{
			return;
		}
		
		m_popupProvision = Instantiate(Popup_Provision) as GameObject;		
        m_isVisibleProvisionPopup = true;	
	}
	public void DisableProvisionPopup()
	{
		if (m_isVisibleProvisionPopup)
		{
			DestroyObject(m_popupProvision);
			m_isVisibleProvisionPopup = false;
		}
	}
	 
	/// <summary>
	/// Any Country except "KOR" swaps in the English credit texture. The credit button clone from
	/// initUIs is looked up by name and set active while the popup is open.
	/// </summary>
	public void VisibleCreditPopup()
	{
		if (m_isVisibleCreditPopup)
		{
			return;
		}
		
        m_popupCredit = Instantiate(Popup_Credit) as GameObject;
		if(Country != "KOR")
		{
			m_popupCredit.renderer.material.mainTexture = Resources.Load("Logo/credit_ENG",typeof(Texture)) as Texture;
		}
	 	m_buttonCreditClose = Instantiate(Button_CreditClose) as GameObject;
		
		ButtonCredit CreditScript = GameObject.Find("Button_Credit(Clone)").GetComponent("ButtonCredit") as ButtonCredit;
		
		if (CreditScript.IsActive() == false)
		{
			CreditScript.ActiveButton();
		}
		
        m_isVisibleCreditPopup = true;
	}
	
	/// <summary>
	/// Builds the sign-up popup from nine clones. The guide labels Text_EMail and Text_Password are
	/// found by name, so they must come from one of these prefabs. Outside "KOR" the detail guide
	/// and its button are hidden.
	/// </summary>
	public void VisibleSignUpPopup()
	{
		if (m_isVisibleSignUpPopup)
		{
			return;
		}
		 
        m_buttonAssentSignup = Instantiate(Button_AssentSignUp) as GameObject;
		m_buttonDetailSignUp = Instantiate(Button_DetailSignUp) as GameObject;
		m_buttonWrong = Instantiate(Button_Wrong) as GameObject;
		m_buttonBack = Instantiate(Button_Back) as GameObject;
        // The Wrong button stays hidden until the first server reply arrives in
        // waitRoutineEMailSignUp.
        m_popupSignUp = Instantiate(Popup_SignUp) as GameObject;
		m_textSignupGuide = Instantiate(Text_SignupGuide) as GameObject;
		m_textSignupButton = Instantiate(Text_SignupButton) as GameObject;
		m_textfieldEMail = Instantiate(TextField_EMail) as GameObject;
		m_textfieldPassword = Instantiate(TextField_Password) as GameObject;
		
		SpriteText SignupButton = m_textSignupButton.GetComponent<SpriteText>();
		SpriteText EmailTextGuide = GameObject.Find("Text_EMail").GetComponent("SpriteText") as SpriteText;
		SpriteText PasswordTextGuide = GameObject.Find("Text_Password").GetComponent("SpriteText") as SpriteText; 
		
		if(Country == "KOR")
		{
			EmailTextGuide.Text = GuideTextAtEMail;
        	PasswordTextGuide.Text = GuideTextAtPassword;		
			SignupButton.Text = GuideTextSignupButton;
		}
		else
		{
			EmailTextGuide.Text = GuideTextAtEMail_ENG;
        	PasswordTextGuide.Text = GuideTextAtPassword_ENG;		
			SignupButton.Text = GuideTextSignupButton_ENG;
			
			m_textSignupGuide.active = false;
			m_buttonDetailSignUp.active = false;
		}
		
		m_buttonWrong.active = false;
		m_isVisibleSignUpPopup = true;
	}
	
	/// <summary>
	/// Refuses to open while a Facebook ID is set. The language test here checks for "ENG", unlike
	/// sign-up, which checks for "KOR".
	/// </summary>
	public void VisibleLoginPopup()
	{
		if (m_isVisibleLoginPopup)
		{
			return;
		}
		
		if(m_facebook_id != string.Empty )
		{
			return ;
		}
		
        m_popupLogin = Instantiate(Popup_Login) as GameObject;
		m_buttonLogin = Instantiate(Button_Login) as GameObject;
		m_buttonForgot = Instantiate(Button_Forgot) as GameObject;
		m_buttonWrong = Instantiate(Button_Wrong) as GameObject;
		m_buttonBack = Instantiate(Button_Back) as GameObject;
		m_textfieldEMail = Instantiate(TextField_EMail) as GameObject;
		m_textfieldPassword = Instantiate(TextField_Password) as GameObject;
		
		SpriteText EmailTextGuide = GameObject.Find("Text_EMail").GetComponent("SpriteText") as SpriteText;
		SpriteText PasswordTextGuide = GameObject.Find("Text_Password").GetComponent("SpriteText") as SpriteText; 
		
		if(Country == "ENG"){
			EmailTextGuide.Text = GuideTextAtEMail_ENG;
        	PasswordTextGuide.Text = GuideTextAtPassword_ENG;		
		}
		else {
			EmailTextGuide.Text = GuideTextAtEMail;
        	PasswordTextGuide.Text = GuideTextAtPassword;	
		}
		
		m_buttonWrong.active = false;
		m_isVisibleLoginPopup = true;
	}
	
	/// <summary>
	/// The forgot popup has an e-mail field but no password field. The e-mail field and Wrong
	/// button are moved to y = -2 to fit this layout.
	/// </summary>
	public void VisibleForgotPopup()
	{
		if (m_isVisibleForgotPopup)
		{
			return;
		}

		m_popupForgot = Instantiate(Popup_Forgot) as GameObject;
		m_buttonForgotOk = Instantiate(Button_ForgotOk) as GameObject;
		m_buttonWrong = Instantiate(Button_Wrong) as GameObject;
		m_buttonBack = Instantiate(Button_Back) as GameObject;
		m_textForgotPasswordGuide = Instantiate(Text_ForogtPasswordGuide) as GameObject;
		
		Vector3 wrocbuttonPos = m_buttonWrong.transform.position;
		wrocbuttonPos.y =  -2f;
		m_buttonWrong.transform.position = wrocbuttonPos;
		
		m_textfieldEMail = Instantiate(TextField_EMail) as GameObject;
		Vector3 textfieldEmailPos = m_textfieldEMail.transform.position;
		textfieldEmailPos.y = -2f;
		m_textfieldEMail.transform.position = textfieldEmailPos;
		
		SpriteText EmailTextGuide = GameObject.Find("Text_EMail").GetComponent("SpriteText") as SpriteText;
		SpriteText ForgotPasswordGuide = m_textForgotPasswordGuide.GetComponent<SpriteText>();
		
		if(Country == "ENG"){
			EmailTextGuide.Text = GuideTextAtEMail_ENG;
			ForgotPasswordGuide.Text = GuideForgotPasswordGuide_ENG; 
		}
		else {
			EmailTextGuide.Text = GuideTextAtEMail;
			ForgotPasswordGuide.Text = GuideForgotPasswordGuide; 
		}
		
        m_buttonWrong.active = false;
	 	m_isVisibleForgotPopup = true;
	}
	
	/// <summary>
	/// Closes every popup whose flag is set and clears any warning. Because the clone fields are
	/// shared, it destroys whatever clones they currently reference.
	/// </summary>
	public void DisablePopup()
	{
		if (m_isVisibleCreditPopup)
		{
			DestroyObject(m_popupCredit);
			DestroyObject(m_buttonCreditClose);
			ButtonCredit CreditScript = GameObject.Find("Button_Credit(Clone)").GetComponent("ButtonCredit") as ButtonCredit;
			
			if (CreditScript.IsActive() == true)
			{
				CreditScript.PassiveButton();
			}
			m_isVisibleCreditPopup = false;
		}
		
		if (m_isVisibleSignUpPopup)
		{
			DestroyObject(m_popupSignUp);
			DestroyObject(m_textSignupGuide);
			DestroyObject(m_textSignupButton);
			DestroyObject(m_textfieldEMail);
			DestroyObject(m_textfieldPassword);
			DestroyObject(m_buttonAssentSignup);
			DestroyObject(m_buttonDetailSignUp);
			DestroyObject(m_buttonWrong);
			DestroyObject(m_buttonBack);
			m_isVisibleSignUpPopup = false;
		}
		
		if (m_isVisibleLoginPopup)
		{
			DestroyObject(m_popupLogin);
			DestroyObject(m_textfieldEMail);
			DestroyObject(m_textfieldPassword);
			DestroyObject(m_buttonLogin);
			DestroyObject(m_buttonForgot);
			DestroyObject(m_buttonWrong);
			DestroyObject(m_buttonBack);
			m_isVisibleLoginPopup = false;
		}
		
		if (m_isVisibleForgotPopup)
		{
			DestroyObject(m_popupForgot);
			DestroyObject(m_textfieldEMail);
			DestroyObject(m_buttonForgotOk);
			DestroyObject(m_buttonWrong);
			DestroyObject(m_buttonBack);
			DestroyObject(m_textForgotPasswordGuide);
			m_isVisibleForgotPopup = false;
		}
		
		destroyWarningMessage();
	}
	
	/// <summary>
	/// An empty nickname is ignored. Otherwise the name and dayId are sent unencrypted to
	/// user_link_nickname.php.
	/// </summary>
	public void AssentNickname()
	{
		string nickname = (Panel_Nickname.GetComponent("UITextField") as UITextField).Text;
		
		if (nickname.Length < 1)
		{
			return ;
		}
		
		Hashtable normalData = new Hashtable();
		normalData ["day_id"] = UIDInfo.dayId; 
		normalData ["nick_name"] = nickname; 
		
		StartCoroutine(waitRoutineLinkNickname(createWWWbyHashTable(normalData, "user_link_nickname.php", string.Empty)));	
	}
	
	/// <summary>
	/// Checks run in a fixed order: empty or placeholder text, then a missing '@', then a length
	/// outside 6 to 16. For example, "a@b" with "12345" passes the first two checks and fails on
	/// length. Only input that passes all three is encrypted with HashKey and posted.
	/// </summary>
	public void AssentSignUp()
	{
		string email = (m_textfieldEMail.GetComponent("UITextField") as UITextField).Text;
        string password = (m_textfieldPassword.GetComponent("UITextField") as UITextField).Text;
		
		if (email.Length < 1 ||
			password.Length < 1 ||
			email == GuideTextAtEMail ||
			email == GuideTextAtEMail_ENG ||
			password == GuideTextAtPassword ||
			password == GuideTextAtPassword_ENG)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideTextAtUnType_ENG, 65f, 4f);
			}
			else {
				showWarningMessage(GuideTextAtUnType, 65f, 4f);
			}
			return;
		}
		
		if (email.IndexOf('@') < 0)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideWrongEMail_ENG, 65f, 4f);
			}
			else {
				showWarningMessage(GuideWrongEMail, 65f, 4f);
			}
			return;
		}
		
		if (password.Length < 6 || password.Length > 16)
		{
			if(Country == "ENG"){
				// The password-length failure shows the password guide text itself as the warning,
				// placed at y = 0 rather than 65.
				showWarningMessage(GuideTextAtPassword_ENG, 0, 4f);
			}
			else {
				showWarningMessage(GuideTextAtPassword, 0, 4f);
			}
			 
			return ;
		}

		string encryptedEMail = CryptUtil.AESEncryptString(email, HashKey);
		string encryptedPassword = CryptUtil.AESEncryptString(password, HashKey);

		Hashtable normalData = new Hashtable();
		normalData ["e_mail"] = encryptedEMail; 
		normalData [PASSWORD] = encryptedPassword; 
			
		StartCoroutine(waitRoutineEMailSignUp(createWWWbyHashTable(normalData, "user_email_create.php", string.Empty)));	
	}
	
	/// <summary>
	/// Uses the same validation as AssentSignUp, then hands the encrypted pair to
	/// loginEMailAccount.
	/// </summary>
	public void LoginEMail()
	{
		string email = (m_textfieldEMail.GetComponent("UITextField") as UITextField).Text;
        string password = (m_textfieldPassword.GetComponent("UITextField") as UITextField).Text;
	
		if (email.Length < 1 ||
			password.Length < 1 ||
			email == GuideTextAtEMail ||
			email == GuideTextAtEMail_ENG ||
			password == GuideTextAtPassword ||
			password == GuideTextAtPassword_ENG)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideTextAtUnType_ENG, 65f, 4f);
			}
			else {
				showWarningMessage(GuideTextAtUnType, 65f, 4f);
			}
			return;
		}
		
		if (email.IndexOf('@') < 0)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideWrongEMail_ENG, 65f, 4f);
			}
			else {
				showWarningMessage(GuideWrongEMail, 65f, 4f);
			}
			return;
		}
		
		if (password.Length < 6 || password.Length > 16)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideTextAtPassword_ENG, 0f, 4f);
			}
			else {
				showWarningMessage(GuideTextAtPassword, 0f, 4f);
			}
			 
			return ;
		}
		
		string encryptedEMail = CryptUtil.AESEncryptString(email, HashKey);
		string encryptedPassword = CryptUtil.AESEncryptString(password, HashKey);
		
		loginEMailAccount(encryptedEMail, encryptedPassword);
	}
	   
	/// <summary>
	/// Only opens the confirmation popup; the logout itself waits for LogoutAllow. A Country other
	/// than the three known codes leaves the message empty.
	/// </summary>
	public void LogoutEMail()
	{
		m_popupLogout = Instantiate(Popup_Logout) as GameObject;
		string warningMsg = string.Empty;
		if(Country == "KOR"){
			warningMsg = GuideWarningLogout;
		}
		else if(Country == "ENG"){
			warningMsg = GuideWarningLogout_ENG;
		}
		else if(Country == "CHN"){
			warningMsg = GuideWarningLogout_CHN;
		}
		m_popupLogout.GetComponent<PopupLogout>().SetTextMessage(warningMsg);
		m_isLogoutEmail = true;
	}
	 
	public void LoginFacebook()
	{	
		// Requests the email and publish_actions permissions; LoginCallback receives the result.
		FB.Login("email,publish_actions", LoginCallback);
	}
	
    void LoginCallback(FBResult result)
    {
		
        // An error is ignored, so the UI stays as it was.
        if (result.Error != null) 
        {
			
		}
        else if (FB.IsLoggedIn)
        {
            getFacebookID();
			updateUIs();
        }  
    }
	
	public void LogoutFacebook()
	{
		m_popupLogout = Instantiate(Popup_Logout) as GameObject;
		string warningMsg = string.Empty;
		if(Country == "KOR"){
			warningMsg = GuideWarningLogout;
		}
		else if(Country == "ENG"){
			warningMsg = GuideWarningLogout_ENG;
		}
		else if(Country == "CHN"){
			warningMsg = GuideWarningLogout_CHN;
		}
		
		m_popupLogout.GetComponent<PopupLogout>().SetTextMessage(warningMsg);
		m_isLogoutFacebook = true;
	}
	
	public void LogoutCancel()
	{
		m_isLogoutEmail = false;
		m_isLogoutFacebook = false;
		Destroy(m_popupLogout);
	}
	
	/// <summary>
	/// E-mail logout clears the credentials and the saved prefs but leaves UIDInfo.dayId as it is.
	/// Facebook logout clears dayId only if no e-mail account remains, through
	/// DisconnectFacebookID.
	/// </summary>
	public void LogoutAllow()
	{
		if (m_isLogoutEmail)
		{
			m_email = null;
			m_password = null;
			m_nickname = null;
			
			resetAccountAtPlayerPref();
			updateUIs();
		} 
		else if (m_isLogoutFacebook)
		{
			showLoading();
			
			FB.Logout();
			DisconnectFacebookID();
		}
		m_isLogoutEmail = false;
		m_isLogoutFacebook = false;
		Destroy(m_popupLogout);
	}
	
	/// <summary>
	/// Reads the e-mail from the Text_EMail label rather than the text field. The placeholder test
	/// here covers only the fallback-language guide. A passing value is encrypted and checked with
	/// user_email_valid.php.
	/// </summary>
	public void ForgotOK()
	{
		string email = (GameObject.Find("Text_EMail").GetComponent("SpriteText") as SpriteText).Text;
		
		if (email.Length < 1 || email == GuideTextAtEMail)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideTextAtUnType_ENG, 35f, 4f);
			}
			else {
				showWarningMessage(GuideTextAtUnType, 35f, 4f);
			}
			
			return ;
		}
		
		if (email.IndexOf('@') < 0)
		{
			if(Country == "ENG"){
				showWarningMessage(GuideWrongEMail_ENG, 35f, 4f);
			}
			else {
				showWarningMessage(GuideWrongEMail, 35f, 4f);
			}
			
			return;
		}
		
		Hashtable normalData = new Hashtable();
		normalData ["e_mail"] = CryptUtil.AESEncryptString(email, HashKey); 
			
		StartCoroutine(waitRoutineValidEMail(createWWWbyHashTable(normalData, "user_email_valid.php", string.Empty)));	
	}
	   
	/// <summary>
	/// Sets the ID supplied by the caller and syncs it with the server; the loading state ends in
	/// waitRoutineSyncAccount.
	/// </summary>
	public void ConnectFacebookID(string uid)
	{
		showLoading();
		m_facebook_id = uid;
		syncAccount();
	}
	
	public void DisconnectFacebookID()
	{
		m_facebook_id = string.Empty;
		
		if (m_email == null)
		{
			UIDInfo.dayId = null;
		}
		updateUIs();
	}
	
	public string GetEmail()
	{
		return m_email;
	}
	
	public string GetFacebookID()
	{
		return m_facebook_id;
	}
	
	/// <summary>
	/// The empty-string sentinel is how the whole class tests for a Facebook login.
	/// </summary>
	public bool IsFacebookLogin()
	{
		return m_facebook_id != string.Empty;
	}
	
	public string GetHashKey()
	{
		return HashKey;
	}
	   
	/// <summary>
	/// Converts the raw reply bytes from code page 51949 to UTF-8 before JSON decoding. The "as
	/// Hashtable" cast gives null when the reply is not a JSON object.
	/// </summary>
	private Hashtable createHashTablebyBytes(byte[] bytes)
	{
		byte[] utf8Bytes = bytes;
		Encoding uniEncoding = Encoding.GetEncoding(51949);
		
        byte[] preconvertData = Encoding.Convert(uniEncoding, Encoding.UTF8, utf8Bytes);
		
        string encryptedData = Encoding.UTF8.GetString(preconvertData);
		
		Hashtable data = MiniJSON.jsonDecode(encryptedData) as Hashtable;
		
		return data;	
	}
	
	/// <summary>
	/// Sends the table as a UTF-8 JSON body. Passing a byte body makes WWW send a POST. The URL is
	/// UIDInfo.url + serverInterface + factor, and every caller here passes an empty factor.
	/// </summary>
	private WWW createWWWbyHashTable(Hashtable data, string serverInterface, string factor)
	{
		string json = MiniJSON.jsonEncode(data);
		
		Byte[] bytes = Encoding.UTF8.GetBytes(json);
	            
		string url = UIDInfo.url +serverInterface + factor;
		
		Hashtable headers = new Hashtable();
        headers.Add("Content-Type", "application/json");
        headers.Add("Content-Length", bytes.Length);
		
		WWW www = new WWW(url, bytes, headers);
		
		return www;
	}
	
	/// <summary>
	/// "KOR" gets the Korean logo texture and every other Country gets the English one.
	/// </summary>
	private void processLogoImageLocalize(GameObject logoGameObject)
	{
		Sprite mainTitleSprite =  logoGameObject.GetComponent<Sprite>();
		Texture mainTexture;
		if(Country == "KOR"){
			mainTexture = Resources.Load("Logo/Logo_KOR",typeof(Texture)) as Texture;
		}
		else {
			mainTexture = Resources.Load("Logo/Logo_ENG",typeof(Texture)) as Texture;
		}
		
		logoGameObject.renderer.material.mainTexture = mainTexture; 
	}
	
	/// <summary>
	/// Shows the blind panel and the spinner together; both are skipped before initUIs.
	/// </summary>
	private void showLoading()
	{
		if (m_loadingIcon == null)
		{
			return;
		}
		
		Panel_Blind.active = true;
		
		m_loadingIcon.active = true;
	}
	
	private void disableLoading()
	{
		if (m_loadingIcon == null)
		{
			return;
		}
		
		Panel_Blind.active = false;
		m_loadingIcon.active = false;	
	}
	
	/// <summary>
	/// Decrypts the e-mail and password returned by user_email_valid.php and sends them in
	/// decrypted form to verify_mail.php.
	/// </summary>
	private void sendMail(string encryptedEMail, string encryptedPassword)
	{
		showLoading();
				
		Hashtable normalData = new Hashtable();
		normalData ["e_mail"] = CryptUtil.AESDecryptString(encryptedEMail, HashKey); 
		normalData [PASSWORD] = CryptUtil.AESDecryptString(encryptedPassword, HashKey);
			
		StartCoroutine(waitRoutineSendMail(createWWWbyHashTable(normalData, "verify_mail.php", string.Empty)));
	}
	
	/// <summary>
	/// Writes empty strings rather than deleting the keys.
	/// </summary>
	private void resetAccountAtPlayerPref()
	{
		PlayerPrefs.SetString(E_MAIL, string.Empty);
		PlayerPrefs.SetString(PASSWORD, string.Empty);
		PlayerPrefs.Save();
	}
	
	private void loginEMailAccount(string encryptedEMail, string encryptedPassword)
	{
		Hashtable normalData = new Hashtable();
		normalData ["e_mail"] = encryptedEMail; 
		normalData [PASSWORD] = encryptedPassword; 
			
		StartCoroutine(waitRoutineEMailLogin(createWWWbyHashTable(normalData, "user_email_login.php", string.Empty)));
	}
	
	/// <summary>
	/// Only one warning exists at a time: any previous clone is removed first, and this one
	/// destroys itself after time seconds.
	/// </summary>
	private void showWarningMessage(string warningText, float positionY, float time)
	{
		destroyWarningMessage();
 
		GameObject warningMessage = Instantiate(Text_Warning) as GameObject;
		Vector3 pos = warningMessage.transform.position;
		pos.y = positionY;
		warningMessage.transform.position = pos;
		
		SpriteText Warning = warningMessage.GetComponent("SpriteText") as SpriteText;
		
		Warning.Text = warningText;
		
		Destroy(warningMessage, time);
	}
	
	/// <summary>
	/// Finds the warning by its clone name, so it relies on Text_Warning clones keeping the default
	/// "(Clone)" suffix.
	/// </summary>
	private void destroyWarningMessage()
	{
		if (GameObject.Find("Text_Warning(Clone)") != null)
		{	
			GameObject warningMessage = GameObject.Find("Text_Warning(Clone)");
			DestroyObject(warningMessage);
		}
	}
	
	private void showGuideNickNameInput()
	{
		if(Country == "ENG"){
			Text_InputNickNameGuide.Text = GuideInputNickName_ENG;
		}
		else {
			Text_InputNickNameGuide.Text = GuideInputNickName;
		}
	}
	
	/// <summary>
	/// Shows the nickname panel by moving it to the origin; waitRoutineLinkNickname hides it again
	/// by moving it to y = 10000.
	/// </summary>
	private void inputNickname()
	{
		Panel_Nickname.transform.position = new Vector3(0, 0, -6f);
		showGuideNickNameInput();
		
		m_panelTransparency.active = true;
		m_buttonNicknameOK.active = true;
	}
	
	/// <summary>
	/// Plain GET with the platform, country and version as query parameters;
	/// waitRoutineVersionCheck handles the reply.
	/// </summary>
	private void getServerVersinoInfo()
	{
		string url = UIDInfo.url + "version.php"
			+ "?mobile=" + Mobile
			+ "&country=" + Country
			+ "&version=" + ClientVersion;
		
		WWW www = new WWW(url);
		
		StartCoroutine(waitRoutineVersionCheck(www));
	}
	    
	/// <summary>
	/// Stored values are passed straight to loginEMailAccount, which expects the encrypted form
	/// that sign-up and login saved.
	/// </summary>
	private void getEmailAccount()
	{
		string email = PlayerPrefs.GetString(E_MAIL);
		string password = PlayerPrefs.GetString(PASSWORD);
		
		if (email == null || password == null)
		{
			resetAccountAtPlayerPref();
			return;
		}
		 
		loginEMailAccount(email, password);
	}
	
	/// <summary>
	/// Nothing is sent when neither account exists. Otherwise only the identifiers present are
	/// posted.
	/// </summary>
	private void syncAccount()
	{
		if (m_email ==null && m_facebook_id == string.Empty)
		{
			return;
		}
		
		Hashtable syncData = new Hashtable();
		
		if (m_email != null) 
		{
			syncData ["e_mail"] = m_email; 
		}
		if (m_facebook_id != string.Empty) 
		{ 
			syncData ["facebook_id"] = m_facebook_id;
		}
		
		StartCoroutine(waitRoutineSyncAccount(createWWWbyHashTable(syncData, "user_account.php", string.Empty)));
	}
	
	/// <summary>
	/// Builds the static title: the localized logo, the AllUser badge for "KOR", audio started
	/// through a StartAudio message to MainCamera, and the background whose Sprite the pan moves.
	/// </summary>
	private void startTitle()
	{
		GameObject logo = Instantiate(Logo) as GameObject;
		processLogoImageLocalize(logo);
		
			if(Country == "KOR")
			{
				Instantiate(AllUser);
			}
		
		GameObject Camera = GameObject.Find("MainCamera");
		Camera.SendMessage ("StartAudio");

		GameObject mainImage = Instantiate(MainImage) as GameObject;
		
		m_mainTitleSprite = mainImage.GetComponent<Sprite>(); 
		
		m_isTitle = true;
		
		initUIs();
		getNotice();
	}
	
	/// <summary>
	/// The local Button_Credit and Button_Setting shadow the fields, so "this." is needed to reach
	/// the prefabs. Without Facebook ("CHN"), the e-mail buttons move to x = 8. The explanation
	/// text is set only for "KOR" and "ENG".
	/// </summary>
	private void initUIs()
	{
		GameObject Button_Credit = Instantiate(this.Button_Credit) as GameObject;
		GameObject Button_Setting = Instantiate(this.Button_Setting) as GameObject; 
		m_buttonEMailLogin = Instantiate(Button_EmailLogin) as GameObject;
		m_buttonEMailLogout = Instantiate(Button_EmailLogout) as GameObject;
		m_buttonPlay = Instantiate(Button_Play) as GameObject;
		m_buttonSignUp = Instantiate(Button_SignUp) as GameObject;		
		m_buttonNicknameOK = Instantiate(Button_NicknameOK) as GameObject;
		m_buttonDropOut = Instantiate(Button_DropOut) as GameObject;
		
		m_loadingIcon = Instantiate(LoadingIcon) as GameObject; 
		
		if(Country != "CHN"){
			m_buttonFacebookLogin = Instantiate(Button_FacebookLogin) as GameObject;
			m_buttonFacebookLogout = Instantiate(Button_FacebookLogout) as GameObject;
			
			m_panelFacebookExplanation = Instantiate(Panel_FacebookExplanation) as GameObject;
			m_textFacebookExplanation = Instantiate(Text_Facebook_Explanation) as GameObject;
			SpriteText FacebookExplanation = m_textFacebookExplanation.GetComponent<SpriteText>();
			
			if(Country == "KOR")
			{
				FacebookExplanation.Text = GuideTextAtFacebookExplantaion;
			} else if(Country == "ENG"){
				FacebookExplanation.Text = GuideTextAtFacebookExplantaion_ENG;
			}
			
		}
		else
		{
			Vector3 EmailLoginPos = m_buttonEMailLogin.transform.position;
			Vector3 EmailLogoutPos = m_buttonEMailLogout.transform.position;
			
			EmailLoginPos.x = EmailLogoutPos.x = 8f;
			m_buttonEMailLogin.transform.position = EmailLoginPos;
			m_buttonEMailLogout.transform.position = EmailLogoutPos;
		}
		
		m_panelTransparency = Instantiate(Panel_Transparency) as GameObject;
		
		updateUIs();
	}
	
	/// <summary>
	/// Returns early until the title background exists, so replies that arrive during the splash
	/// logos don't touch clone fields that are still null; initUIs calls it again once they exist.
	/// The method hides everything, then re-enables buttons by state. For example, "KOR" with only
	/// an e-mail account shows the Facebook login and explanation, e-mail logout, drop out and
	/// Play.
	/// </summary>
	public void updateUIs()
	{
		if ( GameObject.Find("MainImage_new(Clone)") == null)
		{
			return ;
		}
		
		m_loadingIcon.active = false;
		m_panelTransparency.active = false;
		if(Country != "CHN"){
			m_buttonFacebookLogin.active = false;
			m_buttonFacebookLogout.active = false;
			
			m_panelFacebookExplanation.active = false;
			m_textFacebookExplanation.active = false;
		}
		
		m_buttonEMailLogin.active = false;
		m_buttonEMailLogout.active = false;
		m_buttonPlay.active = false;
		m_buttonSignUp.active = false;
		m_buttonNicknameOK.active = false;
		m_buttonDropOut.active = false;
		
		disableLoading();
		
		if (m_facebook_id != string.Empty)
		{
			if(Country != "CHN"){
				m_buttonFacebookLogout.active = true;
			}
			
			m_buttonDropOut.active = true;
		}
		else if(Country != "CHN")
		{
			if (m_email != null)
			{
				m_panelFacebookExplanation.active = true;
				m_textFacebookExplanation.active = true;
			}
			    
			m_buttonFacebookLogin.active = true; 
		}
		
		if (m_email != null)
		{	
			m_buttonEMailLogout.active = true;
		
			if (!m_buttonDropOut.active)
			{
				m_buttonDropOut.active = true;
			}
		}
		else
		{
			m_buttonEMailLogin.active = true;
		}
		
		if (m_facebook_id != string.Empty || m_email != null)
		{
			m_buttonPlay.active = true;
		}
		else
		{
			m_buttonSignUp.active = true; 
		}
		
				
	}
	
	
	/// <summary>
	/// Called from both OnInitComplete and waitRoutineLoadLogo, so the sync can be sent twice at
	/// launch.
	/// </summary>
	private void getFacebookID()
	{
		showLoading();
		m_facebook_id = FB.UserId;
		
		syncAccount();
	}
	
	private void getNotice()
	{
		string url = UIDInfo.url + "notice.php";
		WWW www = new WWW(url);
		
		StartCoroutine(waitRoutineNotice(www));
		
	}
	
	/// <summary>
	/// After 15 fixed steps, each step moves the texture window one pixel around the rectangle x 0
	/// to 800, y 480 to 960. On a step that reaches a corner, the window only changes direction and
	/// does not move. For example, at x = 800 moving right, that step switches to To_Down.
	/// </summary>
	private void updateMainTitle()
	{	
		if (m_isTitle)
		{
			m_frameTime++;
			 
			if(m_frameTime >= 15)
			{
				float x = m_mainTitleSprite.lowerLeftPixel.x;
				float y = m_mainTitleSprite.lowerLeftPixel.y;
				
				switch (m_titleDirection)
				{
					case Direction.To_Right:
						if (x >= 800)
						{
							m_titleDirection = Direction.To_Down;
						}
						else
						{
							x += 1.0f;
						}
						break;
					case Direction.To_Down:	
						if (y >= 960)
						{
							m_titleDirection = Direction.To_Left;
						}
						else
						{
							y += 1.0f;
						}
						break;
					case Direction.To_Left:
						if (x <= 0.0f)
						{
							m_titleDirection = Direction.To_Up;
						}
						else
						{
							x -= 1.0f;
						}
						break;			
					case Direction.To_Up:
						if (y <= 480)
						{
							m_titleDirection = Direction.To_Right;
						}
						else
						{
							y -= 1.0f;
						}
						break;	
				}
				
				// The float coordinates are cast back to int because they only ever change in
				// whole pixels.
				m_mainTitleSprite.SetLowerLeftPixel((int)x, (int)y);
			}
		}
	}
		
	/// <summary>
	/// Only the reply "Y" counts as success. It blocks input with the transparency panel, shows the
	/// success text, then closes the popup and refreshes the UI after 4 seconds. Any other reply or
	/// an error changes nothing visible.
	/// </summary>
	private IEnumerator waitRoutineSendMail(WWW www)
	{
		yield return www;
		disableLoading();
		
		if (www.error == null)
		{
			string message = www.text;
			
			if (message == "Y")
			{
				m_panelTransparency.active = true;
				if(Country == "ENG"){
					showWarningMessage(GuideSuccessPassword_ENG, 35f, 4f);
				}
				else{
					showWarningMessage(GuideSuccessPassword, 35f, 4f);
				}
				Invoke("DisablePopup", 4.0f);
				Invoke("updateUIs", 4.0f);
			}
							
		}
	}
	
	/// <summary>
	/// Account restore starts first so its requests run while the three splash stages play (1.2 s,
	/// 1.2 s, 1 s). Replies that land before startTitle are shown when initUIs calls updateUIs.
	/// </summary>
	private IEnumerator waitRoutineLoadLogo()
	{	
		getFacebookID();
		getEmailAccount();
		syncAccount();
		GameObject logoYz = Instantiate(LogoYZImage) as GameObject;
		Destroy(logoYz, 1.2f);
			
		yield return new WaitForSeconds(1.2f);
		
		GameObject logoClimbx = Instantiate(LogoClimbxImage) as GameObject;
		Destroy(logoClimbx, 1.2f);
				
		yield return new WaitForSeconds(1.2f);
		
		GameObject logo = Instantiate(Logo) as GameObject;
		processLogoImageLocalize(logo);
		Destroy(logo, 1f);
		
		if(Country == "KOR")
		{
			GameObject allUserObject = Instantiate(AllUser) as GameObject;
			
			Destroy(allUserObject, 1f);
		}
		
		GameObject loadingImage = Instantiate(MainImage) as GameObject;
		Destroy(loadingImage, 1f);
		
		yield return new WaitForSeconds(1f);
			
		startTitle();
	}
	
	/// <summary>
	/// A network error or a missing version_info block schedules a retry. Only server_check "Y"
	/// together with an exact version match continues to the logos; every other case shows the
	/// warning panel with the server's message.
	/// </summary>
	private IEnumerator waitRoutineVersionCheck(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			StartCoroutine(waitRoutineRetryVersionCheck());
		}
		else
		{
			
			string json = www.text;
			Hashtable data = MiniJSON.jsonDecode(json) as Hashtable;
			Hashtable versionInfo = data["version_info"] as Hashtable;
			
			if (versionInfo == null)
			{
				StartCoroutine(waitRoutineRetryVersionCheck());
				yield break;
			}
			
			string latestServerVersion = versionInfo["version"] as string;
			string serverChk = versionInfo["server_check"] as string;
			string serverMsg = versionInfo["server_msg"] as string;
			appUrl = versionInfo["url"] as string;
			
			UIDInfo.Country = Country;
			
			if (serverChk == "Y")
			{
				if (ClientVersion == latestServerVersion)	
				{
					StartCoroutine(waitRoutineLoadLogo());
				}
				else
				{
					Panel_WarningVersion.SetActiveRecursively(true);
				
					m_textWarningMsg.Text = serverMsg;		
				}
			}
			else
			{
				Panel_WarningVersion.SetActiveRecursively(true);
				
				m_textWarningMsg.Text = serverMsg;
			}
		}
		
		www.Dispose();		
	}
	
	/// <summary>
	/// Opens the url from the last successful version reply; it stays null if none arrived.
	/// </summary>
	public void GoUrl()
	{
		Application.OpenURL(appUrl);
	}
	
	/// <summary>
	/// Once m_retryCount reaches zero, this stops silently and leaves the scene on its current
	/// screen.
	/// </summary>
	private IEnumerator waitRoutineRetryVersionCheck()
	{
		yield return new WaitForSeconds(1.0f);
		
		if (m_retryCount > 0)
		{
			m_retryCount--;
			getServerVersinoInfo();
		}
	}
	
	/// <summary>
	/// The reply "N" means the name was rejected: it shows the duplicate-name text and restores the
	/// input guide after 5 seconds. Any other successful reply is taken as the stored nickname, and
	/// PlayOn then proceeds past its nickname check.
	/// </summary>
	private IEnumerator waitRoutineLinkNickname(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			string message = www.text;
			
			if (message != null && message == "N")
			{			 
				if(Country == "ENG"){
					Text_InputNickNameGuide.Text = GuideOverlapNickName_ENG;
				}
				else {
					Text_InputNickNameGuide.Text = GuideOverlapNickName;
				}
				Invoke("showGuideNickNameInput", 5.0f);
			}
			else
			{
				m_nickname = message;
				m_panelTransparency.active = false;
				m_buttonNicknameOK.active = false;
				Panel_Nickname.transform.position = new Vector3 (0, 10000f, -6f);
				
				PlayOn();
			}
		}
	}
	
	/// <summary>
	/// On "Y", the reply carries the account's e-mail and password, which sendMail decrypts and
	/// forwards. Any other value shows the unknown-address warning.
	/// </summary>
	private IEnumerator waitRoutineValidEMail(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			Hashtable message = createHashTablebyBytes(www .bytes);
			
			if (message["is_valid_email"].ToString() != null && message["is_valid_email"].ToString() == "Y")
			{
				string email = message["e_mail"].ToString();
				string password = message[PASSWORD].ToString();
				
				sendMail(email, password);
			}
			else
			{
				 
				if(Country == "ENG"){
					showWarningMessage(GuideNotExistEMail_ENG, 35f, 4f);
				}
				else {
					showWarningMessage(GuideNotExistEMail, 35f, 4f);
				}
			}
		}
	}
	 
	/// <summary>
	/// The Wrong button is shown after any reply, success or not. The message code "1" means
	/// created, "2" means the address already exists, and anything else is a failure. On success
	/// the credentials are saved so getEmailAccount can log in on the next launch.
	/// </summary>
	private IEnumerator waitRoutineEMailSignUp(WWW www)
	{
		yield return www;
		
		if (m_buttonWrong != null)
		{
			m_buttonWrong.active = true;
		}
		
		if (www.error == null)
		{
			Hashtable message = createHashTablebyBytes(www.bytes);
			
			if (message["message"].ToString() == "1")
			{
				UIDInfo.dayId = message["day_id"].ToString();
				m_email = message["e_mail"].ToString();
				m_password = message[PASSWORD].ToString();
				
				PlayerPrefs.SetString(E_MAIL, m_email);
				PlayerPrefs.SetString(PASSWORD, m_password);
				PlayerPrefs.Save();
				
				updateUIs();
				DisablePopup();
			}
			else if (message["message"].ToString() == "2")
			{
				 
				if(Country == "ENG"){
					showWarningMessage(GuideExistEMail_ENG, 65f, 4f);
				}
				else {
					showWarningMessage(GuideExistEMail, 65f, 4f);
				}
			}
			else
			{
				 
				if(Country == "ENG"){
					showWarningMessage(GuideFailedSignup_ENG, 65f, 4f);
				}
				else {
					showWarningMessage(GuideFailedSignup, 65f, 4f);
				}
			}
		}
	}
	
	/// <summary>
	/// Only the code "1" is acted on, by adopting the new dayId; any other reply is ignored.
	/// </summary>
	private IEnumerator waitRoutineFacebookSignUp(WWW www)
	{
		yield return www;
		
		if (www.error == null)
		{
			Hashtable message = createHashTablebyBytes(www.bytes);
			
			 
			if (message["message"].ToString() == "1")	
			{
				UIDInfo.dayId = message["day_id"].ToString();
			}
		}
	}
	
	private IEnumerator waitRoutineEMailLogin(WWW www)
	{
		yield return www;
		 
		if (m_buttonWrong != null)
		{
			m_buttonWrong.active = true;
		}
		
		if (www.error == null)
		{	 
			Hashtable accountMessage = new Hashtable();
			accountMessage = MiniJSON.jsonDecode(www.text) as Hashtable;
			 
			string is_valid_email = accountMessage["is_valid_email"].ToString();
			string is_valid_password = accountMessage["is_valid_password"].ToString();
			
			
			 
			// A value other than "N" in each field is taken as the account's e-mail and password
			// and saved to PlayerPrefs.
			if(is_valid_email != "N" && is_valid_password != "N")
			{
				m_email = accountMessage["is_valid_email"].ToString();
				m_password = accountMessage["is_valid_password"].ToString();
				
				if (accountMessage["day_id"] != null)
				{
					UIDInfo.dayId = accountMessage["day_id"].ToString();
				}
				 	
				if (accountMessage["nick_name"] != null)
				{
					m_nickname = accountMessage["nick_name"].ToString();
				}
				PlayerPrefs.SetString(E_MAIL, m_email);
				PlayerPrefs.SetString(PASSWORD, m_password);
				PlayerPrefs.Save();
				
				updateUIs();
				DisablePopup();
			}
			else if(m_isVisibleLoginPopup)
			{
				
				if (is_valid_email == "N")
				{
					 
					if(Country == "ENG"){
						showWarningMessage(GuideNotExistEMail_ENG, 65f, 4f);
					}
					else {
						showWarningMessage(GuideNotExistEMail, 65f, 4f);
					}
				}
				else if (is_valid_password == "N")
				{
					 
					if(Country == "ENG"){
						showWarningMessage(GuideWrongPassword_ENG, 0f, 4f);
					}
					else {
						showWarningMessage(GuideWrongPassword, 0f, 4f);
					}
					
				}
			}
		}
		
		www.Dispose();
	}
	
	/// <summary>
	/// Adopts dayId and nickname from the reply. When a Facebook ID is set but the server reports
	/// no Facebook account, it creates one through user_facebook_create.php, attaching the e-mail
	/// if there is one.
	/// </summary>
	private IEnumerator waitRoutineSyncAccount(WWW www)
	{
		yield return www;
		
		disableLoading();
		
		if (www.error == null)
		{
			 	
			Hashtable accountMessage = new Hashtable();
			accountMessage = MiniJSON.jsonDecode(www.text) as Hashtable;
			
			bool has_email = false;
			bool has_facebook_id = false;
			bool isVaildAccount = false;

			if ( accountMessage["has_email"] != null) 
			{
				has_email = accountMessage["has_email"].ToString() == "Y" ? true : false;
			}
			if (accountMessage["has_facebook_id"] != null) 
			{
				has_facebook_id = accountMessage["has_facebook_id"].ToString() == "Y" ? true : false;
			}
			
			if (accountMessage[PASSWORD] != null && m_password != null) 
			{
				string serverPassword = CryptUtil.AESDecryptString(accountMessage[PASSWORD].ToString(), HashKey);
				string decryptPassword = CryptUtil.AESDecryptString(m_password, HashKey);
				isVaildAccount = decryptPassword == serverPassword ? true : false;
			}
			
			if (accountMessage["day_id"] != null)
			{
				UIDInfo.dayId = accountMessage["day_id"].ToString();
			}
			
			if (accountMessage["nick_name"] != null)
			{
				m_nickname = accountMessage["nick_name"].ToString();
			}
			
			if (m_facebook_id != string.Empty && !has_facebook_id)
			{
				Hashtable facebookAccount = new Hashtable();
				facebookAccount ["facebook_id"] = m_facebook_id;
				if (m_email != null)
				{
					facebookAccount ["e_mail"] = m_email;
				}
				StartCoroutine(waitRoutineFacebookSignUp(createWWWbyHashTable(facebookAccount, "user_facebook_create.php", string.Empty)));
			}
			
			updateUIs();
		}
		
		www.Dispose();
	}
	
	/// <summary>
	/// A reply without a notice list shows nothing. Each entry clones the Start_Notice resource and
	/// shows its title with msg1 to msg4 joined in order.
	/// </summary>
	private IEnumerator waitRoutineNotice(WWW www)
	{
		yield return www;
				
		Hashtable noticeData = MiniJSON.jsonDecode(www.text) as Hashtable;

		ArrayList nociceInfo = noticeData != null ? noticeData["notice"] as ArrayList : null;
		
		if(nociceInfo != null)
		{
			foreach(Hashtable nInfo in nociceInfo)
			{
				String title = nInfo["title"].ToString();
				String msg1 = nInfo["msg1"].ToString();
				String msg2 = nInfo["msg2"].ToString();
				String msg3 = nInfo["msg3"].ToString();
				String msg4 = nInfo["msg4"].ToString();
				String Url = nInfo["url"].ToString();
				String reg_date = nInfo["reg_date"].ToString();
				
				GameObject Call_Notice = Instantiate(Resources.Load("Start_Notice")) as GameObject;
				
				Notice_Start_View NSV = Call_Notice.GetComponent<Notice_Start_View>();
				
				NSV.SetText(title, msg1+msg2+msg3+msg4);
			}
		}
		
		www.Dispose();
	}
	
	/// <summary>
	/// Stops the pan and uses the Facebook ID, if any, as Uid. It then waits one frame, keeps
	/// UIDInfo alive across the scene change, and starts loading "Level" asynchronously behind the
	/// blind panel.
	/// </summary>
	private IEnumerator waitRoutinePlayOn ()
	{	
		m_isTitle = false;
		
		if (m_facebook_id != string.Empty)
		{
			UIDInfo.Uid = m_facebook_id;
		}
		
		yield return new WaitForEndOfFrame();
		
		DontDestroyOnLoad(UIDInfo);
		
		GameObject loadingIcon = Instantiate(LoadingIcon) as GameObject;
		
		Panel_Blind.active = true;
		 
		Application.LoadLevelAsync("Level");
	}
}
