/*
 * Unloads unused assets one minute after start and then every five minutes, by rescheduling itself
 * each time.
 */
using UnityEngine;

public class ResourceKiller : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke("AssetRelease", 60f);
	}
	
	void AssetRelease() {
		Resources.UnloadUnusedAssets();
		Invoke("AssetRelease", 5*60f);
	}
}
