/*
 * With no FriendInfoDelete object found, activates every FriendMap-tagged object and hides the
 * Warning_FD ones; otherwise deactivates the FriendInfoDelete popups.
 */
using UnityEngine;

public class ButtonFriend_Del : MonoBehaviour {

	public void ClickButton()
	{
		// A Unity object that is not found converts to false, so this branch runs when Find
		// returns nothing.
		if(GameObject.Find("FriendInfoDelete") == false ){
			GameObject[] deletObject = GameObject.FindGameObjectsWithTag("FriendMap");
			
			for(int i = 0; i < deletObject.Length; i++){
				deletObject[i].SetActiveRecursively(true);
			}
			
			GameObject[] warning = GameObject.FindGameObjectsWithTag("Warning_FD");
			
			for(int i = 0; i < warning.Length; i++){
				warning[i].SetActiveRecursively(false);
			}
		}else{
			GameObject[] deletPopup = GameObject.FindGameObjectsWithTag("FriendInfoDelete");
			for(int i = 0; i < deletPopup.Length; i++){
				deletPopup[i].active = false;
			}
		}
	}
}
