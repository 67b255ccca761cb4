/*
 * Places the marker at start-up in the same way as SelectSeaController, but here the marker is
 * dragged. A press that hits an object tagged SelectSea enables movement. Holding the button moves
 * the marker onto each sea tile under the cursor and shows the confirm icon unless that tile is on
 * the Building layer. Releasing the button ends the drag. moveEnable carries the drag state
 * between frames.
 */
using UnityEngine;

public class SelectSeaController1 : MonoBehaviour {

	public GameObject IconConfirmPrefab_Ship;
	public GameObject IconCancelPrefab_Ship;
	public GameObject IconConfirmDePrefab_Ship;
	
	private Ray ray;
	private RaycastHit hitInfo;
	private Vector3 position;
	private Vector3 hitPosi;
	private bool moveEnable;
	private bool moveTouch;
	
	// Use this for initialization
	void Start () {
		Vector2 screenCenter = new Vector2(Screen.width / 2f, Screen.height / 2f);
		ray = Camera.main.ScreenPointToRay(screenCenter);
		RaycastHit[] hits = Physics.RaycastAll(ray);
		
		if (hits.Length > 0) {
			foreach (RaycastHit hit in hits) {
				if (hit.collider.tag == "GroundTile" || hit.collider.tag == "SeaTile" || hit.collider.tag == "BeachTile") {
					hitInfo = hit;
					MovePreview();
					break;
				}
			}
		}
		
		IconConfirmPrefab_Ship.active = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position == new Vector3(0f, 0f, 0f) || transform.position == new Vector3(-2000f, 17.5235f, -2000f)) {
			position = new Vector3(1600f, 21.5235f, 1600f);
			transform.position = position;
		}
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit[] hits = Physics.RaycastAll(ray);
		RaycastHit hit;
		
		// RaycastAll reports every collider along the ray, so the press still counts when another
		// object lies in front of the SelectSea handle.
		if (Input.GetMouseButtonDown(0)) {
			moveEnable = false;
			foreach (RaycastHit selectHit in hits) {
				if (selectHit.transform.tag == "SelectSea") {
					moveEnable = true;
					break;
				}
			}
		}
		
		// Raycast returns only the nearest hit, so the marker moves only when that nearest hit is
		// a sea tile.
		if (moveEnable && Input.GetMouseButton(0) && Physics.Raycast(ray, out hit) && hit.collider.tag == "SeaTile") {
			transform.position = hit.collider.transform.position;
			
			if (hit.collider.tag == "SeaTile" && hit.collider.gameObject.layer != LayerMask.NameToLayer("Building")) {
				IconConfirmPrefab_Ship.active = true;
			} else {
				IconConfirmPrefab_Ship.active = false;
			}
		}
		
		if (Input.GetMouseButtonUp(0)) {
			moveEnable = false;
		}
	}
	
	void MovePreview() {
		transform.position = hitInfo.collider.transform.position;
	}
}
