/*
 * Turns a click on a named purchase button into a purchase for whichever store CashManager
 * selected. Start reads cm.bct1, which uses the same 0 to 4 numbering as CashManager's
 * PurchaseType, and looks up only that store's manager. ButtonClick then maps the button's
 * GameObject name to a tier constant and passes it to that manager. For Google Play, it starts the
 * product purchase itself and stores the tier in G_Manager.Cash_Value.
 */
using UnityEngine;

public class PurchaseButtonClick : MonoBehaviour {
   public T_Store_Cash T_Manager;
   public KT_Cash K_Manager;
   public U_plus_Cash U_Manager;   
   public GooglePlay_Cash G_Manager;
   
   public CashManager cm;
   public iOS_Cash i_Manager;
   int ManagerID;
   
   const int T_Store = 0;
   const int U_Appmarket = 1;
   const int Olleh_market = 2;
   const int GooglePlay = 3;
	const int AppStore = 4;
   
   const int C_1k = 0; 
	const int C_3k = 1; 
	const int C_5k = 2; 
	const int C_10k = 3; 
	const int C_20k = 4; 
	const int C_50k = 5; 
	
	/// <summary>
	/// The event tier constants are public while the regular ones are private; both sets have the
	/// same values as those in KT_Cash and GooglePlay_Cash.
	/// </summary>
	public const int E_3k = 10; 
	public const int E_5k = 11; 
	public const int E_10k = 12; 
	public const int E_20k = 13; 
	public const int E_50k = 14; 
   
	// Use this for initialization
	void Start () {
		// Needs an object tagged CashManager. bct1 is read at once, so it holds whatever
		// CashManager.Start has set by then, or its serialized value if that has not run yet.
		cm = GameObject.FindGameObjectWithTag("CashManager").GetComponent("CashManager") as CashManager;
		// A bct1 outside 0 to 4 looks up no manager.
		switch(cm.bct1)
		{
			case T_Store:				
				T_Manager = GameObject.Find("TStore").GetComponent("T_Store_Cash") as T_Store_Cash;
				break;
			case U_Appmarket:
				U_Manager = GameObject.Find("Uplus").GetComponent("U_plus_Cash") as U_plus_Cash;
				break;
			case Olleh_market:
				K_Manager = GameObject.Find("Olleh").GetComponent("KT_Cash") as KT_Cash;
				break;
			case GooglePlay:
				G_Manager = GameObject.Find("GooglePlay").GetComponent("GooglePlay_Cash") as GooglePlay_Cash;
				break;

			case AppStore:
				i_Manager = GameObject.Find("iOS").GetComponent("iOS_Cash") as iOS_Cash;
				break;
		}
	}
	
	/// <summary>
	/// Each case calls only the manager that Start looked up for the same bct1; if that component
	/// lookup returned null, the call throws.
	/// </summary>
	void ButtonClick () {
		
		switch(cm.bct1)
        {
            case T_Store:		  
#region .........t_store				
				// The button name decides the tier. Purchase_10 through Purchase_500 give the
				// regular tiers C_1k to C_50k, Purchase_32 through Purchase_600 give the event
				// tiers E_3k to E_50k, and any other name does nothing.
				switch(gameObject.name)
				{
					case "Purchase_10":
						T_Manager.popPurchaseDlg(C_1k);
						break;
					case "Purchase_30":
						T_Manager.popPurchaseDlg(C_3k);
						break;
					case "Purchase_50":
						T_Manager.popPurchaseDlg(C_5k);
						break;
					case "Purchase_100":
						T_Manager.popPurchaseDlg(C_10k);
						break;
					case "Purchase_200":
						T_Manager.popPurchaseDlg(C_20k);
						break;
					case "Purchase_500":
						T_Manager.popPurchaseDlg(C_50k);
						break;
					case "Purchase_32":
						T_Manager.popPurchaseDlg(E_3k);
						break;
					case "Purchase_57":
						T_Manager.popPurchaseDlg(E_5k);
						break;
					case "Purchase_115":
						T_Manager.popPurchaseDlg(E_10k);
						break;
					case "Purchase_235":
						T_Manager.popPurchaseDlg(E_20k);
						break;
					case "Purchase_600":
						T_Manager.popPurchaseDlg(E_50k);
						break;
				}
				break;
#endregion	
				
            case U_Appmarket:
#region .........u_plus
				switch(gameObject.name)
				{
					case "Purchase_10":
						U_Manager.popPurchaseDlg(C_1k);
						break;
					case "Purchase_30":
						U_Manager.popPurchaseDlg(C_3k);
						break;
					case "Purchase_50":
						U_Manager.popPurchaseDlg(C_5k);
						break;
					case "Purchase_100":
						U_Manager.popPurchaseDlg(C_10k);
						break;
					case "Purchase_200":
						U_Manager.popPurchaseDlg(C_20k);
						break;
					case "Purchase_500":
						U_Manager.popPurchaseDlg(C_50k);
						break;
					case "Purchase_32":
						U_Manager.popPurchaseDlg(E_3k);
						break;
					case "Purchase_57":
						U_Manager.popPurchaseDlg(E_5k);
						break;
					case "Purchase_115":
						U_Manager.popPurchaseDlg(E_10k);
						break;
					case "Purchase_235":
						U_Manager.popPurchaseDlg(E_20k);
						break;
					case "Purchase_600":
						U_Manager.popPurchaseDlg(E_50k);
						break;
				}
				break;
#endregion			
			case Olleh_market:		
#region .........o_store
				switch(gameObject.name)
				{
					case "Purchase_10":
						K_Manager.popPurchaseDlg(C_1k);
						break;
					case "Purchase_30":
						K_Manager.popPurchaseDlg(C_3k);
						break;
					case "Purchase_50":
						K_Manager.popPurchaseDlg(C_5k);
						break;
					case "Purchase_100":
						K_Manager.popPurchaseDlg(C_10k);
						break;
					case "Purchase_200":
						K_Manager.popPurchaseDlg(C_20k);
						break;
					case "Purchase_500":
						K_Manager.popPurchaseDlg(C_50k);
						break;
					case "Purchase_32":
						K_Manager.popPurchaseDlg(E_3k);
						break;
					case "Purchase_57":
						K_Manager.popPurchaseDlg(E_5k);
						break;
					case "Purchase_115":
						K_Manager.popPurchaseDlg(E_10k);
						break;
					case "Purchase_235":
						K_Manager.popPurchaseDlg(E_20k);
						break;
					case "Purchase_600":
						K_Manager.popPurchaseDlg(E_50k);
						break;
				}
				break;
#endregion	
			
			case GooglePlay:		
#region .........googleplay
				switch(gameObject.name)
				{
											
					// Sets Cash_Value right after starting the store purchase, so
					// GooglePlay_Cash.PurchaseSuccess knows which tier to credit. The product id
					// and tier are fixed per button: Purchase_500 buys "cash600" and sets tier 5,
					// which credits 600.
					case "Purchase_10":
						GoogleIAB.purchaseProduct("cash10");
						G_Manager.Cash_Value = 0;
						break;
					case "Purchase_30":
						GoogleIAB.purchaseProduct("cash30");
						G_Manager.Cash_Value = 1;
						break;
					case "Purchase_50":
						GoogleIAB.purchaseProduct("cash50");
						G_Manager.Cash_Value = 2;
						break;
					case "Purchase_100":
						GoogleIAB.purchaseProduct("cash100");
						G_Manager.Cash_Value = 3;
						break;
					case "Purchase_200":
						GoogleIAB.purchaseProduct("cash200");
						G_Manager.Cash_Value = 4;
						break;
					case "Purchase_500":
						GoogleIAB.purchaseProduct("cash600");
						G_Manager.Cash_Value = 5;
						break;
						
						

					// Event buttons save event_purchase = "true" before buying and reuse the
					// regular tier index. Purchase_32 buys "cash15" but sets tier 1, the same tier
					// as Purchase_30, so both credit 32.
					case "Purchase_32":
						PlayerPrefs.SetString("event_purchase","true");
						GoogleIAB.purchaseProduct("cash15");
						G_Manager.Cash_Value = 1;
						break;
					case "Purchase_57":
						PlayerPrefs.SetString("event_purchase","true");
						GoogleIAB.purchaseProduct("cash25");
						G_Manager.Cash_Value = 2;
						break;
					case "Purchase_115":
						PlayerPrefs.SetString("event_purchase","true");
						GoogleIAB.purchaseProduct("cash50_event");
						G_Manager.Cash_Value = 3;
						break;
					case "Purchase_235":
						PlayerPrefs.SetString("event_purchase","true");
						GoogleIAB.purchaseProduct("cash100_event");
						G_Manager.Cash_Value = 4;
						break;
					case "Purchase_600":
						PlayerPrefs.SetString("event_purchase","true");
						GoogleIAB.purchaseProduct("cash250");
						G_Manager.Cash_Value = 5;
						break;
						
				}
				break;
#endregion

			// No purchase is started for this store here.
			case AppStore:
				break;
		}
	}
}
