/*
 * Holds a completion flag that only Completed sets; nothing here clears it.
 */
using UnityEngine;

public class Builded : MonoBehaviour {
	bool isComplete;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Completed()
	{
		this.isComplete = true;
	}
}
