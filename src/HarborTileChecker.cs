/*
 * Checks the tile under one probe that sits as a child of a harbor preview. It casts a ray through
 * the probe and reports whether the spot is free of buildings and matches the required ground or
 * sea. checkType decides which kind of tile counts as placeable, and the two rotate flags control
 * what RotateCheck returns.
 */
using UnityEngine;

public class HarborTileChecker : MonoBehaviour {

	public enum TileType {
		SEA,
		GROUND
	};
	
	public TileType checkType;
	public bool isRotateCheckType = false;
	public bool isExcludeRotateType = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision) {
		Debug.Log(collision);
	}

	public bool CheckTile() {

		Vector3 v = transform.position;
		// The ray starts 999 units lower on world y and runs along transform.up, so it reaches
		// everything in that line. Any hit on the Building layer rejects the spot before tiles are
		// considered.
		v.y -= 999.0f;
		Ray r = new Ray(v, transform.up);

		RaycastHit[] hitList = Physics.RaycastAll(r);

		foreach(RaycastHit hit in hitList) {
			if(hit.transform.gameObject.layer == LayerMask.NameToLayer("Building")) {
				return false;
			}
		}

		// A GROUND probe passes on the first GroundTile it hits. A SEA probe fails on any
		// GroundTile. With no ground hit at all, SEA passes and GROUND fails.
		foreach(RaycastHit hit in hitList) {

			if(checkType == TileType.GROUND) {

				if(hit.transform.gameObject.tag == "GroundTile") {
					return true;
				}
			}
			else if(checkType == TileType.SEA) {
				if(hit.transform.gameObject.tag == "GroundTile") {
					return false;
				}
			}
		}

		// 아무것도 없는 곳에 SEA는 설치 가능
		if(checkType == TileType.SEA) {
			return true;
		}

		return false;


	}


	/// <summary>
	/// Returns the lowest z among the GroundTile hits, but never more than 0 because the search
	/// starts at 0. For example, tiles at z -3 and -5 give -5, while only a tile at z 2 gives 0.
	/// </summary>
	public float BestDepth() {


		Vector3 v = transform.position;
		v.z -= 999.0f;
		Ray r = new Ray(v, Vector3.forward);

		RaycastHit[] hitList = Physics.RaycastAll(r);

		float minValue = 0.0f;

		foreach(RaycastHit hit in hitList) {

			if(hit.transform.gameObject.tag == "GroundTile") {

				if(minValue > hit.transform.position.z) {
					minValue = hit.transform.position.z;
				}
			}
		}

		return minValue;
	}

	/// <summary>
	/// A probe without isRotateCheckType always allows rotation. Otherwise, ground under the probe
	/// allows it only for exclude types, and no ground allows it only for the other types.
	/// </summary>
	public bool RotateCheck() {

		if(!isRotateCheckType) {
			return true;
		}

		Vector3 v = transform.position;
		v.y -= 999.0f;
		Ray r = new Ray(v, transform.up);

		RaycastHit[] hitList = Physics.RaycastAll(r);
		foreach(RaycastHit hit in hitList) {

			if(hit.transform.tag == "GroundTile") {
				if(isExcludeRotateType) {
					return true;
				}
				else {
					return false;
				}
			}
		}

		if(isExcludeRotateType) {
			return false;
		}
		else {
			return true;
		}
	}
}
