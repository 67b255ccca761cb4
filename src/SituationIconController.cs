/*
 * Shows a status icon on the first child's material, using the IconType value as an index into
 * iconTextures. SetIconType may run before Start, because it finds the child itself.
 */
using UnityEngine;

public class SituationIconController : MonoBehaviour {
	public enum IconType {Sleep=0, Fish, Coin, Recycle, help}

	public Texture[] iconTextures;
	private IconType currentType;
	private GameObject imageObject;
	// Use this for initialization
	void Start () {
		imageObject = transform.GetChild(0).gameObject;
		imageObject.renderer.material.mainTexture = iconTextures[ (int)currentType];
	}

	public void SetIconType(IconType _type) {
		if(imageObject == null) {
			imageObject = transform.GetChild(0).gameObject;
		}

		currentType = _type;
		imageObject.renderer.material.mainTexture = iconTextures[ (int)currentType];
	}
}
