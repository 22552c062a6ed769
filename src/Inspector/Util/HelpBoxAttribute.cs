using UnityEngine;

namespace Inspector.Util {
	/// <summary>
	/// A help box shown above a field in the inspector; the subclass's type is the box kind.
	/// </summary>
	public abstract class HelpBoxAttribute : PropertyAttribute {
		public string message;
		protected HelpBoxAttribute(int order, string message) {
			this.order = order;
			this.message = message;
		}
	}
}
