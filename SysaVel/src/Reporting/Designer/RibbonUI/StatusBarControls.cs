using System;
using System.Windows.Forms;

namespace SysaVel.Reporting.Designer.RibbonUI
{
    /// <summary>
    /// A drop-down of a status bar button that shows one control of type T: InitControl lets the
    /// owner fill the control each time the drop-down opens, EnterControl hands the control back
    /// when the user presses Enter in it (the drop-down then closes).
    /// </summary>
    public class ToolStripDropDownFormControl<T> : ToolStripDropDown where T : Control, new()
    {
        public class ControlEventArgs : EventArgs
        {
            private readonly T control;

            public ControlEventArgs(T control)
            {
                this.control = control;
            }

            public T Control
            {
                get { return control; }
            }
        }

        private readonly T control = new T();

        public event EventHandler<ControlEventArgs> InitControl;
        public event EventHandler<ControlEventArgs> EnterControl;

        public ToolStripDropDownFormControl()
        {
            ToolStripControlHost host = new ToolStripControlHost(control);
            host.AutoSize = false;
            host.Size = control.Size;
            Items.Add(host);
            control.KeyDown += control_KeyDown;
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            if (InitControl != null)
                InitControl(this, new ControlEventArgs(control));
            base.OnOpening(e);
        }

        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.Handled = true;
            if (EnterControl != null)
                EnterControl(this, new ControlEventArgs(control));
            Close(ToolStripDropDownCloseReason.Keyboard);
        }
    }

    /// <summary>The number of the page to show (1 to Maximum), typed in the page drop-down of the status bar.</summary>
    public class PageNumberControl : NumericUpDown
    {
        public PageNumberControl()
        {
            Minimum = 1;
            Width = 80;
        }

        public int PageNumber
        {
            get { return (int)Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
