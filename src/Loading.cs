/*
 * Spins its object about Z at 10 degrees per second.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

    void Update()
    {
        this.transform.Rotate(0, 0, Time.deltaTime * 10);
    }
	
}
