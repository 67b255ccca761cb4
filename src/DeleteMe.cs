/*
 * Destroys its own game object two seconds after it starts.
 */
using UnityEngine;

public class DeleteMe : MonoBehaviour {
	void Start() {
		Invoke("Delete", 2f);
	}
	
	void Delete() {
		Destroy(gameObject);
	}
}
