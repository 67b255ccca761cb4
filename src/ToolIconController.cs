using UnityEngine;

public class ToolIconController : MonoBehaviour {
	public GameObject toolBoxObject;
	private GUIHitSizeAnimator hitAnimator;

	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			if(guiTexture.HitTest(Input.mousePosition)) {
				hitAnimator.ToggleButton();
				toolBoxObject.active = !toolBoxObject.active;
			}
		}
	}
	
}
