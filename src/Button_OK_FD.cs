/*
 * Runs the delete action on the assigned FriendInfoDelete component, then hides the parent popup
 * and its children.
 */
using UnityEngine;

public class Button_OK_FD : MonoBehaviour {
	
	private FriendInfoDelete friendDelete;
	
	public GameObject friendDel;

	
	public void ClickButton(){
		
		friendDelete = friendDel.GetComponent<FriendInfoDelete>();
		friendDelete.ClickButtonDelete();
		
		transform.parent.gameObject.SetActiveRecursively(false);
	} //ClickButton()
	
}
