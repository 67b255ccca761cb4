/*
 * Spawns the assigned purchase prefab, then destroys this button's parent pop-up.
 */
using UnityEngine;

public class Warning_Cash : MonoBehaviour
{
    public GameObject Purchase_Prefab_here;

    void PurchaseCall()
    {
        Instantiate(Purchase_Prefab_here);
        Destroy(this.gameObject.transform.parent.gameObject);

    }
}
