/*
 * Polls yacht.php once on start and again every five minutes, then passes a wake-up delay to
 * _SetWakeTime on the current Android activity. Each ManualUpdate call schedules the next one with
 * Invoke, so polling continues until this object is destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

	public class UpdateFishRemainTime : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
			StartCoroutine( getRemainTime() );
			Invoke ( "ManualUpdate", 5*60 );
		}
		
		void ManualUpdate() {
			// The next poll is scheduled whether or not this request succeeds.
			StartCoroutine( getRemainTime() );
			Invoke ( "ManualUpdate", 5*60 );
		}
	
		public IEnumerator getRemainTime() {
			GameObject ouid = GameObject.Find("UID");
			UID_Info uinfo = ouid.GetComponent<UID_Info>();
			
			WWW www = new WWW(uinfo.url + "yacht.php?day_id=" + uinfo.dayId);
			yield return www;
			Hashtable data = new Hashtable();
			
			//			www.data리스트가 NULL일때에 대한 처리
			if (www.error != null || www.text == "0") { www.Dispose(); yield break; }
			
			Debug.Log(www.text);
			data = MiniJSON.jsonDecode(www.text) as Hashtable;

			string current_float_count = data["current_float_count"] as string;
			string remain_time = data["remain_time"] as string;
			// Both fields arrive as strings, and int.Parse throws on non-numeric text. Example: a
			// count of "2" and remain_time "100" give 2*(7*60)+100 = 940. A count of "7" always
			// sends 0.
			if ( current_float_count != "7" ) {
				Debug.Log("notify register");
				AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");  
				jo1.Call("_SetWakeTime", int.Parse(current_float_count) * (7*60) + int.Parse(remain_time)); // call normal method~  
			} else {
				AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");
				jo1.Call("_SetWakeTime", 0); // call normal method~
			}
			
			
			www.Dispose();
		}
	}
