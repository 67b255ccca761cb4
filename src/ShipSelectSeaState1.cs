/*
 * Confirm/cancel variant of sea selection. Start spawns the controller's selectSeaPrefab as a
 * marker and hides the ship's icons. Update waits for a left-button release on an Icon_Confirm or
 * Icon_Cancel collider under the mouse.
 */
using UnityEngine;

public class ShipSelectSeaState1 : State
{
	ShipController controller;
	RaycastHit hitInfo;
	GameObject selectSea;
	
	GameObject IconConfirm;
	GameObject IconCancel;
	GameObject IconConfirmDe;
	Ray ray;
	Vector3 CurrentPosi;
	
	PlayerManager playerManager;
	bool isPossibleBuild;
	int i = 1;
	// Use this for initialization
	void Start ()
	{
		GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = go.GetComponent<PlayerManager>();
		
		transition = new string[2]{"ShipMoveState", "ShipWorkReadyState"};
		controller = GetComponent<ShipController>();
		
		// The marker's position at confirm time becomes the move destination.
		selectSea = Instantiate(controller.selectSeaPrefab)as GameObject;
		SendMessage("HideIcon");
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast (ray, out hitInfo))
		{
			
			if(Physics.Raycast (ray, out hitInfo))
			{
				if(hitInfo.collider.tag == "Icon_Confirm" && Input.GetMouseButtonUp(0))
				{
					// Coins are charged before the ship starts moving. Work starts at the marker
					// position offset by +50 on x and z, e.g. (100, 0, 200) gives (150, 0, 250).
					playerManager.UseCoin(controller.useCoin);
					controller.moveDestinationPosition = selectSea.transform.position;
					controller.StartWorking(controller.moveDestinationPosition.x+50, controller.moveDestinationPosition.y , controller.moveDestinationPosition.z+50);
					Destroy( selectSea );
					SendMessage("SetState","ShipMoveState");
				}
				if(hitInfo.collider.tag == "Icon_Cancel" && Input.GetMouseButtonUp(0))
				{
					// Cancel only discards the marker and returns to ShipWorkReadyState; no coins
					// are spent.
					Destroy( selectSea );
					SendMessage("SetState","ShipWorkReadyState");
				}
			}
		}
	}
}
