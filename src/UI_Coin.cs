/*
 * Shows the coin amount as plain decimal text.
 */
using UnityEngine;

public class UI_Coin : MonoBehaviour {
	
	public SpriteText Text_Coin;
	
	void Start() {
	}
	
	public void SetCoin(int value) {
		Text_Coin.Text = value.ToString();
	}
}
