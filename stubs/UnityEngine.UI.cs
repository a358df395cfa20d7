// Stand-in for Unity's UI package (UnityEngine.UI): a Text label that prints what it is set to,
// with its GameObject's name. It is this stand-in's screen.
using System;

namespace UnityEngine.UI {

	public class Text : Component {

		string value;

		public string text {
			get { return value; }
			set {
				this.value = value;
				Console.WriteLine (gameObject.name + ": " + value);
			}
		}
	}
}
