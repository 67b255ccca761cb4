/*
 * Locks or unlocks a beach tile and passes the same state to its linked LockTile. Locking puts the
 * tile and its direct children on the Building layer with a darker tint. Unlocking returns them to
 * Default and sets a lighter tint. It also casts rays that unlock any Building-layer object they
 * pass through, so unlocks spread in chains.
 */
using UnityEngine;

public class BeachTile : MonoBehaviour {
	public LockTile lockTile;
	public bool isLock = true;
 
	// Use this for initialization
	void Start () {
		SetLock(isLock);
	}
	
	public void SetLock(bool _isLock) {
		isLock=_isLock;
		// lockTile is called without a null check, so it must be assigned in the scene.
		lockTile.SetLock(_isLock);
		if(_isLock) {
			gameObject.layer=LayerMask.NameToLayer("Building");
			for(int i=0; i<transform.GetChildCount(); i++) {
				transform.GetChild(i).gameObject.layer=LayerMask.NameToLayer("Building");
			}
			if(gameObject.renderer!=null){
				foreach(Material mat in gameObject.renderer.materials)
				{
					Color col=mat.GetColor("_TintColor");
					col.r=0.4f;
					col.g=0.4f;
					col.b=0.4f;
					col.a=1.0f;
					mat.SetColor("_TintColor", col);
				}
			}
				
		} else {   
			gameObject.layer=LayerMask.NameToLayer("Default");
			UnlockBG(gameObject);
			for(int i=0; i<transform.GetChildCount(); i++) {
				UnlockBG(transform.GetChild(i).gameObject);
			}
			if(gameObject.renderer!=null){
				foreach(Material mat in gameObject.renderer.materials)
				{
					mat.SetColor("_TintColor", new Color(0.5f,0.5f,0.5f,1));
 				}	
			}
		}
	}
	
	void UnlockBG (GameObject obj) {
		obj.layer=LayerMask.NameToLayer("Default");
		var objPosition=obj.transform.position;
		objPosition.y=objPosition.y-99;
		// The SeaTile test reads this tile's tag, not obj's, so every child of a sea tile gets the
		// same shifted ray origin.
		if(gameObject.tag=="SeaTile")
		{
			objPosition.x+=50;
			objPosition.z+=50;			
		}		
		var ray=new Ray(objPosition, obj.transform.up);
		var hits=Physics.RaycastAll(ray);
		if(hits.Length>0) {				
			foreach(var hit in hits) {
				if(hit.collider.gameObject.layer==LayerMask.NameToLayer("Building")) {
					hit.collider.gameObject.SendMessage("SetLock", false, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
