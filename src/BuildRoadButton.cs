/*
 * Handles a tab-like build button. A click over its GUITexture tells every other object tagged
 * BuildButtons to deselect, toggles its own animator on and lays out one road icon per prefab over
 * the matching empty box. The button list is gathered once in Start, so buttons tagged later are
 * never told.
 */
using UnityEngine;

public class BuildRoadButton : MonoBehaviour {
  public GUITexture[] emptyBox;
  public GameObject[] roadPrefabs;
  GUIHitSizeAnimator hitAnimator;
  GameObject[] roadList;
  GameObject[] otherButtons;
  
  void Start() {
    hitAnimator = GetComponent<GUIHitSizeAnimator>();
    roadList = new GameObject[roadPrefabs.Length];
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
      ShowRoadList();
    }
  }
  
  void ShowRoadList() {
    // Icons from an earlier click are destroyed first, so repeated clicks do not stack copies.
    foreach (GameObject road in roadList) {
      Destroy(road);
    }
    
    // 도로 목록 표시
    for (int i = 0; i < roadPrefabs.Length; i++) {
      // Prefabs beyond the number of empty boxes have no slot and are skipped, leaving their
      // roadList entries null.
      if (i >= emptyBox.Length) {
        continue;
      }
      roadList[i] = Instantiate(roadPrefabs[i]) as GameObject;
      roadList[i].guiTexture.pixelInset = emptyBox[i].pixelInset;
      roadList[i].transform.parent = gameObject.transform.parent;
      Vector3 iconPosition = roadList[i].transform.localPosition;
      iconPosition.z = 1.5f;
      roadList[i].transform.localPosition = iconPosition;
    }
  }
  
  public void SelectChange() {
    if (hitAnimator.IsToggle()) {
      hitAnimator.ToggleButton();
    }
    foreach (GameObject road in roadList) {
      Destroy(road);
    }
  }
}
