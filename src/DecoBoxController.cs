/*
 * Buys a deco when its GUI texture is clicked. Nothing happens while a preview already exists or
 * while CostBehaviour reports it can't be bought. Otherwise it pays, spawns the preview and asks
 * the parent to close the build UI.
 */
using UnityEngine;

public class DecoBoxController : MonoBehaviour {

	public Texture infoTexture;
	public GameObject infoPrefab;
	public GameObject previewDecoPrefab;
	
	private GameObject infoObject;
	private GameObject previewDecoObject;

	CostBehaviour cost;

	// Use this for initialization
	void Start () {
		cost = GetComponent<CostBehaviour>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
			if(previewDecoObject)
				return;
			if(!cost.IsPossibleBuy())
				return;
			cost.Buy();

			previewDecoObject = Instantiate(previewDecoPrefab) as GameObject;
			
			transform.parent.SendMessage("CloseBuildUI");
		}
	}
}
