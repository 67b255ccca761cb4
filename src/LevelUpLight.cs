/*
 * Spins its object about Z at 5 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class LevelUpLight : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {	
	}
	
	// Update is called once per frame
	void Update () 
    {
        transform.Rotate(0, 0, Time.deltaTime * 5);
	}
}
