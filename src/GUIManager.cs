/*
 * Builds the left and right side panels at start. Start launches one coroutine per panel, and each
 * waits for the end of the first frame before cloning its prefab at a fixed position and parenting
 * the clone under this object. Only the left panel is turned 180 degrees about Y. All five right
 * panels share one position, so they sit on top of each other.
 */
using UnityEngine;
using System.Collections;

public class GUIManager : MonoBehaviour {

    public GameObject buttonFriend;
    public GameObject buttonFriendRequest;
    public GameObject buttonQuest;
    public GameObject tools;
    public GameObject iconBuild;
    public GameObject uiCenter;
    public GameObject uiTop;
    public GameObject uiLeft;
    public GameObject uiRight01;
    public GameObject uiRight02;
    public GameObject uiRight03;
    public GameObject uiRight04;
    public GameObject uiRight05;
    public GameObject uiCursor;
    public GameObject cashButton;
    public GameObject cashButton2;
    public GameObject buttonLike;

	// Use this for initialization
	void Start () 
    {
        StartCoroutine(InitStart(uiLeft, new Vector3(-1250.923f, -3.792236f, 0)));
        StartCoroutine(InitStart(uiRight01, new Vector3(-336.058f, -81.69347f, 2.1f)));
        StartCoroutine(InitStart(uiRight02, new Vector3(-336.058f, -81.69347f, 2.1f)));
        StartCoroutine(InitStart(uiRight03, new Vector3(-336.058f, -81.69347f, 2.1f)));
        StartCoroutine(InitStart(uiRight04, new Vector3(-336.058f, -81.69347f, 2.1f)));
        StartCoroutine(InitStart(uiRight05, new Vector3(-336.058f, -81.69347f, 2.1f)));
	}

    private IEnumerator InitStart(GameObject go, Vector3 pos)
    {
        yield return new WaitForEndOfFrame();

        GameObject goPrefab;
        // The check compares references against the field, so only the uiLeft prefab gets the
        // flip.
        if (go == this.uiLeft)
        {
            goPrefab = Instantiate(go, pos, Quaternion.Euler(0, 180, 0)) as GameObject;
        }
        else
        {
            goPrefab = Instantiate(go, pos, Quaternion.identity) as GameObject;
        }
        // Parenting keeps the clone's world position but makes it move and deactivate with this
        // object.
        goPrefab.transform.parent = gameObject.transform;
    }
}
