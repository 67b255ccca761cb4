/*
 * Remembers across sessions which child colliders were destroyed, storing 0 or 1 in PlayerPrefs
 * under prefixTag plus the child's index, and destroys those children again on Start.
 */
using UnityEngine;

public class DecoStrorage : MonoBehaviour {

	Collider[] childDecoObjects;

	public string prefixTag;

	// Use this for initialization
	void Start () {
		childDecoObjects = GetComponentsInChildren<Collider>();

		this.LoadData();
	}

	void OnDestroy () {
		this.SaveData();
	}

	void SaveData () {
		for (int i = 0; i < childDecoObjects.Length; i++) {
			// A destroyed child compares equal to null in Unity, so it is saved as 0.
			if (childDecoObjects[i] == null) {
				PlayerPrefs.SetInt(prefixTag + i, 0);
			} else {
				PlayerPrefs.SetInt(prefixTag + i, 1);
			}
		}
	}

	void LoadData () {
		for (int i = 0; i < childDecoObjects.Length; i++) {
			if (PlayerPrefs.HasKey(prefixTag + i)) {
				int enable = PlayerPrefs.GetInt(prefixTag + i);

				if (enable == 0) {
					Destroy(childDecoObjects[i].gameObject);
				}
			} else {
				continue;
			}
		}
	}
}
