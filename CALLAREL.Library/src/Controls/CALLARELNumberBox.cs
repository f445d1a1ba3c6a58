/*
 * A right-aligned, borderless TextBox for decimal input. Values assigned to Text are parsed and
 * reformatted with a format string, "N2" by default, and the parsed number is kept for Value.
 * Validation fills an empty box with zero and refuses to let focus leave while the text cannot be
 * parsed. Back color follows the read-only and enabled state. SetReadOnlyEmpty can switch to
 * custom painting, so a disabled box draws its text in a chosen color.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELNumberBox : TextBox
    {
        /// <summary>
        /// Last number parsed by the Text setter and returned by Value. Text the user is still
        /// typing does not change it until validation reassigns Text.
        /// </summary>
        private decimal dValue;
        /// <summary>
        /// ForeColor captured in the constructor; SetReadOnlyEmpty(false) restores it.
        /// </summary>
        private Color NormalForeColor;
        private System.ComponentModel.IContainer components;

        #region PrefToSave.
        private string strPrefToSave = String.Empty;
        public string PrefToSave
        {
            get
            {
                return strPrefToSave;
            }

            set
            {
                strPrefToSave = value;
            }
        }
        #endregion

        /// <summary>
        /// Standard numeric format; "N2" gives two decimals with group separators, so 1234.5
        /// becomes "1,234.50" under an English culture.
        /// </summary>
        private string strFormat = "N2";
        #region CALLARELNumberBox.
        public CALLARELNumberBox()
        {
            // Runs first so that the components container exists before anything else; Dispose
            // releases it.
            this.InitializeComponent();
            this.SuspendLayout();
            this.Size = new Size(155, 14);
            this.Font = new Font("Tahoma", 8.25F);
            this.BorderStyle = BorderStyle.None;
            this.BackColor = General.TextBoxNormalColor;
            this.NormalForeColor = this.ForeColor;
            this.ResumeLayout(false);
           
            this.TextAlign = HorizontalAlignment.Right;
            this.CausesValidation = true;
            // CausesValidation together with this handler is what forces the number to be
            // formatted when focus leaves.
            this.Validating +=new System.ComponentModel.CancelEventHandler(CALLARELNumberBox_Validation);
            this.ReadOnlyChanged += new EventHandler(CALLARELNumberBox_ReadOnlyChanged);
            EnabledChanged += new EventHandler(CALLARELNumberBox_EnabledChanged);
            base.Enter += new EventHandler(CALLARELNumberBox_Enter);
            base.Layout += new LayoutEventHandler(CALLARELNumberBox_Layout);
            this.KeyDown += new KeyEventHandler(CALLARELNumberBox_KeyDown);
        }
        #endregion

        #region CALLARELNumberBox_KeyDown
        private void CALLARELNumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    Control container = this.Parent;
                    while (container.Parent != null)
                    {
                        if (container.GetType().IsSubclassOf(typeof(UserControl)) || container.GetType().IsSubclassOf(typeof(Form)))
                            break; container = container.Parent;

                    }

                    if (container != null)
                    {
                        container.SelectNextControl(this, true, true, true, true);
                        e.SuppressKeyPress = true;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region CALLARELNumberBox_Layout
        /// <summary>
        /// Reapplies the back color on each layout pass.
        /// </summary>
        private void CALLARELNumberBox_Layout(object sender, LayoutEventArgs e)
        {
            if (this.Enabled)
            {
                this.BackColor = General.TextBoxNormalColor;
            }
            else
            {
                this.BackColor = General.TextBoxDisabledColor;
            }

            if (this.ReadOnly)
            {
                this.BackColor = General.TextBoxDisabledColor;
            }
            else
            {
                this.BackColor = General.TextBoxNormalColor;
            }
        }
        #endregion
        #region CALLARELNumberBox_EnabledChanged
        /// <summary>
        /// A box that is read-only or disabled gets the disabled color; otherwise it gets the
        /// normal color.
        /// </summary>
        private void CALLARELNumberBox_EnabledChanged(object sender, EventArgs e)
        {
            if (this.ReadOnly || !this.Enabled)
            {
                this.BackColor = General.TextBoxDisabledColor;
            }
            else
            {
                this.BackColor = General.TextBoxNormalColor;
            }
        }
        #endregion
        #region CALLARELNumberBox_Enter
        private void CALLARELNumberBox_Enter(object sender, EventArgs e)
        {
            this.SelectAll();
        }
        #endregion
        #region CALLARELNumberBox_ReadOnlyChanged
        private void CALLARELNumberBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (this.ReadOnly || !this.Enabled)
            {
                this.BackColor = General.TextBoxDisabledColor;
            }
            else
            {
                this.BackColor = General.TextBoxNormalColor;
            }
        }
        #endregion
        #region CALLARELNumberBox_Validation
        /// <summary>
        /// For empty text, writes zero in the current format and cancels, so the first attempt to
        /// leave stays in the box and the next one passes with "0.00". Otherwise the text is parsed
        /// and assigned back, so the Text setter formats it and updates dValue. If parsing fails,
        /// the change is cancelled and focus stays in the box.
        /// </summary>
        private void CALLARELNumberBox_Validation(object sender, System.ComponentModel.CancelEventArgs ce)
        {
            try
            {
                if (this.Text.Trim() == String.Empty)
                {
                    this.Text = decimal.Zero.ToString(strFormat);
                    ce.Cancel = true;
                }
                decimal dValue = decimal.Parse(Text);
                Text =  dValue.ToString(strFormat);
            }
            catch (Exception)
            {
                ce.Cancel = true;
            }
        }
        #endregion
        #region Format
        /// <summary>
        /// Changing the format affects later assignments to Text and later validation only; the
        /// text already shown is not reformatted.
        /// </summary>
        public string format
        {
            get { return strFormat; }
            set { strFormat = value; }
        }
        #endregion
        #region ReadOnly
        /// <summary>
        /// With true, the box is disabled, its ForeColor is set to the disabled color, and
        /// UserPaint is turned on so that OnPaint draws the text in that color. With false, all
        /// three are reversed.
        /// </summary>
        public void SetReadOnlyEmpty(bool pReadOnly)
        {
            if (pReadOnly)
            {
                this.ForeColor = General.TextBoxDisabledColor;
                this.Enabled = false;
                this.SetStyle(ControlStyles.UserPaint, true);
            }
            else
            {
                this.Enabled = true;
                this.ForeColor = NormalForeColor;
                this.SetStyle(ControlStyles.UserPaint, false);
            }
        }
        #endregion
        #region Text
        public override string Text
        {
            get
            {
                return base.Text;
            }

            // Null or "" stores zero; any other value is parsed, so "12" stores 12 and shows
            // "12.00". If parsing fails, the raw value is shown unformatted and dValue keeps its
            // previous number.
            set
            {
                try
                {
                    if (value == "" || value == null)
                    {
                        dValue = new decimal();
                    }
                    else
                    {
                        dValue = decimal.Parse(value);
                    }
                    
                    base.Text = dValue.ToString(strFormat);
                }
                catch (Exception)
                {
                    base.Text = value;
                }
            }
        }
        #endregion

        #region CALLARELNumberBox_TextChanged
        /// <summary>
        /// Parses and reformats the current text. The assignment goes through the Text setter, so
        /// dValue is updated too; a parse failure leaves the text unchanged.
        /// </summary>
        private void CALLARELNumberBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal decValue = decimal.Parse(Text);
                Text = decValue.ToString(strFormat);
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region OnPaint
        /// <summary>
        /// Used only while UserPaint is on: draws Text at the top-left corner in ForeColor and
        /// skips base painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(this.ForeColor);
            // draw string
            e.Graphics.DrawString(Text, Font, brush, 0, 0);
        }
        #endregion
        #region Value
        /// <summary>
        /// Returns the number stored by the last successful Text assignment, or zero if none has
        /// been made.
        /// </summary>
        public decimal Value
        {
            get 
            {
                try
                {
                    return dValue;
                }
                catch
                {
                    return decimal.Zero;
                }
            }
       
        }
        #endregion

        #region Control

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
