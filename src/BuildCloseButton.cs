/*
 * On a click inside its GUI texture, it spawns three build-panel prefabs at this button's position
 * and starts their center, left and right hide animations. It then sends each one
 * DeactiveComponent. DelayDeactive asks the parent to restore its toolbox and then deactivates
 * that parent.
 */
using UnityEngine;

public class BuildCloseButton : MonoBehaviour {

	public GameObject buildBasePrefab, buildBasePrefab2, buildBasePrefab3;
	public GameObject buildBaseObject, buildBaseObject2, buildBaseObject3;
	public GameObject toolBoxObject;

	private GUIHitSizeAnimator hitAnimator;

	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			hitAnimator.EndHitAnimation();

			buildBaseObject = Instantiate(buildBasePrefab) as GameObject;
			buildBaseObject2 = Instantiate(buildBasePrefab2) as GameObject;
			buildBaseObject3 = Instantiate(buildBasePrefab3) as GameObject;

			Vector3 pos = transform.position;
			// Only z is fixed at 1.3; x and y keep the button's position, so all three panels
			// start at the same point.
			pos.z = 1.3f;
			buildBaseObject.transform.position = pos;
			buildBaseObject2.transform.position = pos;
			buildBaseObject3.transform.position = pos;

			buildBaseObject.SendMessage("StartGUIAnimation", "UICenterHide");
			buildBaseObject2.SendMessage("StartGUIAnimation", "UILeftHide");
			buildBaseObject3.SendMessage("StartGUIAnimation", "UIRightHide");

			// These messages use the default SendMessage options, so each prefab must handle
			// StartGUIAnimation and DeactiveComponent, or Unity logs an error.
			buildBaseObject.SendMessage("DeactiveComponent");
			buildBaseObject2.SendMessage("DeactiveComponent");
			buildBaseObject3.SendMessage("DeactiveComponent");

		}
	}
	
	void DelayDeactive()
	{
		transform.parent.gameObject.SendMessage("BuildBaseActive");
		transform.parent.gameObject.active = false;
	}
}
