/*
 * Hides rebarObject at Start until RebarEnable shows it; rebarObject must be assigned.
 */
using UnityEngine;

public class BuildingAnimator : MonoBehaviour {
	public GameObject	rebarObject;

	// Use this for initialization
	void Start () {
		rebarObject.active = false;
	}

	void RebarEnable()
	{
		rebarObject.active = true;
	}
}
