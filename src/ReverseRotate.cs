/*
 * Resets the object's rotation at start, then spins it about the z axis on each physics step at a
 * rate chosen by its name.
 */
using UnityEngine;

public class ReverseRotate : MonoBehaviour {	
	void Start () {
		gameObject.transform.rotation = Quaternion.identity;
	}
	
	void FixedUpdate()
	{
		if(gameObject.name=="BoxEventResultReverse")
		{
			// With a 0.02 s step this turns -0.08° per step; the tutorial pointers turn -4.98° and
			// all other objects turn +0.06°.
			transform.Rotate(0,0, Time.deltaTime-0.1f);
		}
		else if(gameObject.name=="Tutorial_Pointer" || 
		        gameObject.name=="Tutorial_Pointer(Clone)" || 
		        gameObject.name=="Tutorial_Pointer_MainCamera" || 
		        gameObject.name=="Tutorial_Pointer_MainCamera(Clone)" || 
		        gameObject.name=="Tutorial_Pointer_Build(Clone)" )
		{
			transform.Rotate(0,0, Time.deltaTime-5.0f);
		}
		else
		{
			transform.Rotate(0,0, Time.deltaTime*3);
		}
	}
}
