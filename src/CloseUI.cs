/*
 * Toggles a quit prompt with the Escape key. While it is shown, an immediate-mode window is drawn
 * and a button labelled X quits the application.
 */
using UnityEngine;

public class CloseUI : MonoBehaviour {
	
	//-----------------------------------------------------------------------------------
	private Rect btnRect;
	private bool showExit;
	public GameObject Warning_exit;

	//-----------------------------------------------------------------------------------
	// Use this for initialization
	void Start () {	
		
	}
	
	//-----------------------------------------------------------------------------------
	// Update is called once per frame
	void Update () {
		// GetKeyUp reports once per release, so each Escape press flips the prompt on or off
		// exactly once.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			showExit = !showExit;
			
		}
	}
	
	//-----------------------------------------------------------------------------------
	void OnGUI() {
		if (showExit) {
			GUI.Window(1, new Rect(10, 10, 200, 100), WinProc, "종료하시겠습니까?");
		
			if (GUI.Button(btnRect, "X")) {
				Application.Quit();
			}
		}
	}
	
	//-----------------------------------------------------------------------------------
	void WinProc(int id) {
		// btnRect keeps its default value until this window callback first runs.
		btnRect = new Rect(10, 10, 80, 80);
	}
}
