/*
 * Destroys the parent object and the ScrollFriend clone when CloseButton is invoked.
 */
using UnityEngine;

public class ButtonClose : MonoBehaviour {
	
	public GameObject SearchFreind;
	
	
	private void CloseButton()
	{
		Destroy(transform.parent.gameObject);
		Destroy(GameObject.Find("ScrollFriend(Clone)"));
		
	}//CloseButton()
	
}
