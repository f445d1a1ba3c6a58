/*
 * Makes the rich text box create its window from the RICHEDIT50W class that msftedit.dll
 * registers, when that library loads.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace SysaVel.Reporting.DOM.Design
{
    [ToolboxItem(false)]
    public class RichEditExtended : RichTextBox
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);

        protected override CreateParams CreateParams
        {
            get
            {
                var createParamsExtended = base.CreateParams;
                IntPtr ptr = LoadLibrary("msftedit.dll");
                // A zero handle means the load failed, so the base class name from RichTextBox is
                // kept.
                if (ptr != IntPtr.Zero)
                    createParamsExtended.ClassName = "RICHEDIT50W";
                return createParamsExtended;
            }
        }
    }
}
