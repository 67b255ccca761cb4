using UnityEngine;

public class UIRightScrollList01 : MonoBehaviour {
	public UIScrollList scrollList;
	
	public GameObject scrollListObject01;
	public GameObject scrollListObject02;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
