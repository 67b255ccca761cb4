using UnityEngine;

[System.Serializable]
public class RenderQueue : MonoBehaviour {
    
    public int queueIndex = -10;
	// Use this for initialization
	void Start () {

        renderer.enabled = false;

// 모든 material을 뒤져서 queue number를 조절해 줍시다.
        foreach (Material mat in renderer.materials)
        {
            mat.renderQueue -= queueIndex;
        }

        renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
