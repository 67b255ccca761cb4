/*
 * Works like the road button but for ships. A click deselects the other BuildButtons, toggles this
 * button on and shows one ship icon per prefab over the matching shipBox slot. Icons from earlier
 * clicks are destroyed first, so they never pile up.
 */
using UnityEngine;

public class BuildShipButton : MonoBehaviour {
  public GUITexture[] shipBox;
  public GameObject[] shipPrefabs;
  GUIHitSizeAnimator hitAnimator;
  GameObject[] shipList;
  GameObject[] otherButtons;
  
  void Start() {
    hitAnimator = GetComponent<GUIHitSizeAnimator>();
    shipList = new GameObject[shipPrefabs.Length];
    otherButtons = GameObject.FindGameObjectsWithTag("BuildButtons");
  }
  
  void Update() {
    if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
      foreach (GameObject otherButton in otherButtons) {
        if (otherButton == this.gameObject) {
          continue;
        }
        otherButton.SendMessage("SelectChange", SendMessageOptions.DontRequireReceiver);
      }
      if (!hitAnimator.IsToggle()) {
        hitAnimator.ToggleButton();
      }
      ShowShipList();
    }
  }
  
  void ShowShipList() {
    foreach (GameObject ship in shipList) {
      Destroy(ship);
    }
    
    GameObject harborObject = GameObject.FindGameObjectWithTag("Harvor");
    for (int i = 0; i < shipPrefabs.Length; i++) {
      if (i >= shipBox.Length) {
        continue;
      }
      shipList[i] = Instantiate(shipPrefabs[i]) as GameObject;
      shipList[i].guiTexture.pixelInset = shipBox[i].pixelInset;
      shipList[i].transform.parent = gameObject.transform.parent;
      Vector3 iconPosition = shipList[i].transform.localPosition;
      iconPosition.z = 1.5f;
      shipList[i].transform.localPosition = iconPosition;
      // Without an object tagged Harvor the icon is dimmed to a dark, half transparent tint;
      // otherwise it is sent the harbor's parent so it can judge by itself whether building is
      // possible.
      if (harborObject == null) {
        shipList[i].guiTexture.color = new Color(0.2f, 0.2f, 0.2f, 0.5f);
      } else {
        shipList[i].SendMessage("PossibleBuildShip", harborObject.transform.parent.gameObject);
      }
    }
  }
  
  /// <summary>
  /// Sibling buttons call this on a click; it untoggles only when toggled, so repeated calls leave
  /// the button off, and it removes the shown icons.
  /// </summary>
  public void SelectChange() {
    if (hitAnimator.IsToggle()) {
      hitAnimator.ToggleButton();
    }
    foreach (GameObject ship in shipList) {
      Destroy(ship);
    }
  }
}
