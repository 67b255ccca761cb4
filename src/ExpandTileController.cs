/*
 * Turns a short tap on this object into a warning sign, and places a new ground or sea tile when
 * asked. Update records the press time and screen point on mouse-down. On a release within half a
 * second, it casts a ray from the second camera. A sign is spawned when that ray misses the GUI
 * layer, the scene is "Level", the player manager's raycast controller last hit this object's
 * collider, and the pointer moved under 20 pixels. ExpandTiles is public and picks the tile from
 * this object's name.
 */
using UnityEngine;

public class ExpandTileController : MonoBehaviour {

	public PreviewTileController _expand;
	private PreviewTileController expand;

	RaycastHit hitInfo;

	PlayerManager playerManager;

	Ray ray;
	
	Vector3 goPosition;

	/// <summary>
	/// Time of the latest left press; a press or release counts only while Time.time minus this is
	/// under 0.5 seconds.
	/// </summary>
	float startTime;

	/// <summary>
	/// Screen point of the latest press; a release 20 or more pixels away is treated as a drag and
	/// does not spawn a sign.
	/// </summary>
	Vector3 hitPosi;


	void Start()
	{
		// playerManager is looked up only in the "Level" scene, and Update reads it only behind
		// the same scene check.
		if (Application.loadedLevelName=="Level") {
			GameObject playerMana = GameObject.FindGameObjectWithTag ("PlayerManager");
			playerManager = playerMana.GetComponent<PlayerManager> ();
		}
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		if (Input.GetMouseButton(0) && Time.time - startTime < 0.5f) {
			Ray ray;		
			bool CheckRay = true;
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			CheckRay = true;
			if (Physics.Raycast(ray, out hitInfo)  && hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
				CheckRay = false;
			if(CheckRay && Application.loadedLevelName=="Level"){

			}
		}
		if (Input.GetMouseButtonUp(0)  && Time.time - startTime < 0.5f) {
			bool CheckRay = true;
			// Camera.allCameras[1] needs at least two enabled cameras in the scene.
			ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
			CheckRay = true;
			if (Physics.Raycast(ray, out hitInfo)  && hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
				CheckRay = false;
			if(CheckRay){		
				float dist = Vector3.Distance (hitPosi,Input.mousePosition);
				if (Application.loadedLevelName=="Level" && playerManager.raycastController.hit.collider == this.collider && dist < 20) {
					ClickSign ();
				}
			}
		}
	}
	
	void ClickSign()
	{
		Vector3 SignPosition = new Vector3 (-583.052f,-80.05887f,-50f);
		
		GameObject infoSign = Instantiate ((Resources.Load ("Prefab/Tiles/Warning_Expand") as GameObject)) as GameObject;
		// The sign becomes a sibling of this object by sharing its parent.
		infoSign.transform.parent =  gameObject.transform.parent.gameObject.transform;
	}

	public void ExpandTiles()
	{
		if(gameObject.name.Contains("ExpandSign"))
		{
			Vector3 newGroundPosi = gameObject.transform.parent.transform.position;
			
			// A new ground tile sits 200 units further on both x and z than the parent, so a
			// parent at (0,0,0) gives (200,0,200); sea tiles keep the parent position unchanged.
			newGroundPosi.x += 200f;
			newGroundPosi.z += 200f;
			
			GameObject Expands = Instantiate((Resources.Load ("Prefab/Tile/Expand_Ground") as GameObject), newGroundPosi,Quaternion.identity) as GameObject;
			
			PreviewTileController expand = Expands.GetComponent ("PreviewTileController") as PreviewTileController;
			expand.UnlockTile(newGroundPosi.x,newGroundPosi.y,newGroundPosi.z);
			
			LockTile _locktile =  gameObject.transform.parent.gameObject.GetComponent("LockTile") as LockTile;
			// After each placement, the parent's LockTile is told to recheck its signs.
			_locktile.CheckSign();
		}
		else if(gameObject.name.Contains("Buoy"))
		{
			Vector3 newSeaPosi = gameObject.transform.parent.transform.position;
			
			GameObject Expands = Instantiate((Resources.Load ("Prefab/Tile/Expand_Sea") as GameObject), newSeaPosi,Quaternion.identity) as GameObject;
			
			PreviewTileController expand = Expands.GetComponent ("PreviewTileController") as PreviewTileController;
			expand.UnlockTile(newSeaPosi.x,newSeaPosi.y,newSeaPosi.z);
			
			LockTile _locktile =  gameObject.transform.parent.gameObject.GetComponent("LockTile") as LockTile;
			_locktile.CheckSign();
		}
	}
}
