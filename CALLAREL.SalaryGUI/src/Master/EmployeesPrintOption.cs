/*
 * Dialog that lets the user pick one of three ways to print employees. Each radio button's
 * CheckedChanged event goes to one shared handler, which stores the current choice in
 * ePrintChoose; ChosenOption exposes that value. When shown, the form is placed just below and to
 * the right of the shell window. Closing the form only hides it, so the same instance and its
 * selection can be shown again.
 */
namespace CALLAREL.SalaryGUI.Master
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using CALLAREL.Library;
    using CALLAREL.Library.Controls;

    #endregion Using directives

    /// <summary>
    /// EmployeesPrintOption.cs.
    /// </summary>
    public class EmployeesPrintOption : CALLARELForm
    {
        #region Constructor and Dispose

        /// <summary>
        /// Constructs a EmployeesPrintOption.
        /// </summary>
        public EmployeesPrintOption()
        {
            // Must run first, because the radio button fields that the next lines wire up are
            // created here.
            InitializeComponent();

            this.Text = Globals.ShellWindow.Text;

            rbtnWithDetails.CheckedChanged += new EventHandler(this.rbtnCheckedChanged);
            this.rbtnOnlyAddress.CheckedChanged += new EventHandler(this.rbtnCheckedChanged);
            this.rbtnNoDetails.CheckedChanged += new EventHandler(this.rbtnCheckedChanged);
            // The handlers are attached before this line, so checking the button raises
            // CheckedChanged and sets ePrintChoose through the handler.
            rbtnWithDetails.Checked = true;
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are not touched; only the base cleanup
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Constructor and Dispose

        #region Events
        private void rbtnCheckedChanged(object sender, EventArgs evt)
        {
            // Switching buttons raises the event twice, once for the button being unchecked and
            // once for the button being checked. Both calls read the current state, so the last
            // one stores the checked option. Any case other than the first two, including none
            // checked, falls to OnlyAddress.
            if (rbtnWithDetails.Checked)
            {
                ePrintChoose = PrintOption.WithDetails;
            }
            else if (rbtnNoDetails.Checked)
            {
                ePrintChoose = PrintOption.NoDetails;
            }
            else
            {
                ePrintChoose = PrintOption.OnlyAddress;
            }
        }
        #endregion Events

        #region Properties
        /// <summary>
        /// Gets print option.
        /// </summary>
        public PrintOption ChosenOption
        {
            get { return ePrintChoose; }
        }
        #endregion Properties

        #region Initializations
        /// <summary>
        /// On Show Event.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnShown(EventArgs e)
        {
            int movement = 50;
            // The Location assignment overrides this centring. For example, a shell window at
            // (100, 80) puts the dialog at (150, 130).
            base.CenterToScreen();
            base.Location = new Point(Globals.ShellWindow.Location.X + movement, Globals.ShellWindow.Location.Y + movement);

            base.OnShown(e);
        }

        /// <summary>
        /// On Closing event.
        /// </summary>
        /// <param name="e">Cancel Event.</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps the form from being disposed, so ChosenOption stays
            // readable and the selection persists for the next showing.
            e.Cancel = true;
            this.Hide();
        }
        #endregion Initializations

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesPrintOption));
            this.btnOk = new CALLAREL.Library.Controls.CALLARELButton();
            this.rbtnWithDetails = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.rbtnNoDetails = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.rbtnOnlyAddress = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.pnlLineMiddle = new System.Windows.Forms.Panel();
            this.lblTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(190, 114);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // rbtnWithDetails
            // 
            this.rbtnWithDetails.AutoSize = true;
            this.rbtnWithDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnWithDetails.ForeColor = System.Drawing.Color.DimGray;
            this.rbtnWithDetails.Location = new System.Drawing.Point(15, 40);
            this.rbtnWithDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rbtnWithDetails.MinimumSize = new System.Drawing.Size(15, 15);
            this.rbtnWithDetails.Name = "rbtnWithDetails";
            this.rbtnWithDetails.PrefToSave = "";
            this.rbtnWithDetails.Size = new System.Drawing.Size(89, 17);
            this.rbtnWithDetails.TabIndex = 0;
            this.rbtnWithDetails.TabStop = true;
            this.rbtnWithDetails.Text = "All information";
            this.rbtnWithDetails.UseVisualStyleBackColor = true;
            // 
            // rbtnNoDetails
            // 
            this.rbtnNoDetails.AutoSize = true;
            this.rbtnNoDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnNoDetails.ForeColor = System.Drawing.Color.DimGray;
            this.rbtnNoDetails.Location = new System.Drawing.Point(15, 57);
            this.rbtnNoDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rbtnNoDetails.MinimumSize = new System.Drawing.Size(15, 15);
            this.rbtnNoDetails.Name = "rbtnNoDetails";
            this.rbtnNoDetails.PrefToSave = "";
            this.rbtnNoDetails.Size = new System.Drawing.Size(118, 17);
            this.rbtnNoDetails.TabIndex = 1;
            this.rbtnNoDetails.TabStop = true;
            this.rbtnNoDetails.Text = "Without wage types";
            this.rbtnNoDetails.UseVisualStyleBackColor = true;
            // 
            // rbtnOnlyAddress
            // 
            this.rbtnOnlyAddress.AutoSize = true;
            this.rbtnOnlyAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnOnlyAddress.ForeColor = System.Drawing.Color.DimGray;
            this.rbtnOnlyAddress.Location = new System.Drawing.Point(15, 74);
            this.rbtnOnlyAddress.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rbtnOnlyAddress.MinimumSize = new System.Drawing.Size(15, 15);
            this.rbtnOnlyAddress.Name = "rbtnOnlyAddress";
            this.rbtnOnlyAddress.PrefToSave = "";
            this.rbtnOnlyAddress.Size = new System.Drawing.Size(96, 17);
            this.rbtnOnlyAddress.TabIndex = 2;
            this.rbtnOnlyAddress.TabStop = true;
            this.rbtnOnlyAddress.Text = "Only addresses";
            this.rbtnOnlyAddress.UseVisualStyleBackColor = true;
            // 
            // pnlLineMiddle
            // 
            this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineMiddle.Location = new System.Drawing.Point(15, 105);
            this.pnlLineMiddle.Name = "pnlLineMiddle";
            this.pnlLineMiddle.Size = new System.Drawing.Size(255, 2);
            this.pnlLineMiddle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(255, 14);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Employees Print Options";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EmployeesPrintOption
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(275, 139);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlLineMiddle);
            this.Controls.Add(this.rbtnOnlyAddress);
            this.Controls.Add(this.rbtnNoDetails);
            this.Controls.Add(this.rbtnWithDetails);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeesPrintOption";
            this.ShowInTaskbar = false;
            this.Text = "Employees Print Option";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private CALLARELButton btnOk;
        private CALLARELRadioButton rbtnWithDetails, rbtnNoDetails, rbtnOnlyAddress;
        private Panel pnlLineMiddle;
        private CALLARELLabelTitle lblTitle;
        #endregion
        #region Data Members
        /// <summary>
        /// Starts as WithDetails, because that member is 0 and so is the field's default value.
        /// </summary>
        private PrintOption ePrintChoose;
        /// <summary>
        /// Print options choicable.
        /// </summary>
        public enum PrintOption
        {
            /// <summary>
            /// To print "All information".
            /// </summary>
            WithDetails = 0,

            /// <summary>
            /// To print "Without wage types".
            /// </summary>
            NoDetails,

            /// <summary>
            /// To print "Only addresses".
            /// </summary>
            OnlyAddress
        }
        #endregion Data Members
    }
}
