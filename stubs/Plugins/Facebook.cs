// Stand-in for the Facebook SDK for Unity (not the SDK): FB, FBResult and the delegates of namespace Facebook.
// There is no sign-in here: FB never logs in, and Login answers with an error.
using Facebook;

namespace Facebook {
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);
}

public class FB {
	public static bool IsLoggedIn {
		get { return false; }
	}

	public static string UserId {
		get { return ""; }
	}

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null) {
		if (onInitComplete != null)
			onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback) {
		if (callback != null)
			callback(new FBResult("Facebook sign-in is not available here"));
	}

	public static void Logout() {
	}
}

public class FBResult {
	private readonly string m_error;

	internal FBResult(string error) {
		m_error = error;
	}

	public string Error {
		get { return m_error; }
	}
}
