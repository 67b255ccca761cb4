using UnityEngine;

public class TileCheckerSea : MonoBehaviour {

	private bool isNearRoad;

	public GameObject collidedRoadObject;

	//Buildings raycast from the top to the center of the object, filtering out the collisions with the layer "Building" 
	//Has to check if there's sea tile in the area
	public bool CheckTile(){
		Vector3 origin = this.transform.position;

		origin.y += 999;

		Ray ray = new Ray(origin, -this.transform.up);

		RaycastHit[] hits = Physics.RaycastAll(ray);

		foreach(RaycastHit hit in hits){
			if(hit.transform.gameObject.layer == LayerMask.NameToLayer("Building")){
				return false;
			}

		}

		foreach(RaycastHit hit in hits){
			if(hit.transform.gameObject.tag == "SeaTile"){
				return true;
			}

		}

		return false;

		
	}
	
	//Returns if the building is near a road
	public bool CheckNearRoad(){

		return isNearRoad;
		
	}

	void OnCollisionEnter(Collision _coll){
		
		if(_coll.gameObject.tag == "Road"){
			isNearRoad = true;
			collidedRoadObject = _coll.gameObject;
		}


	}

	void OnCollisionStay(Collision _coll){
		
		if(_coll.gameObject.tag == "Road"){
			isNearRoad = true;	
			collidedRoadObject = _coll.gameObject;
		}

		
	}

	void OnCollisionExit(Collision _coll){
			
			isNearRoad = false;
			collidedRoadObject = null;

	}
}
