/*
 * Build-menu box that buys a ship and spawns it beside a harbor. PossibleBuildShip must be called
 * first with the harbor. After that, a click on this box that CostBehaviour can afford spends the
 * cost, spawns the ship and sends CloseBuildUI to the parent.
 */
using UnityEngine;

public class ShipBoxController : MonoBehaviour {

	public Texture infoTexture;
	public GameObject infoPrefab;
	public GameObject buildShipPrefab;
	private GameObject buildedHarbor;
	private GameObject infoObject;
	private bool possibleBuildShip;
	
	CostBehaviour cost;
	
	// Use this for initialization
	void Start () {
		cost = GetComponent<CostBehaviour>();
	}

	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0) && possibleBuildShip) {
			if (guiTexture.HitTest(Input.mousePosition)) {
				if (cost.IsPossibleBuy()) {
					cost.Buy();
					
					// The z size of the harbor collider picks the side. Over 100 offsets the ship
					// by +37.5 x and +112.5 z, facing South. Otherwise the offset is +112.5 x and
					// +12.5 z, facing West. In both cases y is set to 0.
					if (buildedHarbor.collider.bounds.size.z > 100) {
						GameObject newShip = Instantiate(buildShipPrefab, buildedHarbor.transform.position, Quaternion.identity) as GameObject;
						newShip.transform.position = new Vector3(newShip.transform.position.x + 37.5f , 0, newShip.transform.position.z + 112.5f);
						newShip.SendMessage("SetDirection" , ShipController.ShipDirection.South);
					} else {
						GameObject newShip = Instantiate(buildShipPrefab, buildedHarbor.transform.position, Quaternion.identity) as GameObject;
						newShip.transform.position = new Vector3(newShip.transform.position.x + 112.5f , 0, newShip.transform.position.z + 12.5f);
						newShip.SendMessage("SetDirection" , ShipController.ShipDirection.West);
					}
					
					transform.parent.SendMessage("CloseBuildUI");
				}
			}
		}
	
	}
	
	public void PossibleBuildShip(GameObject _harbor) {
		buildedHarbor = _harbor;
		possibleBuildShip = true;
	}
}
