using UnityEngine;

public class Tool : MonoBehaviour {
	
	public GameObject toolIcon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ToolIcon() {
		GameObject go = Instantiate(toolIcon) as GameObject;
		
	}
}
