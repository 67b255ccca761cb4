/*
 * Positions a group of GUI images and texts beside a world point on screen. SetOriginalPosition
 * records each element's starting pixel offset once. Every SetInfomationPosition call then places
 * each element at that recorded offset plus the point's screen position, so repeated calls do not
 * pile up.
 */
using UnityEngine;

public class InfomationController : MonoBehaviour {
	public GUITexture[] images;
	public GUIText[] texts;
	private Vector2[] originalPositionImages;
	private Vector2[] originalPositionTexts;

	// Use this for initialization
	void Start () {
		SetOriginalPosition();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Runs its body only once. After both arrays exist it returns, so later offsets are never
	/// recorded as originals.
	/// </summary>
	void SetOriginalPosition() {
		if(originalPositionImages != null && originalPositionTexts != null) {
			return;
		}

		originalPositionImages = new Vector2[ images.Length ];
		originalPositionTexts = new Vector2[ texts.Length ];

		for(int i = 0; i < images.Length; i++) {
			originalPositionImages[i].x = images[i].pixelInset.x;
			originalPositionImages[i].y = images[i].pixelInset.y;
		}

		for(int i = 0; i < texts.Length; i++) {
			originalPositionTexts[i].x = texts[i].pixelOffset.x;
			originalPositionTexts[i].y = texts[i].pixelOffset.y;
		}
	}

	/// <summary>
	/// Calls SetOriginalPosition first, so it also works if invoked before Start. Example: an
	/// original of (10, 5) and a screen point of (300, 100) give (240, 325) after the -70 and +220
	/// shifts.
	/// </summary>
	public void SetInfomationPosition(Vector3 _position) {
		SetOriginalPosition();

		// ワールド座標を基点に、スクリーン座標を逆算して設定する
		Vector3 screenPos = Camera.main.WorldToScreenPoint( _position );
		for(int i = 0; i < images.Length; i++) {
			Rect rect = images[i].pixelInset;
			rect.x = originalPositionImages[i].x + screenPos.x - 70;
			rect.y = originalPositionImages[i].y + screenPos.y + 220;
			images[i].pixelInset = rect;
		}

		for(int i = 0; i < texts.Length; i++) {
			Vector2 pos = texts[i].pixelOffset;
			pos.x = originalPositionTexts[i].x + screenPos.x - 70;
			pos.y = originalPositionTexts[i].y + screenPos.y + 220;
			texts[i].pixelOffset = pos;
		}
	}
}
