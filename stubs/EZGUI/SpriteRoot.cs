// Stand-in for the EZ GUI kit's sprite classes (SpriteManager 2 part; not the kit): SpriteRoot, SpriteBase,
// Sprite and PackedSprite keep the size, hidden flag and sheet cell the game's code sets (no animation is played).
using UnityEngine;

public class SpriteRoot : MonoBehaviour {
	public float width;
	public float height;

	private bool m_hidden;

	// Marks the sprite hidden or shown; the object stays active.
	public void Hide(bool tf) {
		m_hidden = tf;
	}

	public bool IsHidden() {
		return m_hidden;
	}
}

public class SpriteBase : SpriteRoot {
	// Nothing is animated here.
	public void PlayAnim(int index) {
	}
}

public class Sprite : SpriteBase {
	public Vector2 lowerLeftPixel;
	public Vector2 pixelDimensions;

	public void SetLowerLeftPixel(int x, int y) {
		lowerLeftPixel = new Vector2(x, y);
	}
}

public class PackedSprite : SpriteBase {
}
