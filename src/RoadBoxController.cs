/*
 * Lets the player buy a road. A click, when no preview exists and the cost can be paid, charges
 * the cost, removes the info popup, spawns a road preview and closes the panel. While the mouse
 * hovers and no preview exists, an info popup appears offset from the icon; it is destroyed once
 * the mouse leaves.
 */
using UnityEngine;

// 도로 표시를 위한 클래스
public class RoadBoxController : MonoBehaviour {
  public Texture infoTexture;
  public GameObject infoPrefab;
  public GameObject previewRoadPrefab;
  GameObject infoObject;
  GameObject previewRoadObject;
  CostBehaviour cost;
  
  void Start() {
    cost = GetComponent<CostBehaviour>();
  }
  
  void Update() {
    if (Input.GetMouseButtonDown(0) 
        && guiTexture.HitTest(Input.mousePosition)) {
      // While a preview object exists, clicks are ignored, so one preview is charged only once.
      if (previewRoadObject) {
        return;
      }
      if (!cost.IsPossibleBuy()) {
        return;
      }
      cost.Buy();
      if (infoObject) {
        Destroy(infoObject);
      }
      previewRoadObject = Instantiate(previewRoadPrefab) as GameObject;
      transform.parent.SendMessage("CloseBuildUI");
    }
    
    if (guiTexture.HitTest(Input.mousePosition) 
        && previewRoadObject == null) {
      if (infoObject) {
        return;
      }
      infoObject = Instantiate(infoPrefab) as GameObject;
      infoObject.guiTexture.texture = infoTexture;
      Rect infoSize = infoObject.guiTexture.pixelInset;
      // The popup sits 50 pixels left of and 100 pixels above the icon's inset.
      infoSize.x = guiTexture.pixelInset.x - 50.0f;
      infoSize.y = guiTexture.pixelInset.y + 100.0f;
      infoObject.guiTexture.pixelInset = infoSize;
      
      Vector3 pos = infoObject.transform.position;
      pos.z = 1.5f;
      infoObject.transform.position = pos;
    }
    else {
      if (infoObject) {
        Destroy(infoObject);
      }
    }
  }
}
