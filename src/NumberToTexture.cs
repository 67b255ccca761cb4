/*
 * Displays an integer as a row of digit images: one GUITexture child per digit, with
 * numberTextures indexed by digit value. SetNumber destroys the previous digits before creating
 * new ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class NumberToTexture : MonoBehaviour {
	public Vector2 position;
	public Texture[] numberTextures;
	public Vector2 textSize;
	public float charSpace;
	public bool isLeft;

	private List<GameObject> numberObjects = new List< GameObject >();

	// Use this for initialization
	void Start () {
		if(numberTextures.Length <= 0) {
			return;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// With zero x and y scale, the GUITexture is sized by pixelInset alone. A zero textSize falls
	/// back to the texture's own size. A zero charSpace is set once, from the first digit texture's
	/// width.
	/// </summary>
	GameObject CreateNumberObject(int _textureIndex) {
		Texture texture = numberTextures[ _textureIndex ];

		GameObject clone = new GameObject();
		clone.AddComponent<GUITexture>();
		clone.transform.localScale = new Vector3(0, 0, 1);
		clone.guiTexture.texture = texture;
		clone.layer = 9;

		Rect rect;
		if(textSize.sqrMagnitude > 0) {
			rect = new Rect(position.x, position.y, textSize.x, textSize.y);
		} else {
			rect = new Rect(position.x, position.y, texture.width, texture.height);
		}

		clone.guiTexture.pixelInset = rect;
		clone.transform.parent = transform;
		clone.transform.position = transform.position;
		clone.name = _textureIndex.ToString();

		if(charSpace == 0) {
			charSpace = texture.width;
		}

		return clone;
	}

	/// <summary>
	/// Each character is parsed as a digit, so the number must be non-negative. Right alignment
	/// ends the last digit at position.x: 472 with charSpace 20 puts the 4, 7 and 2 at x - 40, x -
	/// 20 and x.
	/// </summary>
	public void SetNumber(int _number) {
		if(numberTextures.Length <= 0) {
			return;
		}

		foreach(GameObject object1 in numberObjects) {
			Destroy(object1);
		}
		numberObjects.Clear();

		string numberString = _number.ToString();
		for(int i = 0; i < numberString.Length; i++) {
			int table = int.Parse(numberString[i].ToString());
			GameObject clone = CreateNumberObject(table);

			Rect rect = clone.guiTexture.pixelInset;
			if(isLeft) {
				rect.x += charSpace * i;
			} else {
				rect.x -= charSpace * (numberString.Length - i - 1);
			}
			clone.guiTexture.pixelInset = rect;

			numberObjects.Add(clone);
		}
	}
}
