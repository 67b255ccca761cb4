/*
 * Button handlers for a warning popup: most close it by destroying the parent object that holds
 * the button, one quits the application and one calls into the Android activity.
 */
using UnityEngine;

public class Warning_Confirm : MonoBehaviour
{
	// Use this for initialization

	void Start ()
	{
	
	}

	void btnExit()
	{
		Application.Quit();
	}

	void ExitWarning() //취소
	{
				
		if(GameObject.FindGameObjectWithTag("ShipInfo")
		   && gameObject.transform.parent.gameObject.name!="Warning_Panel_Coin(Clone)")
		{
			GameObject tmp = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter tmpscript=tmp.GetComponent<ShipInfoSetter>();
		}
		Destroy(transform.parent.gameObject);
	}

	void EventExit()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		// Fetches the current Android activity from UnityPlayer and calls its _eventClose method,
		// which works only on Android.
		curActivity.Call("_eventClose");
	}

	void CallBuyCash()
	{
		Destroy(transform.parent.gameObject);
	}

	void PurchaseCall()
	{
	}

	void ClickCancel()
	{
		Destroy (transform.parent.gameObject);
	}
	void ClickBoatBuy()
	{
		Destroy (transform.parent.gameObject);
	}
}
