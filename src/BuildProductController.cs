using UnityEngine;

public class BuildProductController : MonoBehaviour {

  public GameObject[] emptyIcon;
  public GameObject closeIcon;
  GameObject[] productPrefabs;
  GameObject ship;
  
  void Start() {
  }
  
  void Update() {
  }
  
  // 닫기 버튼으로 바다 닫기
  public void CloseBuildUI() {
    closeIcon.SendMessage("CloseBuildBase");
  }

  // 애니메이션이 끝나면 애니메이션을 따라 움직이는 바다에서
  // 클릭이 가능하도록 변경
  public void EndGUIAnimation() {
    for(int i = 0; i < transform.childCount; i++) {
      Transform iconObject = transform.GetChild(i);
      iconObject.gameObject.SendMessage("ActiveComponent", SendMessageOptions.DontRequireReceiver);
    }
  }
  
  // 바다 숨기기 애니메이션을 실행할 때 바다에서
  // 클릭이 불가능하도록 변경
  public void ChildDeactiveCompnent() {
    for(int i = 0; i < transform.childCount; i++) {
      Transform iconObject = transform.GetChild(i);
      iconObject.gameObject.SendMessage("DeactiveComponent", SendMessageOptions.DontRequireReceiver);
    }
  }
  
  // 클릭하여 배를 건조할 수 있도록 바다들을 화면에 표시
  public void SetProducts(GameObject[] _products) {
    productPrefabs = _products;
    for(int i = 0; i < productPrefabs.Length; i++) {
      GameObject newProduct = Instantiate(productPrefabs[i]) as GameObject;
      newProduct.transform.parent = transform;
      Vector3 iconPosition = newProduct.transform.localPosition;
      iconPosition.z = 1.6f;
      newProduct.transform.localPosition = iconPosition;
      
      Vector3 pos = emptyIcon[i].transform.position;
      pos.z -= 0.1f;
      newProduct.transform.position = pos;
      newProduct.SendMessage("SetShipObject", ship);
    }
  }
  
  // 배 설정
  public void SetShipObject(GameObject _ship) {
    ship = _ship;
  }
}
