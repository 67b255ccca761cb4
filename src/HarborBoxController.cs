/*
 * Buys a harbor on click and shows an info popup on hover. A click does nothing while a preview
 * exists or the cost can't be paid. Otherwise it pays, removes any popup, spawns the preview,
 * passes it both harbor build prefabs, and asks the parent to close the build UI.
 */
using UnityEngine;

public class HarborBoxController : MonoBehaviour {

	public Texture infoTexture;
	public GameObject infoPrefab;
	public GameObject previewHarborPrefab;
	public GameObject buildHarborPrefabX;
    public GameObject buildHarborPrefabZ;

	private GameObject infoObject;
	private GameObject previewHarborObject;

	CostBehaviour cost;

	// Use this for initialization
	void Start () {
		cost = GetComponent<CostBehaviour>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			if(previewHarborObject)
				return;
			if(!cost.IsPossibleBuy())
				return;
			cost.Buy();

			if(infoObject) {
				Destroy(infoObject);
			}
			previewHarborObject = Instantiate(previewHarborPrefab) as GameObject;
			PreviewHarborController3D pfc = previewHarborObject.GetComponent<PreviewHarborController3D>();
            // The preview receives both build prefabs, X and Z, through its
            // PreviewHarborController3D fields.
            pfc.buildHarborPrefabX = buildHarborPrefabX;
			pfc.buildHarborPrefabZ = buildHarborPrefabZ;
			transform.parent.SendMessage("CloseBuildUI");
		}

		// Runs on every frame: hovering with no preview creates the popup once, and leaving the
		// box destroys it.
		if(guiTexture.HitTest(Input.mousePosition) && previewHarborObject == null) {
			if(infoObject)
				return;
			
			infoObject = Instantiate(infoPrefab) as GameObject;
			infoObject.guiTexture.texture = infoTexture;
			
			Rect temp = infoObject.guiTexture.pixelInset;
			
			// For example, a box inset at x 300, y 40 places the popup inset at x 250, y 140.
			temp.x = guiTexture.pixelInset.x - 50f;
			temp.y = guiTexture.pixelInset.y+100f;
			infoObject.guiTexture.pixelInset = temp;
			
			Vector3 infoTempPos = infoObject.transform.position;
			infoTempPos.z = 1.5f;
			infoObject.transform.position = infoTempPos;
			
		}
		else if(infoObject)
		{
			Destroy(infoObject);
		}
	}
}
