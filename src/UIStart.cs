/*
 * At start, deactivates every active UIRight-tagged object with its children, so the right panels
 * begin hidden until a UILeft button opens one.
 */
using UnityEngine;

public class UIStart : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        GameObject[] rightPanel = GameObject.FindGameObjectsWithTag("UIRight");
        for (int i = 0; i < rightPanel.Length; i++)
        {
            rightPanel[i].SetActiveRecursively(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
