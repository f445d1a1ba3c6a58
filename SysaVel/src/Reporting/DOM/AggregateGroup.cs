using System;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using SysaVel.Reporting.DOM.Design;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represents group of aggregate functions.
    /// </summary>
    public class AggregateGroup : ICloneable
    {
        /// <summary>
        /// Starts empty so the expression matches its DefaultValue of "" and is never null by
        /// default.
        /// </summary>
        string expression = string.Empty;
        object value;

        /// <summary>
        /// Determines the group expression.
        /// </summary>
        [Editor(typeof(ScriptEditor), typeof (UITypeEditor))]
        [XSerializable]
        [LocalizableDescription("Reporting.Descriptions", "AggregateGroup.Expression", "Determines the group expression.")]
        [DefaultValue("")]
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        [Browsable(false)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public object Clone()
        {
            // Copies only the expression; Value is left null in the clone.
            AggregateGroup result = new AggregateGroup();

            result.expression = expression;

            return result;
        }

        /// <summary>
        /// Provides the type name.
        /// </summary>
        public override string ToString()
        {
            // Returns the type name rather than the expression, so every group shows the same
            // text.
            return GetType().Name;
        }
    }
}
