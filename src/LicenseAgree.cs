/*
 * Calls _UserAgreeLicense on the current Android activity, which it reaches through UnityPlayer's
 * static currentActivity field.
 */
using UnityEngine;

public class LicenseAgree : MonoBehaviour {
	private void Agree() {
        AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("currentActivity");
        jobject.Call("_UserAgreeLicense");
    }
}
