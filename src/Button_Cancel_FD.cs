/*
 * Hides the parent popup and all of its children when clicked.
 */
using UnityEngine;

public class Button_Cancel_FD : MonoBehaviour {
	
	public void ClickButton(){
		
		transform.parent.gameObject.SetActiveRecursively(false);
	} //ClickButton()
	
}
