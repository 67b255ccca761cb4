/*
 * Moves a 2D harbor preview onto the ground tile or building under the pointer and tints it red
 * when any child probe rejects the spot. A left click on a valid spot spawns buildHarborPrefab and
 * removes the preview, and a right click cancels it. Each frame with a valid hit runs move, build
 * check and rotate check in that order.
 */
using UnityEngine;

public class PreviewHarborController : MonoBehaviour {
	
	public GameObject buildHarborPrefab;
	
	private RaycastHit hitInfo;
	
	private HarborTileChecker[] tileCheckers;
	private Color originalColor;
	
	// Use this for initialization
	void Start () {
		// One slot per child, in child order. A child without a HarborTileChecker leaves its slot
		// null.
		tileCheckers = new HarborTileChecker[transform.childCount];
		for(int i = 0; i < transform.childCount; i++) {
			tileCheckers[i] = transform.GetChild(i).GetComponent<HarborTileChecker>();
		}
		
		// Kept so that the red tint can be undone once the spot becomes valid again.
		originalColor = renderer.material.color;
	}
	
	// Update is called once per frame
	void Update () {
		Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(r, out hitInfo)) {
			if(hitInfo.collider.tag == "GroundTile" || hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("Building")) {
				MovePreview();
				PossibleBuildCheck();
				RotateCheck();
			}
		}
		
		if(Input.GetMouseButtonDown(1)) {
			Destroy(gameObject);
			return;
		}
	}
	
	public void SetBuildPrefab(GameObject _buildHarborPrefab) {
		buildHarborPrefab = _buildHarborPrefab;
	}
	
	void MovePreview () {
		Vector3 v = hitInfo.collider.transform.position;
		// Lifted 10 units toward negative z, which is toward the camera side under the depth
		// scheme used at placement.
		v.z -= 10.0f;
		transform.position = v;
	}
	
	void PossibleBuildCheck() {

		bool isCreated = true;

		foreach(HarborTileChecker checker in tileCheckers) {
			// All probes must pass. One failing probe marks the whole spot invalid.
			isCreated &= checker.CheckTile();
		}

		if(isCreated) {
			renderer.material.color = originalColor;
		}
		else {
			Color c = originalColor;
			// Only the red channel is raised to 1; green, blue and alpha keep their original
			// values.
			c.r = 1.0f;
			renderer.material.color = c;
		}
		
		if(Input.GetMouseButtonDown(0)) {

			if(isCreated) {

				// Starting from 0 and keeping the lowest probe depth means the harbor is placed
				// one unit beyond the deepest ground tile. For example, depths -2 and -4 put it at
				// z -5.
				float bestDepth = 0.0f;

				foreach(HarborTileChecker checker in tileCheckers) {

					float depth = checker.BestDepth();

					if(bestDepth > depth) {
						bestDepth = depth;
					}
				}

				Debug.Log("Best Depth : " + bestDepth);

				Vector3 v = hitInfo.collider.transform.position;
				v.z = bestDepth - 1.0f;
				Instantiate(buildHarborPrefab, v, transform.rotation);
				Destroy(gameObject);

			}

		}
	}
	
	void RotateCheck() {

		bool isRotateAble = true;

		foreach(HarborTileChecker checker in tileCheckers) {
			isRotateAble &= checker.RotateCheck();
		}

		if(isRotateAble) {
			// Whenever every probe allows rotation, the preview swaps between 0 and 180 degrees
			// about y. This repeats on every frame in which the condition holds.
			if(Mathf.Approximately(transform.rotation.eulerAngles.y, 0.0f)) {
				transform.rotation = Quaternion.AngleAxis(180.0f, Vector3.up);
			}
			else {
				transform.rotation = Quaternion.AngleAxis(0.0f, Vector3.up);
			}
		}
	}
}
