/*
 * Writes the given title, message and button label into three UI Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUp : MonoBehaviour {

	public Text Title;
	public Text Message;
	public Text ButtonLabel;

	public void setPopUp (string title, string message, string button, string type)
	{
		Title.text = title;
		Message.text = message;
		ButtonLabel.text = button;
	}
}
