/*
 * Closes the request view by destroying its parent and every object tagged FriendRequest, then
 * shows the ship info again if a ShipInfo object exists.
 */
using UnityEngine;

public class ButtonCloseFR : MonoBehaviour {
		
	public GameObject RequestFreind;
	
	
	public void CloseButton()
	{
		
		Destroy(transform.parent.gameObject);
		
		GameObject[] deletINFO;
		deletINFO = GameObject.FindGameObjectsWithTag("FriendRequest");
		
		for(int i = 0; i < deletINFO.Length; i++){
			Destroy(deletINFO[i]);
		}
		
		
		if(GameObject.FindGameObjectWithTag("ShipInfo")){
			GameObject SIP_GO = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter SIP = (ShipInfoSetter) SIP_GO.GetComponent("ShipInfoSetter");
			SIP.ShowMe();
		}
	}//CloseButton()
	
}
