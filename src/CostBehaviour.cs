/*
 * Checks and spends a price in coin, cash or fish against the player's holdings on the
 * PlayerManager object. When the player falls short, it shows a warning panel that is removed
 * after five seconds.
 */
using UnityEngine;

public class CostBehaviour : MonoBehaviour {
    
    public int coin = 0;
    public int cash = 0;
    public int fish = 0;
	
	public int requireLevel = 0;
    
    public GameObject notEnoughPrefab;
    
    PlayerManager playerManager;
    
	// Use this for initialization
	void Start () {
		
	}
    
    public bool IsPossibleBuy()
    {
        playerManager = (PlayerManager)GameObject.Find("PlayerManager").GetComponent("PlayerManager");
		
        // The buy is accepted as soon as one priced currency is affordable, checked in the order
        // coin, cash, fish; an unaffordable one shows its warning and the check moves on. E.g. a
        // coin price of 100 with 50 held and a cash price of 10 with 20 held shows the coin
        // warning, yet returns true.
        if(requireLevel >= 0)
        {
            if (playerManager.level >= requireLevel)
            {								
				if(coin > 0)
				{
					if(playerManager.hasCoin >= coin)
						return true;
					else{
						GameObject war = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Warning/Warning_Panel_Coin"));
						GameObject.Destroy(war, 5);
					}
				}
				
				if(cash > 0)
				{
					if(playerManager.hasCash >= cash)
						return true;
					else{
						GameObject war = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Warning/Warning_Panel_Cash"));
						GameObject.Destroy(war, 5);
					}
				}
				
				if(fish > 0)
				{
					if(playerManager.hasFish >= fish)
						return true;
					else{
						GameObject war = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Warning/Warning_Panel_Fish"));
						GameObject.Destroy(war, 5);
					}
				}
				
            }
            else {
				GameObject war = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Warning/Warning_Panel_Level"));
				GameObject.Destroy(war, 5);
            }
        }

        // Reached when no currency is priced above zero or none is affordable.
        return false;
    }
    
    public void Buy()
    {
		if(GameObject.Find("PlayerManager"))
		{
			playerManager = (PlayerManager)GameObject.Find("PlayerManager").GetComponent("PlayerManager");
		}

        // Spends every priced currency the player can cover, not only the one that passed
        // IsPossibleBuy.
        if ((playerManager.hasCoin >= coin) && (coin > 0))
        {
            playerManager.UseCoin(coin);
        }
        if ((playerManager.hasCash >= cash) && (cash > 0))
        {
            playerManager.UseCash(cash);
        }
        if ((playerManager.hasFish >= fish) && (fish > 0))
        {
            playerManager.UseFish(fish);
        }
    }
}
