/*
 * Clones the centre, left and five right interface prefabs at start and shifts each clone by the
 * same offset from its prefab position, so the group keeps its layout. The clones are not
 * parented, and no reference to them is kept after Start.
 */
using UnityEngine;

public class UI : MonoBehaviour {

    public GameObject UICenter;
    public GameObject UILeft;
    public GameObject UIRight01;
    public GameObject UIRight02;
    public GameObject UIRight03;
    public GameObject UIRight04;
    public GameObject UIRight05;

    // Use this for initialization
    void Start () {
        GameObject goUICenter = Instantiate(this.UICenter) as GameObject;
        GameObject goUILeft = Instantiate(this.UILeft) as GameObject;
        GameObject goUIRight01 = Instantiate(this.UIRight01) as GameObject;
        GameObject goUIRight02 = Instantiate(this.UIRight02) as GameObject;
        GameObject goUIRight03 = Instantiate(this.UIRight03) as GameObject;
        GameObject goUIRight04 = Instantiate(this.UIRight04) as GameObject;
        GameObject goUIRight05 = Instantiate(this.UIRight05) as GameObject;

        // Transform.position returns a copy, so the offset is added to a local copy and written
        // back; changing tmp alone would not move the object. For example, a prefab at (0, 0, 0)
        // ends up at (-324.269, -0.99906, -0.4277344).
        Vector3 tmp = goUICenter.transform.position;
        tmp.x += -324.269f;
        tmp.y += -0.99906f;
        tmp.z += -0.4277344f;
        goUICenter.transform.position = tmp;

        // Every panel repeats this same offset, and changing one block without the others breaks
        // their alignment.
        Vector3 tmp2 = goUILeft.transform.position;
        tmp2.x += -324.269f;
        tmp2.y += -0.99906f;
        tmp2.z += -0.4277344f;
        goUILeft.transform.position = tmp2;

        Vector3 tmp3 = goUIRight01.transform.position;
        tmp3.x += -324.269f;
        tmp3.y += -0.99906f;
        tmp3.z += -0.4277344f;
        goUIRight01.transform.position = tmp3;

        Vector3 tmp4 = goUIRight02.transform.position;
        tmp4.x += -324.269f;
        tmp4.y += -0.99906f;
        tmp4.z += -0.4277344f;
        goUIRight02.transform.position = tmp4;

        Vector3 tmp5 = goUIRight03.transform.position;
        tmp5.x += -324.269f;
        tmp5.y += -0.99906f;
        tmp5.z += -0.4277344f;
        goUIRight03.transform.position = tmp5;

        Vector3 tmp6 = goUIRight04.transform.position;
        tmp6.x += -324.269f;
        tmp6.y += -0.99906f;
        tmp6.z += -0.4277344f;
        goUIRight04.transform.position = tmp6;

        Vector3 tmp7 = goUIRight05.transform.position;
        tmp7.x += -324.269f;
        tmp7.y += -0.99906f;
        tmp7.z += -0.4277344f;
        goUIRight05.transform.position = tmp7;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
