/*
 * Hides the system cursor and draws the selected texture at the mouse on each GUI pass. GUI y runs
 * downward, hence Screen.height minus the mouse y, and offsetX and offsetY shift the hotspot.
 */
using UnityEngine;

public class UseCustomCursor : MonoBehaviour {

	public enum CursorType { Normal, Rotate, Move, Delete, Inven };
	
	public Texture2D[] cursor;
	public float offsetX;
	public float offsetY;
	int currentCursor;
	
	// Use this for initialization
	void Start () {
		Screen.showCursor = false;
		SetCursor(CursorType.Normal);
	}
	
	void OnGUI () {
		GUI.Label (new Rect(
			Input.mousePosition.x - offsetX, 
			Screen.height-Input.mousePosition.y - offsetY, 
			cursor[currentCursor].width, 
			cursor[currentCursor].height
			), cursor[currentCursor]);
	}
	
	public void SetCursor( CursorType _type )
	{
		// The enum value indexes cursor, so the array needs a texture for each type used, with
		// Normal at index 0.
		currentCursor = (int)_type;
	}
}
