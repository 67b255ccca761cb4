/*
 * Switches all direct children on when this object is enabled, unless isEnableActive is false, and
 * switches them all off whenever it is disabled.
 */
using UnityEngine;

public class ChildActivator : MonoBehaviour {
	
	public bool isEnableActive = true;
	
	// Use this for initialization
	void Start () {
	
	}
	private void OnEnable()
	{
		if(isEnableActive == false)
			return;
		
		SetActiveChild(true);
	}
	
	private void OnDisable()
	{
		SetActiveChild(false);
	}
	
	public void SetActiveChild(bool _isActive)
	{
		for(int i =0; i < this.transform.childCount; i ++)
		{
			Transform child = this.transform.GetChild(i);
			child.gameObject.active = _isActive;
		}
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
