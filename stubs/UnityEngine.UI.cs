// Stand-in for Unity's UI package (UnityEngine.UI): a Text label that prints what it is set to,
// with its GameObject's name and its parent's. It is this stand-in's screen. As Unity's graphics, one
// GameObject holds one Text at most.
using System;

namespace UnityEngine.UI {

	[DisallowMultipleComponent]
	public class Text : Component {

		string value;

		public string text {
			get { return value; }
			set {
				this.value = value;
				Console.WriteLine ((transform.parent ? transform.parent.gameObject.name + "/" : "") + gameObject.name + ": " + value);
			}
		}
	}
}
