/*
 * Turns on the purchase object for the store chosen in the inspector and turns the other four off.
 * It then stores the choice in bct1 as a number from 0 to 4, in enum order, and other scripts read
 * bct1 to pick their store manager.
 */
using UnityEngine;


public class CashManager : MonoBehaviour {
	public enum PurchaseType {
		T_Store = 0,
		LG_Uplus = 1,
		KT_Olleh,
		Google_Play,
		AppStore
		};
	
	public PurchaseType type;
	
	/// <summary>
	/// PurchaseButtonClick reads this value, and its constants T_Store through AppStore use the
	/// same 0 to 4 numbering.
	/// </summary>
	public int bct1;
	
	public GameObject t_cm;
	public GameObject lg_cm;
	
	public GameObject kt_cm;
	public GameObject google_cm;
	public GameObject iOS_cm;
	
	// Use this for initialization
	void Start () {
		switch(type)
		{
		case PurchaseType.T_Store:
			lg_cm.active = false;
			kt_cm.active = false;	
			t_cm.active = true;
			// SetActiveRecursively also changes the children of the Google and iOS objects, while
			// active changes only the object itself.
			google_cm.SetActiveRecursively(false);
			iOS_cm.SetActiveRecursively(false);
			bct1 = 0;
			break;
		case PurchaseType.LG_Uplus:
			t_cm.active = false;
			kt_cm.active = false;	
			google_cm.SetActiveRecursively(false);
			lg_cm.active = true;
			iOS_cm.SetActiveRecursively(false);
			bct1 = 1;
			break;
		case PurchaseType.KT_Olleh:
			t_cm.active = false;
			google_cm.SetActiveRecursively(false);
			lg_cm.active = false;
			kt_cm.active = true;
			iOS_cm.SetActiveRecursively(false);
			bct1 = 2;
			break;
		case PurchaseType.Google_Play:
			t_cm.active = false;
			lg_cm.active = false;
			kt_cm.active = false;	
			google_cm.SetActiveRecursively(true);
			iOS_cm.SetActiveRecursively(false);
			bct1 = 3;
			break;
		case PurchaseType.AppStore:
			t_cm.active = false;
			lg_cm.active = false;
			kt_cm.active = false;	
			google_cm.SetActiveRecursively(false);
			iOS_cm.SetActiveRecursively(true);
			bct1 = 4;
			break;
		}
	}
}
