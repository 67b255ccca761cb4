/*
 * All three methods have empty bodies, so the component does nothing.
 */
using UnityEngine;

public class Button_Login : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	private void ClickButton() {
	}	
}
