/*
 * Flies a reward icon GUITexture from its current inset toward a screen point chosen by scene and
 * object name, then destroys it. StartAnimation records the starting inset, sets z to 1.2 and
 * plays audioClip. Update eases the inset with SmoothDamp and, once the speed falls below 10,
 * schedules EndAnimation after getAnimation's length.
 */
using UnityEngine;

public class GUIMoveAnimator : MonoBehaviour {
	
	Vector3 refVelocity;
	/// <summary>
	/// This off-screen default stays in place when neither the scene nor the name matches.
	/// </summary>
	Vector3 endPosition = new Vector3(100000,100000,0);
	public AnimationClip getAnimation;
	
	Vector3 currentPosition;
	bool isStarted=false;
	
	public AudioClip audioClip;
	
	// Use this for initialization
	void Start () 
	{
		if (Application.loadedLevelName == "Level" )
		{
			
			if ( this.gameObject.name == "ExpIconGUI(Clone)")
			{
				// The math is integer pixel math. Example: a 1000 by 600 screen gives x = 500 -
				// 470 = 30 and y = 534.
				endPosition.x = Screen.width / 2 - Screen.width * 47/100;
				endPosition.y = Screen.height * 89 / 100;
			}
			
			else if ( this.gameObject.name == "CoinIconGUI(Clone)")
			{
				endPosition.x = Screen.width / 2 - Screen.width * 22/100;
				endPosition.y = Screen.height * 90 / 100;
			}
			
			else if ( this.gameObject.name == "FishIconGUI(Clone)")
			{
				endPosition.x = Screen.width / 2 + Screen.width*4/100;
				endPosition.y = Screen.height * 88 / 100;
			}
			
			else if ( this.gameObject.name == "CashIconGUI(Clone)")
			{
				endPosition.x = Screen.width /2 + Screen.width * 29/100;
				endPosition.y = Screen.height * 88 / 100;
			}
			
		}
		
		if (Application.loadedLevelName == "LevelFriend" )
		{
			// Applies to every object in this scene, whatever its name.
			endPosition.x = Screen.width /2 + Screen.width * 4/10;
			endPosition.y = Screen.height * 5 / 100;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!isStarted)
		{
			return;
		}
		
		currentPosition = Vector3.SmoothDamp(currentPosition, endPosition, ref refVelocity, 0.2f);
			
		guiTexture.pixelInset = new Rect(
		   	currentPosition.x,
		    currentPosition.y,
		    guiTexture.pixelInset.width,
		    guiTexture.pixelInset.height
		    );
		
		if (refVelocity.magnitude < 10.0f)
		{
			Invoke ("EndAnimation", animation[getAnimation.name].length);
		}
	}
	
	void EndAnimation()
	{
		GameObject.Destroy ( gameObject );
	}
	
	public void StartAnimation()
	{
		
		isStarted = true;	
		currentPosition = new Vector3(guiTexture.pixelInset.x, guiTexture.pixelInset.y, 0);
		Vector3 tempPositionV = transform.position;
		tempPositionV.z = 1.2f;
		transform.position = tempPositionV;
			
		audio.PlayOneShot(audioClip);	
	}
}
