/*
 * On a click inside its GUI texture, it spawns two build panels at this button's position with the
 * BuildBaseShow animation and registers itself with each through SetBuildBase. It then disables
 * the toolbox, the toolbox's first child and this button. ActiveToolBox undoes this: it destroys
 * both panels and re-enables the toolbox and this button.
 */
using UnityEngine;

public class BuildCloseIconButton : MonoBehaviour {

	GUIHitSizeAnimator hitAnimator;
	public GameObject buildBasePrefab3, buildBasePrefab4;
	public GameObject buildBaseObject3, buildBaseObject4;
	public GameObject toolBoxObject2;
	// Use this for initialization
	void Start () {
		hitAnimator = GetComponent<GUIHitSizeAnimator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			hitAnimator.EndHitAnimation();
			
			buildBaseObject3 = Instantiate(buildBasePrefab3) as GameObject;
			buildBaseObject4 = Instantiate(buildBasePrefab4) as GameObject;
			
			Vector3 pos = transform.position;
			pos.z = 1.3f;
			buildBaseObject3.transform.position = pos;
			buildBaseObject4.transform.position = pos;
			
			buildBaseObject3.SendMessage( "StartGUIAnimation", "BuildBaseShow");
			buildBaseObject4.SendMessage( "StartGUIAnimation", "BuildBaseShow");
			
			// SetBuildBase gives each panel this object as the target for a later ActiveToolBox
			// message.
			buildBaseObject3.SendMessage("SetBuildBase", this.gameObject);
			buildBaseObject4.SendMessage("SetBuildBase", this.gameObject);

			toolBoxObject2.SendMessage("DeactiveComponent");
			toolBoxObject2.transform.GetChild(0).gameObject.active = false;

			SendMessage("DeactiveComponent");

		}
	
	}
	
	
	public void ActiveToolBox() {
		Destroy(buildBaseObject3);
		Destroy(buildBaseObject4);
		toolBoxObject2.SendMessage("ActiveComponent");
		this.SendMessage("ActiveComponent");
	}
}
