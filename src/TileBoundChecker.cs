/*
 * Reports whether this object touches an object with colliderTag on the Default layer. Collision
 * enter and stay set the flag, and any collision exit clears it.
 */
using UnityEngine;

public class TileBoundChecker : MonoBehaviour {

	public string colliderTag;
	
	private bool isNearGround;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public bool CheckNearGround(){
		
		return isNearGround; 
	}

	void OnCollisionEnter(Collision _coll){
		if (_coll.gameObject.tag == colliderTag && _coll.gameObject.layer == LayerMask.NameToLayer("Default")) {

			isNearGround = true;
			
		} 
	}
	
	void OnCollisionStay(Collision _coll){
		if (_coll.gameObject.tag == colliderTag && _coll.gameObject.layer == LayerMask.NameToLayer("Default")) {

			isNearGround = true;
			
		} 
	}
	
	void OnCollisionExit(Collision _coll){
		
		isNearGround = false;
		
	}
}
