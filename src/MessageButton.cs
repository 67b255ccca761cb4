/*
 * Acts as the in-world button that opens the guestbook panel. In Level it asks the server whether
 * there are new entries and shows the newMsg marker on a reply of "Y". Each frame it treats a
 * short left click as a tap and ignores taps that hit a GUI-layer collider seen through GuiCamera.
 * A tap opens the panel when the main camera's ray hits this object or the marker. The panel
 * prefab is loaded from Resources on the first tap, then reactivated and reloaded on later taps.
 */
using UnityEngine;
using System.Collections;

public class MessageButton : MonoBehaviour {
	
	private float startTime;
	private Vector3 hitPosi;
	private RaycastHit hitInfo;
	private Ray ray;
	
	private Vector3 goPosition;
	
	/// <summary>
	/// mb holds the single panel instance; it is created on the first tap and reused after it has
	/// been hidden.
	/// </summary>
	GameObject mb;
	
	public GameObject newMsg;
	
	private UID_Info uidManager;
	
	
	// Use this for initialization			
	void Start () {
		newMsg.active = false;
		if(Application.loadedLevelName == "Level") {
			GameObject go = GameObject.Find("UID");
			uidManager = go.GetComponent<UID_Info>();
			string dayId = uidManager.dayId;
			
			string url = uidManager.url + "guestbook_hasnew.php?day_id="+dayId;
			
			WWW www = new WWW(url);
			StartCoroutine(WaitRoutine(www));
		}
		
	}
	
	IEnumerator WaitRoutine(WWW www) {
		yield return www;
        // On an error newMsg stays hidden; only the exact body "Y" shows it.
        if( www.error != null )
        {
        } else {
            
            string xmlfile = www.text;
			
			if(xmlfile == "Y") {
				newMsg.active = true;
			}
		}
		www.Dispose();
	}
	
	// Update is called once per frame
	void Update () {
	   	
		
		if(Input.GetMouseButtonDown(0)) {
			startTime = Time.time;
			hitPosi = Input.mousePosition;
		}
		
		// Example: a press at 3.0 s and a release at 3.4 s passes the 0.5-second check, but a
		// release at 3.6 s does not.
		if(Input.GetMouseButtonUp(0) && Time.time - startTime < 0.5f) {
			
			//--------------------------------------------------------Ray
			bool result = true;
			Camera[] cams = Camera.allCameras;
			foreach (Camera cam in cams){
				if(cam.gameObject.name == "GuiCamera" )
				{
					ray = cam.ScreenPointToRay(Input.mousePosition);
					RaycastHit[] hits = Physics.RaycastAll(ray);
					
					
					result = true;
					foreach (RaycastHit hit in hits){
				
						if(hit.transform.gameObject.layer == LayerMask.NameToLayer("GUI"))
						{		
							result = false;
							break;
						}
						
					}
					
					// Only the first camera named GuiCamera is checked.
					break;
				}
			}
			
			//--------------------------------------------------------Ray
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			
			
			if(result && Physics.Raycast(ray, out hitInfo)) {
				
				// Distance is measured in screen pixels between the press and release points; for
				// example, (100,200) to (112,209) is 15 pixels and still counts as a tap.
				float distance = Vector3.Distance(hitPosi, Input.mousePosition);			
	
				if(hitInfo.collider == collider || hitInfo.collider == newMsg.collider) {
					
					if(distance < 20) {
					
						if(!mb) {
							// Any open ship info panel is closed before the guestbook panel
							// appears.
							if(GameObject.FindGameObjectWithTag("ShipInfo")) {
								GameObject shipInfoObj = (GameObject.FindGameObjectWithTag("ShipInfo")).gameObject;
								ShipInfoSetter _ShipInfoSetter = shipInfoObj.GetComponent<ShipInfoSetter>();
								_ShipInfoSetter.CloseButtonClick();
							}
	
							mb = Instantiate( Resources.Load("Prefab/GUI/An/Message") as GameObject) as GameObject;
							
							MessageInquire mi = mb.GetComponent("MessageInquire") as MessageInquire;
							mi.Init();
							// In Level, opening the panel clears the new-entry marker. In
							// LevelFriend, the panel root and its direct children move to the
							// FriendGUI layer, while deeper descendants keep their own layer.
							if(Application.loadedLevelName == "Level") {
								newMsg.active = false;
							} else if(Application.loadedLevelName == "LevelFriend") {
								mb.layer = LayerMask.NameToLayer("FriendGUI");
								int childCount = mb.transform.GetChildCount();
								for(int i=0; i<childCount; i++) {
									mb.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("FriendGUI");
								}
							}
							
						} else {
							mb.SetActiveRecursively(true);
							MessageInquire mi = mb.GetComponent("MessageInquire") as MessageInquire;
							mi.Init();
							
							if(Application.loadedLevelName == "Level") {
								newMsg.active = false;
							} else if(Application.loadedLevelName == "LevelFriend") {
								mb.layer = LayerMask.NameToLayer("FriendGUI");
								int childCount = mb.transform.GetChildCount();
								for(int i=0; i<childCount; i++) {
									mb.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("FriendGUI");
								}
							}
						}
						
					}
				}
			}
			
		}
	}
}
