using UnityEngine;

public class NotEnoughController : MonoBehaviour {
	// 0 : index_EnoughCoin // 1 : index_EnoughFish // 2 : index_EnoughCash // 3 : index_EnoughExp
	public GameObject[] warning_prefab;

	// Update is called once per frame
	void Update () {
		if(!animation.isPlaying && Input.GetMouseButtonDown(0)) {
			Destroy(gameObject, animation["NotEnoughHide"].length);
		}
	}

	public void StartNotEnoughAnimation(int _enoughCode) {
		GameObject clone = Instantiate( warning_prefab[ _enoughCode ] ) as GameObject;
		Destroy( clone, 5f );
	}
}
