/*
 * Forwards cash or coin clicks to the expansion warning controller.
 */
using UnityEngine;

public class ButtonBuyExpand : MonoBehaviour {

	public WarningExpandController wec;
	
	void ButtonCash()
	{
		wec.BuyTileCash();
	}
	
	void ButtonCoin()
	{
		wec.BuyTileCoin();
	}
}
