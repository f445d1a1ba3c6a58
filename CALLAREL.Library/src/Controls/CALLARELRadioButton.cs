/*
 * A flat, dim-gray RadioButton with a fixed default size and a minimum size of 15 by 15. It uses
 * the keypad plus key to move focus to the next tab stop. PrefToSave is a plain string property
 * that the control stores and does not use itself. Its constructor creates a components container,
 * which Dispose releases.
 */
using System;

using System.Windows.Forms;

using CALLAREL.Constants;
namespace CALLAREL.Library.Controls
{
    public class CALLARELRadioButton : RadioButton
    {
        #region Preferences
        private string strPrefToSave = String.Empty;
        public string PrefToSave
        {
            set
            {
                strPrefToSave = value;
            }

            get
            {
                return strPrefToSave;
            }
        }

        #endregion

        #region Component

        private System.ComponentModel.IContainer components;
      
        #endregion
        #region CALLARELRadioButton
        public CALLARELRadioButton()
        {
            // Creates the components container before the layout defaults are applied, so Dispose
            // has something to release.
            InitializeComponent();
            this.AutoSize = false;
            this.Location = new System.Drawing.Point(0, 0);
            // Placeholder name and caption; whoever places the control is expected to overwrite
            // them.
            this.Name = "radio1";
            this.Size = new System.Drawing.Size(135, 15);
            this.MinimumSize = new System.Drawing.Size(15, 15);
             this.TabIndex = 0;
             this.Text = "radio1";
             this.UseVisualStyleBackColor = true;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.DimGray;
            this.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ResumeLayout(false); 
            this.KeyDown += new KeyEventHandler(CALLARELRadioButton_KeyDown);
             
        }
        #endregion
        #region CALLARELRadioButton_KeyDown
        /// <summary>
        /// Climbs to the nearest ancestor that strictly derives from UserControl or Form, or the
        /// topmost one, selects the next tab stop with wrapping, and suppresses the key.
        /// </summary>
        private void CALLARELRadioButton_KeyDown(object sender, KeyEventArgs e)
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

        #region Control

        /// <summary>
        /// Disposes the components container created in InitializeComponent, then lets the base
        /// RadioButton clean up.
        /// </summary>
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
