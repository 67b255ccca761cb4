using UnityEngine;

public class UpgradeShip : MonoBehaviour {

  ProductBoxController pbc;
  
  void Start() {
    pbc = transform.parent.gameObject.GetComponent("ProductBoxController") as ProductBoxController;
  }
  
  // 선택한 배를 캐쉬로 업그레이드
  public void UpgradeCash() {
    pbc.UpgradeShipCash();
  }

  // 선택한 배를 코인으로 업그레이드
  public void UpgradeCoin() {
    pbc.UpgradeShipCoin();
  }
  
  // 다음 단계 배를 건조(캐쉬)
  public void UpgradeNextShipCash() {
    pbc.UpgradeNextShipCash();
  }

  // 다음 단계 배를 건조(코인)
  public void UpgradeNextShipCoin() {
    pbc.UpgradeNextShipCoin();
  }
}
