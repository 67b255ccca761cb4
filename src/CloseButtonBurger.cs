/*
 * Calls _burgerClose on the current Android activity, which it reaches through UnityPlayer's
 * static currentActivity field; this needs the Android player.
 */
using UnityEngine;

public class CloseButtonBurger : MonoBehaviour {
    private void RealClose() {
        AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("currentActivity");
        jobject.Call("_burgerClose");
    }
}
