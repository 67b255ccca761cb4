/*
 * Checks and spends a house price using the PlayerManager found by tag in Start. Each shortfall
 * spawns a notEnoughPrefab instance and sends it StartNotEnoughAnimation, with 0 for coin, 1 for
 * cash, 2 for fish and 3 for level.
 */
using UnityEngine;

public class CostBehaviour_House : MonoBehaviour {
    
    public int coin = 0;
    public int cash = 0;
    public int fish = 0;
	
	public int requireLevel = 0;
    
    public GameObject notEnoughPrefab;
    
    PlayerManager playerManager;
	// Use this for initialization
	void Start () {
        GameObject manager = GameObject.FindGameObjectWithTag("PlayerManager");
        playerManager = manager.GetComponent<PlayerManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    
    public bool IsPossibleBuy()
    {
        if(requireLevel > 0)
        {
            if(playerManager.level < requireLevel)
            {
                GameObject notEnough = (GameObject)Instantiate(notEnoughPrefab);
                notEnough.SendMessage("StartNotEnoughAnimation", 3);
                return false;
            }
        }
		
		// The first priced and affordable currency, in the order coin, cash, fish, accepts the
		// buy; each shortfall spawns its own prefab before the next currency is tried.
		if(coin > 0)
		{
			if(playerManager.hasCoin >= coin)
				return true;
			else{
				GameObject notEnough = (GameObject)Instantiate(notEnoughPrefab);
				notEnough.SendMessage("StartNotEnoughAnimation", 0);
			}
		}
		
		if(cash > 0)
		{
			if(playerManager.hasCash >= cash)
				return true;
			else{
				GameObject notEnough = (GameObject)Instantiate(notEnoughPrefab);
                notEnough.SendMessage("StartNotEnoughAnimation", 1);
			}
		}
		
		// Also taken when neither coin nor cash is priced, so an all-zero price is accepted
		// whenever hasFish is at least 0.
		if(fish > 0 || (coin <= 0 && cash <= 0))
		{
			if(playerManager.hasFish >= fish)
				return true;
			else{
				GameObject notEnough = (GameObject)Instantiate(notEnoughPrefab);
				notEnough.SendMessage("StartNotEnoughAnimation", 2);
			}
		}

        Debug.Log("Not enough coin , cash , fish!!");
        return false;
    }
    
    public void Buy()
    {
        if ((playerManager.hasCoin >= coin) && (coin > 0))
        {
            playerManager.UseCoin(coin);
        }
        if ((playerManager.hasCash >= cash) && (cash > 0))
        {
            playerManager.UseCash(cash);
        }
        // Fish is spent even when its price is zero, unlike coin and cash.
        if ((playerManager.hasFish >= fish) && (fish >= 0))
        {
            playerManager.UseFish(fish);
        }
    }
}
