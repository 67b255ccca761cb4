/*
 * Enlarges this GUITexture around its center when StartClickAnimation is called, and restores the
 * original inset clickAnimationTime seconds later through Invoke.
 */
using UnityEngine;

public class GUIClickAnimator : MonoBehaviour {

	Rect originalPixelInset;
	Rect targetPixelInset;
	
	Rect currentPixelInset;
		
	float currentVelocity=0;
	bool isStarted;
	
	public float clickSize = 1.5f;
	public float clickAnimationTime = 0.3f;
	
	// Use this for initialization
	void Start () 
	{
		if (guiTexture == null)
		{
			Debug.LogError("Object has not GUITexture");
		}
		
		// The insets are captured once, in Start, so EndClickAnimation undoes any later move or
		// resize of the texture.
		currentPixelInset = originalPixelInset = guiTexture.pixelInset;
		
		targetPixelInset.width = originalPixelInset.width * clickSize;
		targetPixelInset.height = originalPixelInset.height * clickSize;
		// Shifts the corner by half the growth so the center stays fixed. Example: a width of 100
		// with clickSize 1.5 becomes 150, and x moves left by 25.
		targetPixelInset.x = originalPixelInset.x - ( targetPixelInset.width - originalPixelInset.width ) * 0.5f;
		targetPixelInset.y = originalPixelInset.y - ( targetPixelInset.height - originalPixelInset.height ) * 0.5f;
	}
	
	public void StartClickAnimation()
	{
		guiTexture.pixelInset = targetPixelInset;
		Invoke("EndClickAnimation", clickAnimationTime);
	}
	
	void EndClickAnimation()
	{
		guiTexture.pixelInset = originalPixelInset;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!isStarted)
		{
			return;
		}
		
		currentPixelInset.width = Mathf.SmoothDamp( currentPixelInset.width, targetPixelInset.width, ref currentVelocity, clickAnimationTime );
		currentPixelInset.height = Mathf.SmoothDamp( currentPixelInset.height, targetPixelInset.height, ref currentVelocity, clickAnimationTime );
		currentPixelInset.x = Mathf.SmoothDamp( currentPixelInset.x, targetPixelInset.x, ref currentVelocity, clickAnimationTime );
		currentPixelInset.y = Mathf.SmoothDamp( currentPixelInset.y, targetPixelInset.y, ref currentVelocity, clickAnimationTime );
		
		
		guiTexture.pixelInset = currentPixelInset;
	}
}
