using UnityEngine;
using LitJson;

public class singletonex : MonoBehaviour {
	// Use this for initialization
	void Start () { 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
