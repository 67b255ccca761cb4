/*
 * Counts one friendadd step on the sub quest manager, then destroys the parent popup.
 */
using UnityEngine;

public class Button_OK_FA : MonoBehaviour {

	private AddFriend addFriend;
	
	public GameObject friendAdd;
	
	
	public void ClickButton(){
	
		GameObject qmObject = GameObject.FindGameObjectWithTag("QuestManager");
		Sub_QuestManager questManager = qmObject.GetComponent<Sub_QuestManager>();
		questManager.QuestCountUp("friendadd",1);	
		
		Destroy(transform.parent.gameObject);
	} //ClickButton()
	
	
}
