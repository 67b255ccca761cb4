/*
 * Runs the account-withdrawal dialog as a small state machine. Start hides every control, then
 * shows a password field for an e-mail login or just an OK prompt for a Facebook login; with
 * neither, the dialog destroys itself. OK sends a login check to the server, and a successful
 * reply stores day_id and swaps OK for Check and Cancel. Check posts the deletion request. After
 * that request finishes, OK logs out both account types and closes the dialog.
 */
using UnityEngine;
using System.Collections;

public class DropOut : MonoBehaviour {
	public	SpriteText		Text_Guide;
	public	SpriteText		Text_InputGuide;
	public	SpriteText		Text_Input;
	public	UITextField		TextField_Input;
	public	UIButton		Button_Ok;
	public	UIButton		Button_Check;
	public	UIButton		Button_Cancel;
	public	UIButton		Button_Back;

	public	string	GuideDropOut;
	public	string	GuideInputPassward;
	public	string	GuideTouchOk;
	public	string	GuideConfirm;
	public	string	GuideGoodBye;
	public	string	GuideEmptyPassword;
	public	string	GuideWrongPassword;
	public	string	GuideServerError;

	public	string	GuideDropOut_ENG;
	public	string	GuideInputPassward_ENG;
	public	string	GuideTouchOk_ENG;
	public	string	GuideConfirm_ENG;
	public	string	GuideGoodBye_ENG;
	public	string	GuideEmptyPassword_ENG;
	public	string	GuideWrongPassword_ENG;
	public	string	GuideServerError_ENG;

	/// <summary>
	/// Stage of the dialog. Wait blocks Check, Cancel and Back while the deletion request is
	/// pending. Finish makes OK log out and close.
	/// </summary>
	private enum tagState{
		DropOut_Guide	= 0,		//退会案内
		DropOut_Confirm,			//確認入力
		DropOut_Wait,				//処理中
		DropOut_Finish,				//退会完了
	}

	private enum tagType{
		NotLogin	= 0,
		Email,
		Facebook,
	}

	private LogoMain	m_logoMain;
	private string		m_country;
	/// <summary>
	/// Server-issued id that a login reply stores and that user_delete.php receives; Check does
	/// nothing until it is non-null and non-empty.
	/// </summary>
	private string	m_dayId;
	private string	m_nickname;
	private tagState	m_state;
	private tagType		m_loginType;

	// Use this for initialization
	void Start () {
		//ロゴメインオブジェクト取得
		m_logoMain	= GameObject.Find("LogoMain").GetComponent<LogoMain>();

		//ガイドメッセージを非表示
		Text_Guide.Hide(true);
		Text_InputGuide.Hide(true);

		//入力テキストの初期化
		Text_Input.Text = string.Empty;

		//テキストフィールドを非表示
		TextField_Input.Hide(true);

		//ボタンを非表示
		Button_Ok.Hide(true);
		Button_Check.Hide(true);
		Button_Cancel.Hide(true);

		//国を取得
		m_country = m_logoMain.Country;

		//ログイン状態を取得
		m_loginType	= tagType.NotLogin;
		m_state		= tagState.DropOut_Guide;

		//ログインしていなければ抜ける
		if( m_logoMain.GetEmail() == null && m_logoMain.IsFacebookLogin() == false ){
			// With neither login present there is nothing to withdraw, so the dialog removes
			// itself.
			Destroy( gameObject );
		}
		//Emailログインしていればパスワード入力
		else if( m_logoMain.GetEmail() != null ){
			Initialize( true );
		}
		//Facebookログインしていればボタン押下のみ
		else{
			Initialize( false );
		}
	}

	//初期化
	public void Initialize(bool isEmailUser)
	{
		//パスワード入力へ
		if( isEmailUser ){
			m_loginType = tagType.Email;
			// Only the exact value ENG selects the English texts; any other country, null
			// included, uses the default strings.
			if( m_country == "ENG" ){
				Text_InputGuide.Text = GuideInputPassward_ENG;
			}else{
				Text_InputGuide.Text = GuideInputPassward;
			}

			//テキストフィールドを表示
			TextField_Input.Hide(false);
		}
		//ボタンを押下のみ
		else{
			m_loginType = tagType.Facebook;
			if( m_country == "ENG" ){
				Text_InputGuide.Text = GuideTouchOk_ENG;
			}else{
				Text_InputGuide.Text = GuideTouchOk;
			}
		}

		//メッセージを表示
		if( m_country == "ENG" ){
			Text_Guide.Text = GuideDropOut_ENG;
		}else{
			Text_Guide.Text = GuideDropOut;
		}
		Text_Guide.Hide(false);
		Text_InputGuide.Hide(false);

		//OKボタンを表示
		Button_Ok.Hide(false);

		//ボタンにデリゲートを登録
		Button_Ok.AddInputDelegate( delegateUIButton );
		// One handler serves all four buttons and tells them apart by the pointer's target object.
		Button_Check.AddInputDelegate( delegateUIButton );
		Button_Cancel.AddInputDelegate( delegateUIButton );
		Button_Back.AddInputDelegate( delegateUIButton );
	}

	/// <summary>
	/// Delegates the UI button.
	/// </summary>
	void	delegateUIButton( ref POINTER_INFO ptr )
	{
		//ボタンを離した時の処理
		if( isButtonRelease( ptr.evt ) ){
			IUIObject	obj	= ptr.targetObj;

			//OKボタン
			if( obj == Button_Ok ){
				// A press of OK in any state other than Guide or Finish falls through and does
				// nothing.
				if( m_state == tagState.DropOut_Guide ){
					//ガイド中ならログインへ
					processDropOutGuide();
				}
				else if( m_state == tagState.DropOut_Finish ){
					//完了しているなら終了
					m_logoMain.LogoutEMail();
					// Both logouts run whichever login was used, and then the dialog object is
					// destroyed.
					m_logoMain.LogoutFacebook();
					Destroy( gameObject );
				}
			}
			//チェックボタン
			else if( obj == Button_Check ){
				//退会確定
				processUserDropOut();
			}
			//キャンセルボタン
			else if( obj == Button_Cancel || obj == Button_Back ){
				// While the deletion request is pending, Cancel and Back are ignored, so the
				// dialog stays up to show the result.
				if( m_state != tagState.DropOut_Wait ){
					//退会中以外は終了
					Destroy( gameObject );
				}
			}
		}
	}

	/// <summary>
	/// ボタンのリリース判定
	/// </summary>
	private	bool	isButtonRelease( POINTER_INFO.INPUT_EVENT evt )
	{
		// Only these three event kinds trigger an action; every other pointer event returns false.
		if( evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
			evt == POINTER_INFO.INPUT_EVENT.TAP ||
			evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF ){
			return true;
		}
		return false;
	}

	/// <summary>
	/// OKボタンを押下した時の処理　ログインチェック
	/// </summary>
	private	void	processDropOutGuide()
	{
		//Emailログインしていればパスワード確認
		if( m_loginType == tagType.Email ){

			//passwordを取得
			if( TextField_Input.Text != string.Empty ){
				string	email		= m_logoMain.GetEmail();
				string	password	= TextField_Input.Text;
				// The password is AES-encrypted with LogoMain's hash key before it goes into the
				// JSON body; the e-mail is sent as is.
				string	crypt_password	= CryptUtil.AESEncryptString( password, m_logoMain.GetHashKey() );

				//データ作成
				Hashtable	data	= new Hashtable();
				data["e_mail"]		= email;
				data["password"]	= crypt_password;

				//ログイン通信
				StartCoroutine( waitRoutineEMailLogin( createWWWbyHashTable( data, "user_email_login.php", string.Empty ) ) );
			}
			else{
				// An empty field sends nothing and only swaps in the empty-password hint.
				if( m_country == "ENG" ){
					Text_InputGuide.Text = GuideEmptyPassword_ENG;
				}
				else{
					Text_InputGuide.Text = GuideEmptyPassword;
				}
			}
		}
		//Facebookログインしていればfb_id確認
		else if( m_logoMain.IsFacebookLogin() ){
			//FacebookIdを取得
			string	facebook_id	= m_logoMain.GetFacebookID();

			//データ作成
			Hashtable	data	= new Hashtable();
			// The Facebook path needs no input and sends only the id to user_account.php.
			data["facebook_id"]	= facebook_id;

			//ログイン通信
			StartCoroutine( waitRoutineFacebookLogin( createWWWbyHashTable( data, "user_account.php", string.Empty ) ) );
		}
	}

	/// <summary>
	/// 退会処理、本当に退会しますか
	/// </summary>
	private	void	processUserDropOut()
	{
		//待機中なら抜ける
		if( m_state == tagState.DropOut_Wait ){return;}
		//日付IDを取得できていなければ抜ける
		if( m_dayId == null || m_dayId == string.Empty ){return;}

		//退会待機へ
		m_state		= tagState.DropOut_Wait;

		//退会処理
		StartCoroutine( waitRoutineDropOut( createWWWbyHashTable( new Hashtable(), "user_delete.php", "?day_id=" + m_dayId ) ) );
	}

	/// <summary>
	/// 引数の情報を作成して、WWWにして返す
	/// </summary>
	/// <returns>
	/// The www.
	/// </returns>
	private	WWW	createWWWbyHashTable( Hashtable data, string serverInterface, string factor )
	{
		//サーバー情報
		UID_Info	info	= GameObject.Find("UID").GetComponent<UID_Info>();

		//dataを文字列にする
		string		json_data	= MiniJSON.jsonEncode( data );

		//バイト列に変換
		byte[] json_bytes	= System.Text.Encoding.UTF8.GetBytes( json_data );

		//接続先URL
		string	url	= info.url + serverInterface + factor;

		//ヘッダー作成
		Hashtable	headers	= new Hashtable();
		// Passing a body makes WWW send a POST. The url is the base url plus the interface name
		// plus factor, and factor carries any query string, such as ?day_id=.
		headers.Add( "Content-Type", "application/json" );
		// The length is the UTF-8 byte count, not the character count, so text with a two-byte
		// character such as é still matches the body.
		headers.Add( "Content-Length", json_bytes.Length );

		//WWW作成
		WWW	www	= new WWW( url, json_bytes, headers );
		return www;
	}

	/// <summary>
	/// Facebookログイン待ち処理
	/// </summary>
	private	IEnumerator	waitRoutineFacebookLogin( WWW www )
	{
		yield return www;

		// Any has_facebook_id other than N counts as registered. A network error or an N reply
		// changes nothing on screen.
		if( www.error == null ){
			//accountを取得
			Hashtable	accountMessage	= new Hashtable();
			accountMessage	= MiniJSON.jsonDecode( www.text ) as Hashtable;

			//facebook_id
			string	hasFacebookID		= accountMessage[ "has_facebook_id" ].ToString();

			//facebook_idが登録されていればユーザー登録済み
			if( hasFacebookID != "N" ){
				//アカウント登録済みの処理
				if( accountMessage[ "day_id" ] != null ){m_dayId = accountMessage[ "day_id" ].ToString();}
				// This reply leaves m_state at Guide, unlike the e-mail reply. Check still works,
				// because processUserDropOut only tests m_dayId and the Wait state.
				if( accountMessage[ "nick_name" ] != null ){m_nickname = accountMessage[ "nick_name" ].ToString();}

				//ガイドをfacebook用に変更
				if( m_country == "ENG" ){
					Text_Guide.Text		= GuideConfirm_ENG;
				}
				else{
					Text_Guide.Text		= GuideConfirm;
				}

				//OKボタンを非表示
				Button_Ok.Hide(true);
				//Checkボタンを表示
				Button_Check.Hide(false);
				//キャンセルボタンを表示
				Button_Cancel.Hide(false);

				//ガイドメッセージを非表示
				Text_InputGuide.Hide(true);
			}
		}

		www.Dispose();
	}

	/// <summary>
	/// E-mailログイン待ち処理
	/// </summary>
	private	IEnumerator	waitRoutineEMailLogin( WWW www )
	{
		yield return www;

		if( www.error == null ){
			//アカウントを取得
			Hashtable	accountMessage	= new Hashtable();
			accountMessage	= MiniJSON.jsonDecode( www.text ) as Hashtable;

			//email
			string	isValidEmail		= accountMessage[ "is_valid_email" ].ToString();
			string	isValidPassword	= accountMessage[ "is_valid_password" ].ToString();

			//検証できていればログイン
			if( isValidEmail != "N" && isValidPassword != "N" ){
				//アカウント登録済みの処理
				if( accountMessage[ "day_id" ] != null ){m_dayId = accountMessage[ "day_id" ].ToString();}
				if( accountMessage[ "nick_name" ] != null ){m_nickname = accountMessage[ "nick_name" ].ToString();}

				//入力テキストの初期化
				Text_Input.Text = string.Empty;

				//ガイド変更
				if( m_country == "ENG" ){
					Text_Guide.Text		= GuideConfirm_ENG;
				}
				else{
					Text_Guide.Text		= GuideConfirm;
				}

				//ガイドメッセージを非表示
				Text_InputGuide.Hide(true);

				//テキストフィールドを非表示
				TextField_Input.Hide(true);

				//OKボタンを非表示
				Button_Ok.Hide(true);
				//チェックボタンを表示
				Button_Check.Hide(false);
				//キャンセルボタンを表示
				Button_Cancel.Hide(false);

				//退会確認へ
				m_state		= tagState.DropOut_Confirm;
			}
			else{
				//ガイドメッセージを変更
				if( m_country == "ENG" ){
					// Wrong credentials keep the Guide state and the password field, so the user
					// can retype and press OK again.
					Text_InputGuide.Text = GuideWrongPassword_ENG;
				}
				else{
					Text_InputGuide.Text = GuideWrongPassword;
				}
			}
		}
		else{
			//通信エラーのメッセージを表示
			if( m_country == "ENG" ){
				Text_InputGuide.Text = GuideServerError_ENG;
			}
			else{
				Text_InputGuide.Text = GuideServerError;
			}
		}

		www.Dispose();
	}

	/// <summary>
	/// ユーザーの退会処理
	/// </summary>
	private	IEnumerator	waitRoutineDropOut( WWW www )
	{
		yield return www;

		// Any reply that arrives moves the dialog to Finish. Only the exact text 1 shows the
		// goodbye message; other text shows the server-error message, but OK still logs out and
		// closes in both cases.
		if( www.error == null ){
			//メッセージを取得
			string	message	= www.text;

			//終了状態へ
			m_state	= tagState.DropOut_Finish;

			//メッセージが1なら成功
			if( m_country == "ENG" ){
				if( message == "1" ){
					Text_Guide.Text = GuideGoodBye_ENG;
				}
				else{
					Text_Guide.Text = GuideServerError_ENG;
				}
			}
			else{
				if( message == "1" ){
					Text_Guide.Text = GuideGoodBye;
				}
				else{
					Text_Guide.Text = GuideServerError;
				}
			}

			//チェックボタンを非表示
			Button_Check.Hide(true);
			//キャンセルボタンを非表示
			Button_Cancel.Hide(true);
			//OKボタンを表示
			Button_Ok.Hide(false);
		}
		else{
			//退会確認へ戻す
			m_state	= tagState.DropOut_Confirm;

			//通信エラーのメッセージを表示
			if( m_country == "ENG" ){
				// After a network failure the state returns to Confirm with Check and Cancel still
				// shown, so Check can resend the deletion.
				Text_Guide.Text = GuideServerError_ENG;
			}
			else{
				Text_Guide.Text = GuideServerError;
			}
		}

		www.Dispose();
	}
}
