/*
 * Handles the finished state of a sea refresh object: in the "Level" scene a click on the object
 * or on its icon's "Sleep" child removes it through its SeaRefreshController and counts one
 * "refresh" toward the sub-quest. When a collider whose tag contains "ShipCollider" leaves the
 * trigger, the situation icon is shown and set to Recycle. In the "LevelFriend" scene the icon is
 * hidden at start. Further helpers spawn an exp pickup, a gauge bar and a timer positioned from
 * the controller's prefabs and time.
 */
using UnityEngine;

public class SeaRefreshEndState : State
{
	private SeaRefreshController controller;
	
	// Object
	private GameObject gageBarObject;
	private GameObject timerObject;
	
	// Other
	RaycastHit hitInfo;
	private float startTime;
	
	private PlayerManager playerManager;
	
	void Start()
	{
		// playerManager is only looked up in "Level", so DropExpIcon relies on being called in
		// that scene.
		if(Application.loadedLevelName == "Level") {
			GameObject playerManagerObject = GameObject.FindGameObjectWithTag("PlayerManager");
			playerManager = playerManagerObject.GetComponent<PlayerManager>();
		}
		
		controller = GetComponent<SeaRefreshController>();
		
		if(Application.loadedLevelName == "LevelFriend"){			
			controller.HideIcon();
		}
	}
	
	void Update()
	{
		if(Application.loadedLevelName == "Level" && Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hitInfo))
			{
				if(hitInfo.collider == collider || hitInfo.collider == controller.situationIcon.transform.FindChild("Sleep").collider) 
				{
					controller.ControllerRemove();
					
					if(Application.loadedLevelName == "Level"){
						GameObject questManagerObject = GameObject.FindGameObjectWithTag("QuestManager");
	 					Sub_QuestManager questManager = questManagerObject.GetComponent<Sub_QuestManager>();
	 					questManager.QuestCountUp("refresh",1);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Uses Contains, so any tag that includes "ShipCollider" triggers the icon.
	/// </summary>
	void OnTriggerExit(Collider collider)
	{		
		if(Application.loadedLevelName == "Level" && collider.gameObject.tag.Contains("ShipCollider")) 
		{
			controller.ShowIcon();
			controller.situationIcon.SendMessage("SetIconType",SituationIconController.IconType.Recycle);
		}
	}
	
	void RefreshComplete()
	{		
		if(Application.loadedLevelName == "Level") {
			controller = GetComponent<SeaRefreshController>();
			controller.situationIcon.SendMessage("SetIconType",SituationIconController.IconType.Recycle);
		}
		
	}
	
	void DropExpIcon()
	{
		var pos = transform.position + transform.up*10;
		GameObject go = (GameObject)Instantiate(controller.expIconPrefab, pos, Quaternion.identity) as GameObject;
		go.SendMessage("SetExpValue", 1);
		// The pickup displays 1 and the player is credited 1 exp directly.
		playerManager.AddExp(1);
	}
	
	void CreateGageBar()
	{	
		var tempObject = gameObject;
		Vector3 plus = transform.position;
		plus.y -= 40;
		Vector3 tempScale = new Vector3(1.5f, 1.5f, 1);
		gageBarObject = (GameObject)Instantiate(controller.gagebarPrefab, plus, Quaternion.identity) as GameObject;
		gageBarObject.transform.localScale = tempScale;

		var icon = controller.situationIcon.transform.GetChild(0);
		// Matches the icon's first child rotation so the bar faces the same way as the icon.
		gageBarObject.transform.rotation = icon.rotation;
		
		GageBarController gageScripts = gageBarObject.GetComponent<GageBarController>();
		// Fills from 0 to 1 over controller.time.
		gageScripts.StartGageBar(0,1,controller.time);
	}
	
	void CreateTimer()
	{
		Vector3 plus = transform.position;
		plus.y -= 20;
		timerObject = (GameObject)Instantiate(controller.timerPrefab, plus, Quaternion.identity) as GameObject;
		
		var icon = controller.situationIcon.transform.GetChild(0);
		timerObject.transform.rotation = icon.rotation;
		
		timerObject.SendMessage("SetTime",controller.time);
	}
}
