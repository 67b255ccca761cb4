/*
 * Lets the player pick the sea tile a ship will work on while the ship's info panel
 * ("ShipInfo(Clone)") is open. Start caches the PlayerManager and ShipController, sets the
 * transition list, hides the ship's icons and applies the selected-ship tint. Update backs out to
 * ShipWorkReadyState once the panel is gone. Otherwise a left-button release over a SeaTile that
 * is not on the Building layer and not under GUI sets the move destination, drops a marker, starts
 * work and changes state. ProductCall and SelectSea are public paths that open the product GUI or
 * go straight to ShipWorkingState.
 */
using UnityEngine;

public class ShipSelectSeaState : State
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
	
	Color originalColor;
	// Use this for initialization
	void Start ()
	{
		GameObject go = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = go.GetComponent<PlayerManager>();
		
		// The states listed here are the ones this state is set up to move to; Update and
		// SelectSea replace the list before their own switches.
		transition = new string[2]{"ShipMoveState", "ShipWorkReadyState"};
		controller = GetComponent<ShipController>();
		
		SendMessage("HideIcon");
		// Tints the ship as selected. ShipWorkReadyState.Start later calls
		// controller.OriginalColor to undo it.
		controller.SelectedShipColor();
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		
		// Closing the info panel cancels the selection: the ship goes back to ShipWorkReadyState
		// and this frame's raycasting is skipped.
		if(!GameObject.Find("ShipInfo(Clone)"))
		{
			SendMessage("SetState", "ShipWorkReadyState");
			transition= new string[2]{"ShipWorkReadyState","ShipWorkReadyState"};
			return;
		}
		// Nothing further happens unless the main-camera ray under the mouse hits some collider.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast (ray, out hitInfo))
		{
			Ray ray2;
			// isGUI stays true unless the GUI camera's ray lands on an object in the GUI or
			// FriendGUI layer. Then the click belongs to the interface and must not pick a tile.
			bool isGUI = true;
			Camera[] cameras = Camera.allCameras;
			foreach(Camera cam in cameras)
			{
				// Only the camera named "GuiCamera" is tested, and the loop stops after it either
				// way.
				if(cam.gameObject.name == "GuiCamera")
				{
					ray2 = cam.ScreenPointToRay(Input.mousePosition);
					isGUI = true;
					if(Physics.Raycast (ray2, out hitInfo))
					{
						if((hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("GUI"))||(hitInfo.transform.gameObject.layer==LayerMask.NameToLayer("FriendGUI")))
						{
							isGUI = false;
							break;
						}
					}
					break;
				}
			}
			
			
			// The main-camera raycast is repeated because the GUI check above may have overwritten
			// hitInfo with a GUI-camera hit.
			if(Physics.Raycast (ray, out hitInfo) && hitInfo.collider.tag =="SeaTile" && hitInfo.collider.gameObject.layer!=LayerMask.NameToLayer("Building") && Input.GetMouseButtonUp(0)&&isGUI)
			{
				controller.moveDestinationPosition = hitInfo.collider.transform.position;
				
				GameObject seaSelected = Instantiate(Resources.Load("SeaSelected")) as GameObject;
				seaSelected.transform.position = hitInfo.collider.transform.position;
				// Work starts at the tile position offset by +50 on x and z. A tile at (100, 0,
				// 200) gives StartWorking(150, 0, 250).
				controller.StartWorking(controller.moveDestinationPosition.x+50, controller.moveDestinationPosition.y , controller.moveDestinationPosition.z+50);
				Destroy( selectSea );
				
				SendMessage("SetState","ShipMoveState");
				SendMessage("SetState","ShipWorkReadyState");
				
			}
		}
	}
	
	
	/// <summary>
	/// Spawns the ship's product GUI and hands it this ship, its product prefabs and the
	/// "FishBaseShow" animation. It then shows the ship's fish count in the FishText child and
	/// sends HideMe to the info panel.
	/// </summary>
	public void ProductCall()
	{
		GameObject productGUIObject = Instantiate(controller.productGUIPrefab) as GameObject;
		productGUIObject.SendMessage("SetShipObject", gameObject);
		productGUIObject.SendMessage("SetProducts", controller.productPrefabs);
		productGUIObject.SendMessage("StartGUIAnimation","FishBaseShow");
		
		SpriteText shipName = productGUIObject.transform.FindChild("FishText").GetComponent("SpriteText") as SpriteText;
		
		
		
		string name = controller.name;
		name = name.Replace("(Clone)",string.Empty);
		// The FishText label gets the controller's fishCount, not the ship name.
		shipName.Text = controller.fishCount.ToString();
		// Expects the info panel to be open; GameObject.Find returns null when no object has that
		// name.
		GameObject button = GameObject.Find("ShipInfo(Clone)");
		button.SendMessage("HideMe");
	}
	
	/// <summary>
	/// The transition list is narrowed to ShipWorkingState before switching. The info panel is
	/// destroyed, and FishWork is sent to this ship's components.
	/// </summary>
	public void SelectSea()
	{
		transition = new string[1]{"ShipWorkingState"};
		SendMessage("SetState","ShipWorkingState");
		GameObject button = GameObject.Find("ShipInfo(Clone)");
		Destroy(button);
		
		gameObject.SendMessage("FishWork");
	}
	
	/// <summary>
	/// The original colour is always read from Image_W, whichever facing is active. The grey (0.8,
	/// 0.8, 0.8) keeps that colour's alpha and goes on the first active image in the order E, W, S,
	/// N.
	/// </summary>
	void SelectedShip()
	{
		originalColor = this.gameObject.transform.FindChild("Image_W").gameObject.renderer.material.color;
		Color shipColor = originalColor;
		shipColor.r = 0.8f;
		shipColor.g = 0.8f;
		shipColor.b = 0.8f;
		
		if(this.gameObject.transform.FindChild("Image_E").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_E").gameObject.renderer.material.color = shipColor;
		}
		else if(this.gameObject.transform.FindChild("Image_W").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_W").gameObject.renderer.material.color = shipColor;
		}
		else if(this.gameObject.transform.FindChild("Image_S").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_S").gameObject.renderer.material.color = shipColor;
		}
		else if(this.gameObject.transform.FindChild("Image_N").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_N").gameObject.renderer.material.color = shipColor;
		}
	}
	
	/// <summary>
	/// Restores the colour saved by SelectedShip to the first active image in the same E, W, S, N
	/// order. Without an earlier SelectedShip call, originalColor is the default Color with all
	/// four channels zero.
	/// </summary>
	void OriginalColor()
	{
		if(this.gameObject.transform.FindChild("Image_E").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_E").gameObject.renderer.material.color = originalColor;
		}
		else if(this.gameObject.transform.FindChild("Image_W").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_W").gameObject.renderer.material.color = originalColor;
		}
		else if(this.gameObject.transform.FindChild("Image_S").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_S").gameObject.renderer.material.color = originalColor;
		}
		else if(this.gameObject.transform.FindChild("Image_N").gameObject.active)
		{
			this.gameObject.transform.FindChild("Image_N").gameObject.renderer.material.color = originalColor;
		}
	}
}
