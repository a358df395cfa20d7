/*
 * Adds amounts to cash and gold totals kept in PlayerPrefs and shows each new total in its Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public Text CashText;
	public Text GoldText;

	public void UpdateCash (int value)
	{
		CashText.text = Add ("total_cash", value).ToString ();
	}

	public void UpdateGold (int value)
	{
		GoldText.text = Add ("total_gold", value).ToString ();
	}

	int Add (string key, int value)
	{
		// A key never saved reads as 0, so the first call stores the value itself.
		PlayerPrefs.SetInt (key, PlayerPrefs.GetInt (key) + value);
		return PlayerPrefs.GetInt (key);
	}
}
