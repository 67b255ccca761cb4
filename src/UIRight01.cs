/*
 * Button spawns the right panel prefab at a fixed world position and keeps the clone in uiRight.
 */
using UnityEngine;

public class UIRight01 : MonoBehaviour {

    public GameObject UIRightpanel01;
    GameObject uiRight;

    void Button()
    {
        uiRight = Instantiate(UIRightpanel01, new Vector3(-704.0419f, -80.6944f, 1.172266f), Quaternion.identity) as GameObject;
    }
}
