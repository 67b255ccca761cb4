/*
 * Floats a SpriteText 60 units up in world space with a 0.5 s SmoothDamp while fading its alpha
 * toward 0, and destroys the object 3 seconds after Start.
 */
using UnityEngine;

public class GUITextUpAndTransprentAnimator : MonoBehaviour {
	Vector3 currentVelocity = Vector3.zero;
	float currentVelocityColor=0;
	Vector3 targetPosition;
	
	SpriteText st;
	Vector3 position;
	
	// Use this for initialization
	void Start () 
	{
		targetPosition = new Vector3( transform.position.x, transform.position.y + 60.0f, transform.position.z);
		
		GameObject.Destroy(this.gameObject, 3.0f);
		
		st = (SpriteText)this.gameObject.GetComponent("SpriteText");
	} 
	
	void Update () 
	{
		Vector3 positionV = new Vector3(st.transform.position.x, st.transform.position.y, st.transform.position.z);
		
		positionV = Vector3.SmoothDamp( st.transform.position, targetPosition, ref currentVelocity, 0.5f );
		st.transform.position = positionV;
		
		Color c = st.color;
		// Alpha eases toward 0 with its own velocity and a slower 1 s smoothing time.
		c.a = Mathf.SmoothDamp( c.a, 0, ref currentVelocityColor, 1f);
		st.color = c;
	}
	
}
