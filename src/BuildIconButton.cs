/*
 * On a click inside its GUI texture, it spawns three build panels at this button's position and
 * plays their left, right and center show animations. Each panel is registered with this button
 * through SetBuildBase. The button then disables the toolbox, the toolbox's first child and
 * itself. When a panel later sends ActiveToolBox, the three panels are destroyed and the toolbox
 * and this button get ActiveComponent again.
 */
using UnityEngine;

public class BuildIconButton : MonoBehaviour {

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
			// z is set to 1.3 while x and y come from this button, so every panel starts at the
			// same point.
			pos.z = 1.3f;
			buildBaseObject.transform.position = pos;
			buildBaseObject2.transform.position = pos;
			buildBaseObject3.transform.position = pos;
			
			buildBaseObject.SendMessage( "StartGUIAnimation", "UILeftShow");
			buildBaseObject2.SendMessage( "StartGUIAnimation", "UIRightShow");
			buildBaseObject3.SendMessage( "StartGUIAnimation", "UICenterShow");
			
			// Registering this object lets each panel's BuildBaseActive reach ActiveToolBox here.
			buildBaseObject.SendMessage("SetBuildBase", this.gameObject);
			buildBaseObject2.SendMessage("SetBuildBase", this.gameObject);
			buildBaseObject3.SendMessage("SetBuildBase", this.gameObject);

			toolBoxObject.SendMessage("DeactiveComponent");
			// The first child is set inactive directly, separately from the DeactiveComponent
			// message the toolbox receives.
			toolBoxObject.transform.GetChild(0).gameObject.active = false;

			this.SendMessage("DeactiveComponent");

		}
	}


	public void ActiveToolBox() {
		Destroy(buildBaseObject);
		Destroy(buildBaseObject2);
		Destroy(buildBaseObject3);
		toolBoxObject.SendMessage("ActiveComponent");
		this.SendMessage("ActiveComponent");
	}

}
