/*
 * Reads the SpriteText on the object named Text. If it is empty, calls the current Android
 * activity's _message with a title and a message; otherwise it calls _finalAccept.
 */
using UnityEngine;

public class Event_Normetec : MonoBehaviour {
	private void RequestAccept() {
        GameObject goo = GameObject.Find("Text");
        SpriteText g = goo.GetComponent<SpriteText>();
        // Only the exact empty string takes this branch; any other text, including spaces, goes on
        // to _finalAccept.
        if (g.Text == string.Empty) {
            AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("currentActivity");
            jobject.Call("_message", "입력 오류", "이메일을 입력해 주세요");
        }
        else {
            AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("currentActivity");
            jobject.Call("_finalAccept");
        }
    }
}
