/*
 * Three help-box attributes that differ only by type, each forwarding its order and message
 * unchanged to HelpBoxAttribute.
 */
using UnityEngine;

using Inspector.Util;

namespace Inspector.Decorations {
    #region Help Boxes
    public class InfoBoxAttribute : HelpBoxAttribute {
        /// <summary>
        /// No checks happen here, so any order value and a null message reach the base constructor
        /// as given.
        /// </summary>
        public InfoBoxAttribute(int order, string message) : base(order, message) { }
    }

    public class WarningBoxAttribute : HelpBoxAttribute {
        public WarningBoxAttribute(int order, string message) : base(order, message) { }
    }

    public class ErrorBoxAttribute : HelpBoxAttribute {
        public ErrorBoxAttribute(int order, string message) : base(order, message) { }
    }
    #endregion
}
