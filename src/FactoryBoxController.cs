/*
 * Buys a factory on click and shows an info popup on hover. A click is ignored while a preview
 * exists or the cost can't be met; otherwise it pays, removes any popup, spawns the preview, hands
 * it buildFactoryPrefab, and closes the build UI through the parent.
 */
using UnityEngine;

public class FactoryBoxController : MonoBehaviour {
	
	public Texture infoTexture;
	public GameObject infoPrefab;
	public GameObject previewFactoryPrefab;
	public GameObject buildFactoryPrefab;
	
	private GameObject infoObject;
	private GameObject previewFactoryObject;
	
	CostBehaviour cost;
	
	// Use this for initialization
	void Start () {
		cost = GetComponent<CostBehaviour>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			if(previewFactoryObject)
				return;
			if(!cost.IsPossibleBuy())
				return;
			cost.Buy();

			if(infoObject) {
				Destroy(infoObject);
			}
			previewFactoryObject = Instantiate(previewFactoryPrefab) as GameObject;
			PreviewFactoryController3D pfc = previewFactoryObject.GetComponent<PreviewFactoryController3D>();
			// The preview gets the build prefab through the PreviewFactoryController3D field.
			pfc.buildFactoryPrefab = buildFactoryPrefab;
			transform.parent.SendMessage("CloseBuildUI");
		}
		
		// This check runs every frame, not only on clicks. While the cursor is over the box and no
		// preview exists, it creates one popup, 50 pixels left of and 100 above the box's inset.
		// Once the cursor leaves, the popup is destroyed.
		if(guiTexture.HitTest(Input.mousePosition) && previewFactoryObject == null) {
			// Returning keeps a single popup alive while the hover lasts.
			if(infoObject)
				return;
			
			infoObject = Instantiate(infoPrefab) as GameObject;
			infoObject.guiTexture.texture = infoTexture;
			
			Rect temp = infoObject.guiTexture.pixelInset;
			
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
