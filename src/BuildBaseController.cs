/*
 * Relays messages for a build panel: it stores the object that opened it, asks that object to
 * restore its toolbox, passes close requests to closeIconObject, and toggles each direct child's
 * components.
 */
using UnityEngine;

public class BuildBaseController : MonoBehaviour {
	
	GameObject buildBaseOBject;
	public GameObject closeIconObject;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetBuildBase(GameObject _buildBase)
	{
		buildBaseOBject = _buildBase;
	}
	
	public void BuildBaseActive()
	{
		// Needs SetBuildBase to have run first, or buildBaseOBject is null.
		buildBaseOBject.SendMessage("ActiveToolBox");
	}
	
	public void CloseBuildUI()
	{
		closeIconObject.SendMessage("CloseBuildBase");
	}

	public void EndGUIAnimation()
	{
		foreach (Transform child in transform) {
			child.gameObject.SendMessage("ActiveComponent", SendMessageOptions.DontRequireReceiver);
		}

	}

	public void ChildDeactiveCompnent()
	{
		foreach (Transform child in transform) {
			child.gameObject.SendMessage("DeactiveComponent", SendMessageOptions.DontRequireReceiver);
		}
	}
}
