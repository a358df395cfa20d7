/*
 * Deactivates its GameObject, and so its children, when PurchasedOffer is called.
 */
using UnityEngine;

public class ChristmasOffers : MonoBehaviour {

	public void PurchasedOffer ()
	{
		gameObject.SetActive (false);
	}
}
