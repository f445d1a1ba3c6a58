/*
 * A borderless Tahoma masked editor that selects all text on entry, uses the keypad plus key as
 * Tab and clears an error back color as soon as a key is typed. ReadOnly is reimplemented so that
 * it also recolors the box and raises ReadOnlyChanged on a real change. After SetForPostalAccount,
 * Text converts between an unpunctuated digit string on the outside and a masked "##-nnnnnn-#"
 * display on the inside. AfterTextChanged fires after every assignment to Text.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELMaskedTextBox : UltraMaskedEdit
    {
        #region PrefToSave
     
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


        #region CALLARELMaskedTextBox
        public CALLARELMaskedTextBox()
        {
            this.SuspendLayout();
            // Starts in plain mode; only SetForPostalAccount turns the account conversion in Text
            // on.
            lPostAccountBehaviour = false;

            this.AutoSize = false;
            this.Size = new Size(155, 14);
            this.Font = new Font("Tahoma", 8.25F);
            this.BorderStyle = UIElementBorderStyle.None;
            this.ResumeLayout(false);
            this.Margin = new Padding(0,1,0,0);
            // IncludeBoth makes copied text carry both the mask literals and the prompt
            // characters.
            this.ClipMode = MaskMode.IncludeBoth;
            this.TabNavigation = MaskedEditTabNavigation.NextControl;
            // The disabled back color comes from General, the same constant that the ReadOnly
            // setter uses, so disabled and read-only boxes look alike.
            Appearance.BackColorDisabled = General.TextBoxDisabledColor;
            this.Enter += new EventHandler(CALLARELMaskedTextBox_Enter);
            this.KeyDown+=new KeyEventHandler(CALLARELMaskedTextBox_KeyDown);
            this.UseOsThemes = DefaultableBoolean.False;
            this.KeyPress += new KeyPressEventHandler(CALLARELMaskedTextBox_KeyPress);
        }
        #endregion
        #region CALLARELMaskedTextBox_KeyPress
         /// <summary>
         /// Something outside this class is expected to set TextBoxErrorColor to flag bad input;
         /// the first keystroke afterwards restores the normal color.
         /// </summary>
         private void CALLARELMaskedTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.Appearance.BackColor == General.TextBoxErrorColor)
            {
                this.Appearance.BackColor = General.TextBoxNormalColor;
            }
        }
        #endregion

        #region CALLARELMaskedTextBox_Enter
        private void CALLARELMaskedTextBox_Enter(object sender, EventArgs e)
        {
            this.SelectAll();
        }
        #endregion

        #region CALLARELMaskedTextBox_KeyDown
        /// <summary>
        /// Same plus-key-as-Tab walk as in CALLARELDatePicker: it finds the nearest UserControl or
        /// Form ancestor, selects the next tab stop and suppresses the plus character.
        /// </summary>
        private void CALLARELMaskedTextBox_KeyDown(object sender, KeyEventArgs e)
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

        #region WndProc
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
        #endregion

        #region BackColor
        /// <summary>
        /// Routes BackColor to the Infragistics Appearance, so code that sets BackColor changes
        /// what is actually drawn.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get
            {
                return Appearance.BackColor;
            }

            set
            {
                Appearance.BackColor = value;
            }
        }
        #endregion

        #region ReadOnly

        public delegate void ReadOnlyChangedEventHandler(object sender, EventHandler e);
        public event EventHandler ReadOnlyChanged;


        /// <summary>
        /// Hides the base property. ReadOnlyChanged fires only when the value really changes. The
        /// back color is reapplied on every assignment, disabled color for true and white for
        /// false, so even a repeated assignment repaints it.
        /// </summary>
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }

            set
            {       
                if (base.ReadOnly != value)
                {
                    base.ReadOnly = value;

                    if (ReadOnlyChanged != null)
                    {
                        this.ReadOnlyChanged.Invoke(this, new EventArgs());
                        
                    }
                }

                base.ReadOnly = value;
                if (value)
                {
                    this.Appearance.BackColor = General.TextBoxDisabledColor;
                }
                else                 
                {
                    this.Appearance.BackColor = Color.White;
                }

            }
            
        }

        #endregion

        #region CALLARELMaskedTextBox_ReadOnlyChanged

        /// <summary>
        /// Applies the same color mapping as the ReadOnly setter, but based on the current ReadOnly
        /// value.
        /// </summary>
        private void CALLARELMaskedTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (this.ReadOnly)
            {
                this.Appearance.BackColor = General.TextBoxDisabledColor;
            }
            else
            {
                this.Appearance.BackColor = Color.White;
            }
        }
        #endregion

        #region AfterTextChangedEventHandler
        public delegate void AfterTextChangedEventHandler(object sender, EventHandler e);
        public event EventHandler AfterTextChanged;  
        #endregion

        #region SetForPostalAccount
        /// <summary>
        /// Switches the editor into account mode. The mask has two '#' positions, a literal dash,
        /// six 'n' positions, a literal dash and one '#'. With IncludeBoth data mode, base.Text
        /// keeps both dashes and the space prompts, which the Text getter relies on.
        /// </summary>
        public void SetForPostalAccount(bool pPostAccountBehaviour)
        {
            lPostAccountBehaviour = pPostAccountBehaviour;
            InputMask = "##\\-nnnnnn\\-#";

            //incomplete entry to be displayed as spaces instead of underscores
            PromptChar = ' ';

            DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
        }
        #endregion
        #region Text

        
        /// <summary>
        /// Chooses between the account conversion and plain pass-through in both the getter and the
        /// setter of Text.
        /// </summary>
        bool lPostAccountBehaviour = false;
        public override string Text
        {
            get
            {
                if (lPostAccountBehaviour)
                {
                    // An empty account displays as prompts and dashes only, for example "  -
                    // - ". With the spaces removed that leaves "--", length 2, so the getter
                    // reports an empty string.
                    if (base.Text.Replace(" ", "").Length == 2)
                    {
                        return String.Empty;
                    }
                    else if (base.Text == String.Empty)
                    {
                        return base.Text;
                    }

                    // Splits on the two mask dashes, left-pads each part to 2, 6 and 1 characters,
                    // and turns leftover prompt spaces into zeros. For example, "12-3456  -7"
                    // becomes "123456  7" and then "123456007".
                    string[] arrAccount = base.Text.Split('-');
                    string strResult = arrAccount[0].PadLeft(2, '0') + arrAccount[1].PadLeft(6, '0') + arrAccount[2].PadLeft(1, '0');
                    strResult = strResult.Replace(" ", "0");
                    return strResult;
                }
                else
                {
                    // In Raw data mode, dots are stripped, so "1.234" is returned as "1234".
                    if (DataMode == Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw)
                    {
                        return base.Text.Replace(".", ""); ;
                    }
                    else
                    {
                        return base.Text;
                    }                    
                }     
            }

            set
            {
                if (lPostAccountBehaviour)
                {
                      // Text that already has dashes is handed to the mask unchanged.
                      if (value!=null && value.Contains("-"))
                    {
                        base.Text = value;
                    }

                    else if (value == String.Empty)
                    {
                        base.Text = value;
                        base.Text = value;
                    }
                    else
                    {
                        try
                        {
                            string strNewValue = value;
                            // Rebuilds the dashes from bare digits. For "123456789": a dash goes
                            // after two characters ("12-3456789"), the rest is parsed as 3456789,
                            // and a dash goes before the last digit, giving "12-345678-9". Leading
                            // zeros in the rest are lost: "120034567" ends up as "12-3456-7".
                            if (strNewValue != null && strNewValue.Length > 2)
                            {
                                strNewValue = strNewValue.Insert(2, "-");
                                int intTmpnumber = Int32.Parse(strNewValue.Substring(3));
                                // An all-zero remainder is replaced by seven zeros, so "120000000"
                                // becomes "12-000000-0".
                                if (intTmpnumber == 0)
                                    strNewValue = strNewValue.Substring(0, 3) + "0000000";
                                else
                                    strNewValue = strNewValue.Substring(0, 3) + intTmpnumber.ToString();
                                strNewValue = strNewValue.Insert(strNewValue.Length - 1, "-");
                            }
                            // Values of two characters or fewer, and null, are assigned without
                            // change. If the remainder cannot be parsed as an Int32, the catch
                            // leaves the current text as it was.
                            base.Text = strNewValue;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    base.Text = value;
                }
                    // Runs after every branch, including one where parsing failed and the text did
                    // not change.
                    if (this.AfterTextChanged != null)
                    {
                        this.AfterTextChanged.Invoke(this, new EventArgs());
                    }
            }
        }
        #endregion

    }
}
