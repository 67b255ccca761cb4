/*
 * Watches for a single-touch release each frame and raycasts from the main camera to find which
 * button was hit; confirm quits the app and cancel removes this panel.
 */
using UnityEngine;

public class Warning_Exit : MonoBehaviour
{
	public GameObject CancelPrefab;
	public GameObject ConfirmPrefab;

	void Update () 
	{
		if(Input.touchCount==1)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Ended)
			{
				RaycastHit hit;
				string touched = "";
				if(Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out hit))
				{
					touched = hit.collider.gameObject.name;
				}
				if(touched.Equals("Warning_Button_Confirm"))
				{
					Application.Quit();
				}
				if(touched.Equals("Warning_Button_Cancel"))
				{
					Destroy (gameObject);
				}
			}
		}
	}
}
