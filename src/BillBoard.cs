/*
 * Turns this object each frame to face the same way as the main camera.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        transform.forward = Camera.mainCamera.transform.forward;
    }
}
