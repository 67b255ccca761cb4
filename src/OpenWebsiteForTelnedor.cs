/*
 * Calls _callWebpage on the current Android activity, passing a fixed web address as its only
 * argument.
 */
using UnityEngine;

public class OpenWebsiteForTelnedor : MonoBehaviour {
	private void ClickButton() {
        AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("currentActivity");
        jobject.Call("_callWebpage","http://www.studio.example/");
    }
}
