/*
 * Opens a friend's map. A click stores the friend's id and nickname on the UID object and keeps
 * the UID, QuestManager and PlayerManagerC objects alive across the scene change. It then shows a
 * loading icon and a panel, and one frame later starts loading LevelFriend asynchronously. When an
 * object tagged FriendInfoDelete exists, the click shows the delete confirmation instead.
 */
using UnityEngine;
using System.Collections;

public class GoFriend : MonoBehaviour {

	public GameObject loading_icon;
	private UID_Info uidManager;
	
	public string fid;
	public string fNickname;
	
	public FriendInfoDelete friendDelete;
	
	public GameObject panel;
	
	private bool m_Play = true;
	
	public void ClickButton() {
		
		if(!GameObject.FindWithTag("FriendInfoDelete")){
			GameObject obj = GameObject.Find("UID");
			uidManager = obj.GetComponent<UID_Info>();
			uidManager.fid = fid;
			uidManager.fNickname = fNickname;
			
			if(m_Play){
				DontDestroyOnLoad(GameObject.Find("UID"));
				DontDestroyOnLoad(GameObject.Find("QuestManager"));
				DontDestroyOnLoad(GameObject.Find("PlayerManagerC"));
				GameObject loading = Instantiate(loading_icon) as GameObject;
				
				// The panel is placed at z 27 and scaled to 1.01 on x and y.
				GameObject cubeObj = Instantiate(panel, new Vector3(0.5f, 0.5f, 27), Quaternion.identity) as GameObject;
				Vector3 panelSize = cubeObj.transform.localScale;
				panelSize.x = 1.01f;
				panelSize.y = 1.01f;
				cubeObj.transform.localScale = panelSize;
				
				StartCoroutine(GoFriendScene());
			}
		}
		if(GameObject.FindWithTag("FriendInfoDelete")){
			friendDelete.ClickButton();
		}
	}
	
	IEnumerator GoFriendScene()
	{
		yield return new WaitForEndOfFrame();
		Application.LoadLevelAsync("LevelFriend");
		// m_Play becomes false once loading starts, so later clicks still update the UID object
		// but start no second load.
		m_Play = false;
	}


}
