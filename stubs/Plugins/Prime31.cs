// Stand-in for the Prime31 plug-ins (not the plug-ins): GoogleIAB billing, FacebookAndroid and its manager's events,
// ResultLogger. Billing never reports a purchase; Facebook never signs in, so its requests raise the *DidFailEvent.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoogleIAB {
	private static string s_publicKey;

	public static void init(string publicKey) {
		s_publicKey = publicKey;
	}

	// Billing answers unpaid: no purchase is reported.
	public static void purchaseProduct(string sku) {
		Debug.Log("GoogleIAB: billing is not available here; " + sku + " is not purchased" + (s_publicKey == null ? " (not initialised)" : ""));
	}
}

public class FacebookAndroid {
	private const string NotSignedIn = "Facebook is not available here: not signed in";

	public static bool init(string appId) {
		return false;
	}

	public static bool isSessionValid() {
		return false;
	}

	public static void showLoginDialog() {
		FacebookAndroidManager.raiseAuthDidFail(NotSignedIn);
	}

	public static void logout() {
	}

	public static void GetUserInfo() {
		FacebookAndroidManager.raiseGraphRequestDidFail(NotSignedIn);
	}

	public static void graphRequest(string graphPath, string httpMethod, Dictionary<string, string> parameters) {
		FacebookAndroidManager.raiseGraphRequestDidFail(NotSignedIn);
	}

	public static void restRequest(string restMethod, string httpMethod, Dictionary<string, string> parameters) {
		FacebookAndroidManager.raiseRestRequestDidFail(NotSignedIn);
	}
}

public class FacebookAndroidManager {
	public static event Action authDidSucceedEvent;
	public static event Action<string> authDidFailEvent;
	public static event Action<object> graphRequestDidSucceedEvent;
	public static event Action<string> graphRequestDidFailEvent;
	public static event Action<object> restRequestDidSucceedEvent;
	public static event Action<string> restRequestDidFailEvent;

	internal static void raiseAuthDidFail(string error) {
		if (authDidFailEvent != null)
			authDidFailEvent(error);
	}

	internal static void raiseGraphRequestDidFail(string error) {
		if (graphRequestDidFailEvent != null)
			graphRequestDidFailEvent(error);
	}

	internal static void raiseRestRequestDidFail(string error) {
		if (restRequestDidFailEvent != null)
			restRequestDidFailEvent(error);
	}
}

public class ResultLogger {
	// Lists and tables are logged as JSON, anything else as its string.
	public static void logObject(object result) {
		if (result is IDictionary || result is IList)
			Debug.Log(MiniJSON.jsonEncode(result));
		else
			Debug.Log(result == null ? "null" : result.ToString());
	}
}
