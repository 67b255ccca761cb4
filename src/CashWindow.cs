/*
 * On start, calls HideMe on the ShipInfoSetter of the object tagged ShipInfo when such an object
 * exists.
 */
using UnityEngine;

public class CashWindow : MonoBehaviour {
	void Start() {
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			GameObject SIS = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			ShipInfoSetter Sciset = SIS.GetComponent<ShipInfoSetter>();
			Sciset.HideMe();
		}
	}
}
