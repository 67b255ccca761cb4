/*
 * Closes the limit warning by destroying the button's parent panel.
 */
using UnityEngine;

public class Warning_ShipLimit : MonoBehaviour
{
		public void ClickButton ()
		{
				Destroy (transform.parent.gameObject);
		}
}
