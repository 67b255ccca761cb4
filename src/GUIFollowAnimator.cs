/*
 * Each frame, places this GUITexture's inset at followObject's screen position from the main
 * camera, offset 20 pixels left and down; it does nothing while no object is set.
 */
using UnityEngine;

public class GUIFollowAnimator : MonoBehaviour {

	public GameObject followObject;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( followObject == null)
		{
			return;
		}
	
		Vector3 followObjectPosition = UnityEngine.Camera.main.WorldToScreenPoint(followObject.transform.position);
		
		Rect rectPixelInset = guiTexture.pixelInset;
		
		rectPixelInset.x = followObjectPosition.x - 20;
		rectPixelInset.y = followObjectPosition.y - 20;
		
		guiTexture.pixelInset = rectPixelInset;
	}
	
	public void SetFollowObject( GameObject _obj )
	{
		followObject = _obj;
	}
}
