/*
 * Handles a paid sea choice. A click over its GUITexture buys through CostBehaviour_Cash and, only
 * if the purchase is possible, passes fish and time unscaled to the ship, starts its sea and
 * closes the panel.
 */
using UnityEngine;

public class ProductBoxController_Cash : MonoBehaviour {
  
  public float time;
  public int getFish;
  public GameObject selectSeaPrefab;
  CostBehaviour_Cash cost;
  GameObject ship;
  
  void Start() {
    cost = GetComponent<CostBehaviour_Cash>();
  }
  
  void Update() {
    if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
      if (cost.IsPossibleBuy()) {
        cost.Buy();
        ShipController controller = ship.GetComponent<ShipController>();
        controller.getFish = getFish;
        controller.time = time;
        ship.SendMessage("SelectSea");
        transform.parent.SendMessage("CloseBuildUI");
        
      }
    }
  }
  
  // 배 설정
  public void SetShipObject(GameObject _ship) {
    ship = _ship;
  }
}
