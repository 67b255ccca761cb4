/*
 * Enlarges this GUITexture around its center while the mouse is over it and restores it when the
 * mouse leaves. ToggleButton can hold the enlarged size, and while it does, leaving no longer
 * shrinks the texture.
 */
using UnityEngine;

public class GUIHitSizeAnimator : MonoBehaviour {

	Rect originalPixelInset;
	Rect targetPixelInset;
	
	bool isStarted;
	bool isToggled;
	
	public float clickSize = 1.2f;
	public float clickAnimationTime = 0.1f;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (guiTexture.HitTest( Input.mousePosition ))
		{
			StartHitAnimation();
		}			
		else
		{			
			EndHitAnimation();
		}
	}
	
	public void StartHitAnimation()
	{
		// The guard makes each hover a single capture, so the original inset is recorded only from
		// the unenlarged texture.
		if (isStarted)
		{
			return;
		}
		
		isStarted = true;
		
		if (guiTexture == null)
		{
			Debug.LogError("Object has not GUITexture");
		}
		
		originalPixelInset = guiTexture.pixelInset;
		
		
		targetPixelInset.width = originalPixelInset.width * clickSize;
		targetPixelInset.height = originalPixelInset.height * clickSize;
		// Example: a width of 100 with clickSize 1.2 becomes 120, and x moves left by 10 so the
		// center stays put.
		targetPixelInset.x = originalPixelInset.x - ( targetPixelInset.width - originalPixelInset.width ) * 0.5f;
		targetPixelInset.y = originalPixelInset.y - ( targetPixelInset.height - originalPixelInset.height ) * 0.5f;
		
		guiTexture.pixelInset = targetPixelInset;
	}
	
	public void EndHitAnimation()
	{
		if (!isStarted || isToggled)
		{
			return;	
		}
		
		isStarted = false;        
		guiTexture.pixelInset = originalPixelInset;
	}
	
	public bool IsToggle()
	{
		return isToggled;
	}
	
	public void ToggleButton()
	{
		if(isToggled)
		{
			isToggled = false;
			// Uses the insets recorded by the last StartHitAnimation.
			guiTexture.pixelInset = originalPixelInset;
		}
		else
		{
			isToggled = true;
			guiTexture.pixelInset = targetPixelInset;
		}
	}
	
}
