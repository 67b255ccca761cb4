/*
 * Quits the application when its button is clicked.
 */
using UnityEngine;

public class Exit_Button : MonoBehaviour {


	public void	ClickButton()
	{
		
		Application.Quit();
		
	}//ClickButton()
	
	
}//Exit_Button
