/*
 * Spins its object 4 degrees about the local z axis every physics step, using a transform cached
 * in Awake.
 */
using UnityEngine;

public class LoadingIcon : MonoBehaviour {
	
	Transform m_Transform;
	Vector3   m_RotateVector;
	
	void Awake()
	{
		m_Transform 	= transform;
		m_RotateVector 	= new Vector3(0, 0, 4);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate()
	{
		m_Transform.Rotate(m_RotateVector);
	}
}
