/*
 * Opens the fishing buy UI when the boat or its BuyIcon child is tapped in the "Level" scene. A
 * tap is a press and release within 0.5 seconds, moving less than 20 pixels, that does not land on
 * the GUI or FriendGUI layer.
 */
using UnityEngine;

public class MiniGameBoat : MonoBehaviour {
	private float startTime;
	private Vector3 hitPosi;
	
	private Ray ray;
	private RaycastHit hitInfo;
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		
		if (Input.GetMouseButtonUp(0)) {
			// Presses held 0.5 seconds or longer are ignored, so long presses and drags do not
			// count as taps.
			if (Time.time - startTime < 0.5f) {
				bool aa = true;
				ray = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
				aa = true;
				if(Physics.Raycast(ray, out hitInfo)){
					if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("GUI")
					|| hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("FriendGUI")) {
						aa = false;
					}
				}
				
				if (aa) {
					float dis = Vector3.Distance(hitPosi, Input.mousePosition);
					
					if (Application.loadedLevelName == "Level") {
						PlayerManager playerManager = GameObject.FindGameObjectWithTag("PlayerManager").GetComponent<PlayerManager>();
						
						if (playerManager.raycastController.hit.collider == this.gameObject.collider
							|| playerManager.raycastController.hit.collider == this.gameObject.transform.FindChild("BuyIcon").collider) {
							
							if (dis < 20.0f) {
								// The buy UI is not opened while a "PreviewFishingDeco_sea(Clone)"
								// object exists in the scene.
								if (GameObject.Find("PreviewFishingDeco_sea(Clone)") == null) {
									GameObject copyprefab = Instantiate(Resources.Load("FishGame/UI_FishGame_MainBuy")) as GameObject;
								}
							}
						}
					}
				}	
			}
		}
		
	}
}
