/*
 * Sets the coin and cash prices for one locked tile expansion and carries out the purchase in
 * whichever currency the player picks. Start finds the PlayerManager by tag and the CostBehaviour
 * on this object, then fills the coin and cash fields from price tables. Each table is indexed by
 * the player's ground or sea expansion count. The table is chosen by whether the parent object's
 * name contains "Ground" or "Sea". Each buy method loads one price into CostBehaviour and zeroes
 * the other currency. If the purchase is affordable, it hands the same amounts to the parent's
 * LockTile, charges, and expands.
 */
using UnityEngine;
using System.Xml.XPath;
using System.Xml.Serialization;
using System;

public class WarningExpandController : MonoBehaviour {

	private PlayerManager playerManager;
	public SpriteText coinText;
	public SpriteText cashText;
	
	/// <summary>
	/// Prices filled by ExpandTile. If the parent name matches neither "Ground" nor "Sea", or the
	/// counter has no matching case, they keep their default of 0.
	/// </summary>
	private int coin;
	private int cash;

	/// <summary>
	/// CostBehaviour on this same GameObject. Both of its currency fields are overwritten on every
	/// buy attempt, so no earlier price carries over.
	/// </summary>
	private CostBehaviour cost;
	/// <summary>
	/// Assigned only inside the buy methods, from the parent object, once an affordability check
	/// has passed.
	/// </summary>
	private LockTile lt;
	
	// Use this for initialization
	void Start () {
		// A GameObject tagged PlayerManager must exist when Start runs. Its expandGround and
		// expandSea counters index every price table below.
		GameObject gameObjectPlayerManager = GameObject.FindGameObjectWithTag("PlayerManager");
		playerManager = gameObjectPlayerManager.GetComponent<PlayerManager>();
		
		cost = GetComponent<CostBehaviour>();
		
		// Runs last because it reads playerManager. Prices are set here once, so they reflect the
		// expansion counters at the moment Start ran.
		ExpandTile();
	}
	
	/// <summary>
	/// Coin-only purchase. The cash side of the cost is zeroed so only the coin price is checked
	/// and charged.
	/// </summary>
	public void BuyTileCoin()
	{
		cost.coin = coin;
		cost.cash = 0;
		
		// Assigned before IsPossibleBuy, so CostBehaviour has the coin warning panel set when the
		// check runs.
		cost.notEnoughPrefab = Resources.Load("Prefab/Tiles/Warning_Panel_Coin") as GameObject;
		
		if(!cost.IsPossibleBuy())
		{
			// Leaves without charging anything and without touching LockTile.
			return;
		}
		
		// Same parent whose name selected the Ground or Sea tables. It must carry a LockTile
		// component.
		lt = (LockTile)gameObject.transform.parent.gameObject.GetComponent("LockTile");
		// LockTile receives the same amounts that CostBehaviour is about to charge.
		lt.coin = coin;
		lt.cash = 0;
		
		// Charge happens after the affordability check and before ExpandTiles, so the tile only
		// expands once payment has been taken.
		cost.Buy();
		
		lt.ExpandTiles();
	}
	
	/// <summary>
	/// Cash counterpart of BuyTileCoin, with the coin side zeroed and the cash warning panel
	/// loaded.
	/// </summary>
	public void BuyTileCash()
	{
		cost.coin = 0;
		cost.cash = cash;
		
		cost.notEnoughPrefab = Resources.Load("Prefab/Tiles/Warning_Panel_Cash") as GameObject;
		
		if(!cost.IsPossibleBuy())
		{
			return;
		}
		
		lt = (LockTile)gameObject.transform.parent.gameObject.GetComponent("LockTile");
		lt.coin = 0;
		lt.cash = cash;
		
		cost.Buy();
		
		lt.ExpandTiles();
	}
	
	/// <summary>
	/// Despite its name, this method only sets prices and labels. It runs four switches: Ground
	/// coin, Sea coin, Ground cash, Sea cash. Ground tables cover counts 0 to 23 and Sea tables 0
	/// to 30, and the last case of each sets the price to 0. Example: a parent named "GroundTile"
	/// with expandGround 2 gives coin 12000 and cash 19.
	/// </summary>
	private void ExpandTile()
	{
		// Ground Coin
		if (gameObject.transform.parent.gameObject.name.Contains("Ground"))
		{
			switch (playerManager.expandGround)
			{
			    case 0:
			        coin = 5000;
			        break;
			    
			    case 1:
			        coin = 8000;
			        break;
			    
			    case 2:
			        coin = 12000;
			        break;
			    
			    case 3:
			        coin = 20000;
			        break;
			    
			    case 4:
			        coin = 30000;
			        break;
			    
			    case 5:
			        coin = 50000;
			        break;
			    
			    case 6:
			        coin = 90000;
			        break;
			    
			    case 7:
			        coin = 140000;
			        break;
			    
			    case 8:
			        coin = 240000;
			        break;
			    
			    case 9:
			        coin = 350000;
			        break;
			    
			    case 10:
			        coin = 460000;
			        break;
			    
			    case 11:
			        coin = 590000;
			        break;
			    
			    case 12:
			        coin = 760000;
			        break;
			    
			    case 13:
			        coin = 1000000;
			        break;
			    
			    case 14:
			        coin = 1260000;
			        break;
			    
			    case 15:
			        coin = 1540000;
			        break;
			    
			    case 16:
			        coin = 1840000;
			        break;
			    
			    case 17:
			        coin = 2160000;
			        break;
			    
			    case 18:
			        coin = 2500000;
			        break;
			    
			    case 19:
			        coin = 2860000;
			        break;
			    
			    case 20:
			        coin = 3240000;
			        break;
			    
			    case 21:
			        coin = 3640000;
			        break;
			    
			    case 22:
			        coin = 4060000;
			        break;
			    
			    // The last Ground step prices the expansion at 0 coin.
			    case 23:
			        coin = 0;
			        break;
			}
			coinText.Text = coin.ToString();
		}
		// Sea Coin
		if(gameObject.transform.parent.gameObject.name.Contains("Sea"))
		{
			switch (playerManager.expandSea)
			{
			    case 0:
			        coin = 5000;
			        break;
			    
			    case 1:
			        coin = 8000;
			        break;
			    
			    case 2:
			        coin = 12000;
			        break;
			    
			    case 3:
			        coin = 20000;
			        break;
			    
			    case 4:
			        coin = 30000;
			        break;
			    
			    case 5:
			        coin = 45000;
			        break;
			    
			    case 6:
			        coin = 60000;
			        break;
			    
			    case 7:
			        coin = 80000;
			        break;
			    
			    case 8:
			        coin = 120000;
			        break;
			    
			    case 9:
			        coin = 150000;
			        break;
			    
			    case 10:
			        coin = 180000;
			        break;
			    
			    case 11:
			        coin = 220000;
			        break;
			    
			    case 12:
			        coin = 260000;
			        break;
			    
			    case 13:
			        coin = 300000;
			        break;
			    
			    case 14:
			        coin = 320000;
			        break;
			    
			    case 15:
			        coin = 340000;
			        break;
			    
			    case 16:
			        coin = 360000;
			        break;
			    
			    case 17:
			        coin = 380000;
			        break;
			    
			    case 18:
			        coin = 400000;
			        break;
			    
			    case 19:
			        coin = 420000;
			        break;
				
			    case 20:
			        coin = 440000;
			        break;
			    
			    case 21:
			        coin = 460000;
			        break;
			    
			    case 22:
			        coin = 480000;
			        break;
			    
			    case 23:
			        coin = 500000;
			        break;
			    
			    case 24:
			        coin = 520000;
			        break;
			    
			    case 25:
			        coin = 540000;
			        break;
			    
			    case 26:
			        coin = 560000;
			        break;
			    
			    case 27:
			        coin = 580000;
			        break;
			    
			    case 28:
			        coin = 600000;
			        break;
			    
			    case 29:
			        coin = 620000;
			        break;
			    
			    // The last Sea step prices the expansion at 0 coin.
			    case 30:
			        coin = 0;
			        break;
			}
			coinText.Text = coin.ToString();
		}
		
		
		
		
		
		// Ground Cash
		if (gameObject.transform.parent.gameObject.name.Contains("Ground"))
		{
			switch (playerManager.expandGround)
			{
			    case 0:
			        cash = 10;
			        break;
			    
			    case 1:
			        cash = 14;
			        break;
			    
			    case 2:
			        cash = 19;
			        break;
			    
			    case 3:
			        cash = 25;
			        break;
			    
			    case 4:
			        cash = 32;
			        break;
			    
			    case 5:
			        cash = 40;
			        break;
			    
			    case 6:
			        cash = 49;
			        break;
			    
			    case 7:
			        cash = 59;
			        break;
			    
			    case 8:
			        cash = 70;
			        break;
			    
			    case 9:
			        cash = 82;
			        break;
			    
			    case 10:
			        cash = 95;
			        break;
			    
			    case 11:
			        cash = 109;
			        break;
			    
			    case 12:
			        cash = 124;
			        break;
			    
			    case 13:
			        cash = 132;
			        break;
			    
			    case 14:
			        cash = 140;
			        break;
			    
			    case 15:
			        cash = 149;
			        break;
			    
			    case 16:
			        cash = 158;
			        break;
			    
			    case 17:
			        cash = 168;
			        break;
			    
			    case 18:
			        cash = 178;
			        break;
			    
			    case 19:
			        cash = 189;
			        break;
			    
			    case 20:
			        cash = 200;
			        break;
			    
			    case 21:
			        cash = 212;
			        break;
			    
			    case 22:
			        cash = 225;
			        break;
			    
			    // Ground count 23 gives 0 cash, matching the 0 coin for the same step.
			    case 23:
			        cash = 0;
			        break;
			}
			cashText.Text = cash.ToString();
		}
		// Sea Cash
		if(gameObject.transform.parent.gameObject.name.Contains("Sea"))
		{
			// Example: expandSea 5 gives cash 15 here and coin 45000 above.
			switch (playerManager.expandSea)
			{
			    case 0:
			        cash = 5;
			        break;
			    
			    case 1:
			        cash = 7;
			        break;
			    
			    case 2:
			        cash = 9;
			        break;
			    
			    case 3:
			        cash = 11;
			        break;
			    
			    case 4:
			        cash = 13;
			        break;
			    
			    case 5:
			        cash = 15;
			        break;
			    
			    case 6:
			        cash = 18;
			        break;
			    
			    case 7:
			        cash = 21;
			        break;
			    
			    case 8:
			        cash = 24;
			        break;
			    
			    case 9:
			        cash = 27;
			        break;
			    
			    case 10:
			        cash = 30;
			        break;
			    
			    case 11:
			        cash = 34;
			        break;
			    
			    case 12:
			        cash = 38;
			        break;
			    
			    case 13:
			        cash = 42;
			        break;
			    
			    case 14:
			        cash = 46;
			        break;
			    
			    case 15:
			        cash = 50;
			        break;
			    
			    case 16:
			        cash = 55;
			        break;
			    
			    case 17:
			        cash = 60;
			        break;
			    
			    case 18:
			        cash = 65;
			        break;
			    
			    case 19:
			        cash = 70;
			        break;
			    
			    case 20:
			        cash = 76;
			        break;
			    
			    case 21:
			        cash = 82;
			        break;
			    
			    case 22:
			        cash = 88;
			        break;
			    
			    case 23:
			        cash = 94;
			        break;
			    
			    case 24:
			        cash = 99;
			        break;
			    
			    case 25:
			        cash = 104;
			        break;
			    
			    case 26:
			        cash = 109;
			        break;
			    
			    case 27:
			        cash = 114;
			        break;
			    
			    case 28:
			        cash = 117;
			        break;
			    
			    case 29:
			        cash = 120;
			        break;
			    
			    // Sea count 30 gives 0 cash, matching the 0 coin for the same step.
			    case 30:
			        cash = 0;
			        break;
			}
			// The label is written even when no case matched, in which case it shows the field's
			// existing value.
			cashText.Text = cash.ToString();
		}
	}	
}
