/*
 * Every frame, casts a ray from the mouse through the main camera into the world, and another
 * through the second listed camera into the interface. The latest hits are stored in public fields
 * for other scripts to read.
 */
using UnityEngine;

public class RaycastController : MonoBehaviour {


    private Ray ray = new Ray();
    private RaycastHit hitInfo = new RaycastHit();

    public RaycastHit hit;
    public RaycastHit[] hitInfos;

    private Ray guiRay = new Ray();
    private RaycastHit guiHitInfo = new RaycastHit();
    public RaycastHit guiHit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        this.Raycast();
        this.GuiRaycast();
	}


    void Raycast()
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // When nothing is hit, hit is left at its default value, so its collider reads as null.
        Physics.Raycast(ray, out this.hit);
    }

    void RaycastAll()
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        hitInfos = Physics.RaycastAll(ray);
    }

    void GuiRaycast()
    {
        // Needs at least two enabled cameras; index 1 is whichever camera Unity lists second.
        guiRay = Camera.allCameras[1].ScreenPointToRay(Input.mousePosition);
        Physics.Raycast(guiRay, out this.guiHit);
    }
}
