/*
 * On a double click over a scale-marks element, this designer moves the model selection to the
 * element that follows it in its scale's element list. It does nothing when the element, its scale
 * or that list is missing, or when the element is the last entry.
 */
using System;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Design.Selection;
using SysaVel.Framework.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;

namespace SysaVel.Instrumentation.Model.Design
{
    #region class ScaleMarksDesigner

    /// <summary>
    /// Represents designer for ScaleMarks.
    /// </summary>
    public class ScaleMarksDesigner : ElementDesigner
    {
        #region Methods

        /// <summary>
        /// Operatres the Double mouse click over the element. Shows the editor form.
        /// </summary>
        protected override void OnDoubleMouseClick()
        {
            ScaleMarks obj = Element as ScaleMarks;
            if (((obj == null) || (obj.Scale == null)) || (obj.Scale.Elements == null))
            {
                return;
            }
            // If IndexOf gives -1, the increment turns it into 0, so the first element of the
            // scale is selected. If the element is last, the index equals Count and the range
            // check skips it.
            int index = obj.Scale.Elements.IndexOf(obj);
            index++;
            if ((index >= 0) && (index < obj.Scale.Elements.Count))
            {
                Model.Selection.Add(obj.Scale.Elements[index] as Element, false);
            }
        }

        #endregion
    }

    #endregion
}
