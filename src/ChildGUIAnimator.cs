/*
 * Keeps child GUITextures moving with this object's GUITexture while a named animation plays. It
 * does this by adding the parent's pixelInset offset from its recorded start to each child's
 * recorded start. StartGUIAnimation records the insets and plays the clip; Update copies the
 * offset each frame and sends EndGUIAnimation when the clip stops or reaches its end.
 */
using UnityEngine;

public class ChildGUIAnimator : MonoBehaviour {
	UnityEngine.GUITexture[] childGUITexture;
	Rect[] originalChildPixelInsets;
	Rect originalPixelInset;
	
	bool isStarted;
	string animationName;
	// Use this for initialization
	void Start () {
	}
	
	void OnEnable()
	{
		RefreshChild();
	}
	
	/// <summary>
	/// Every direct child must have a GUITexture. The arrays are rebuilt on each call, so children
	/// added since the last call are included.
	/// </summary>
	void RefreshChild()
	{
		childGUITexture = new UnityEngine.GUITexture[transform.childCount];
		originalChildPixelInsets = new Rect[transform.childCount];
		
		for (int i=0; i< transform.childCount; i++)
		{
			childGUITexture[i] = transform.GetChild(i).transform.guiTexture;
			originalChildPixelInsets[i] = childGUITexture[i].pixelInset;
		}
		
		originalPixelInset = guiTexture.pixelInset;
	}
	
	public void StartGUIAnimation(string _animationName)
	{
		RefreshChild();
		animationName = _animationName;
		animation.Play( _animationName );
		isStarted = true;		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!isStarted)
		{
			return;
		}
		
		if (!animation.isPlaying || animation[animationName].normalizedTime >= 1.0f )
		{
			isStarted = false;
			SendMessage("EndGUIAnimation", SendMessageOptions.DontRequireReceiver);
			return;
		}
		
		Rect currentRectPixelInset = guiTexture.pixelInset;
		
		// Example: if the parent inset moves from x 100 to 130, changedPosition.x is -30 and each
		// child's x becomes its original value plus 30.
		Vector2 changedPosition = new Vector2(originalPixelInset.x - currentRectPixelInset.x, originalPixelInset.y - currentRectPixelInset.y);
		
		if (changedPosition.sqrMagnitude > 0)
		{
			// Sent every frame while the parent is away from its start, without
			// DontRequireReceiver.
			SendMessage("SetActiveChild", true);
		}
		
		for (int i=0; i < childGUITexture.Length; i++)
		{
			Rect childPixelInset = childGUITexture[i].pixelInset;
			
			childPixelInset.x = originalChildPixelInsets[i].x - changedPosition.x;
			childPixelInset.y = originalChildPixelInsets[i].y - changedPosition.y;
			childGUITexture[i].pixelInset = childPixelInset;
		}
	}
}
