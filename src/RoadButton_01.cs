/*
 * On click, spawns a road preview from the prefab at the prefab's own position and rotation; the
 * clone is not kept.
 */
using UnityEngine;

public class RoadButton_01 : MonoBehaviour {

    public GameObject previewRoadPrefab;


    // Use this for initialization
    void Start () {
    }
	
    // Update is called once per frame
    void Update () {
    }

    public void ClickButton()
    {
        GameObject previewRoad = Instantiate(previewRoadPrefab) as GameObject;
    }
}
