/*
 * Build-menu box that, on a click it can afford, charges the cost, spawns a preview tile and asks
 * the parent to close the build UI.
 */
using UnityEngine;

public class TileBoxController : MonoBehaviour {
	public Texture infoTexture;
	public GameObject infoPrefab;
	public GameObject previewTilePrefab;
	private GameObject previewTileObject;
	
	CostBehaviour cost;
	
	// Use this for initialization
	void Start () {
		cost = GetComponent<CostBehaviour>();
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			
			if (guiTexture.HitTest(Input.mousePosition)) {
				
				// While a preview tile exists, further clicks neither charge nor spawn another.
				if (previewTileObject)
					return;
				if (!cost.IsPossibleBuy())
					return;
				cost.Buy();
				
				previewTileObject = Instantiate(previewTilePrefab) as GameObject;
				transform.parent.SendMessage("CloseBuildUI");
			}
		}
	}
	
}
