/*
 * Handles a tap on a title card's set button. It reads the mode and title number from the parent
 * card, sends them to achievement_update.php, and then reloads the title tab and the TitleBoast
 * viewer. Any open TitleBoast(Clone) is destroyed when the tap happens. The request waits at least
 * a frame, so by the time a successful reply arrives the else branch normally builds a new viewer
 * from the prefab instead of refreshing the old one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


	public class TitleSetButtonClick : MonoBehaviour {
		
		void ClickButton() {
			// The parent object must carry FishTitleCard_Init. The request is started before the
			// existing viewer is removed.
			FishTitleCard_Init fci = this.gameObject.transform.parent.gameObject.GetComponent<FishTitleCard_Init>();
			StartCoroutine( getAllRank( fci.CheckState(), fci.TitleNumReturn() ) );

			// if TitleBoast does exist, disappear
			if (GameObject.Find("TitleBoast(Clone)") != null) {
				Destroy(GameObject.Find("TitleBoast(Clone)"));
			}
		}
		
		public IEnumerator getAllRank( string mode, string aid ) {
			GameObject ouid = GameObject.Find("UID");
			UID_Info uinfo = ouid.GetComponent<UID_Info>();
			
			WWW www = new WWW(uinfo.url + "achievement_update.php?day_id=" + uinfo.dayId + "&mode=" + mode + "&achievement_id=" + aid);
			yield return www;
			Debug.Log ( uinfo.url + "achievement_update.php?day_id=" + uinfo.dayId + "&mode=" + mode + "&achievement_id=" + aid ) ;
			
			Debug.Log (www.text);
			
			Hashtable data = new Hashtable();
			
			//			www.data리스트가 NULL일때에 대한 처리
			if (www.error != null)
			{
				GameObject messagelistempty = Instantiate(Resources.Load("FishGame/Warning_FishGame_TitleSetError")) as GameObject;
				www.Dispose();
				yield break;	//	데이터 에러
			}
			else {
				// A body of exactly "0" means the server refused. The warning popup appears and
				// any viewer is removed again.
				if ( www.text == "0" ) {
					GameObject messagelistempty = Instantiate(Resources.Load("FishGame/Warning_FishGame_TitleSetError")) as GameObject;
					Destroy(GameObject.Find("TitleBoast(Clone)"));
				} else {
					// refresh title
					Tap_Title tt = GameObject.Find ( "Tab_Title(Clone)" ).GetComponent<Tap_Title>();
					tt.ReloadTitle();
					Debug.Log("refresh complete: " + www.text);
					
					// if TitleBoast does exist, refresh it!
					if (GameObject.Find("TitleBoast(Clone)")) {
						TitleController tc = GameObject.Find("TitleBoast(Clone)").GetComponent<TitleController>();
						tc.Refresh();
					}
					// if it doesnt exist -> make it!
					else {
						GameObject TitleViewer = Instantiate(Resources.Load("FishGame/TitleBoast")) as GameObject;
					}
				}
			}
			www.Dispose();
		}
	}
