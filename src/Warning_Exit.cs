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
				if(Input.GetTouch(0).Equals("Warning_Button_Confirm"))
				{
					Application.Quit();
				}
				if(Input.GetTouch(0).Equals("Warning_Button_Cancel"))
				{
					Destroy (gameObject);
				}
			}
		}
	}
}
