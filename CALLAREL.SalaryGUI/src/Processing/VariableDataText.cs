/*
 * An information panel that switches its translated header and text among several messages and can
 * show a count of modified items. Each translation key is the runtime type name plus a suffix. The
 * ShowInitialText, ShowEmployeeMultiSelection, ShowEmployeeWithoutWages and
 * ShowWageWithoutEmployee methods set TranslationName, retranslate, reload the picture, hide the
 * count line and bring the panel to the front. ShowNewEmployeeAdded instead sets Header and
 * TextLabel straight from Translator in Mandate.Language. ShowAddedInfo reveals the count until
 * the next Show call hides it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using static CALLAREL.Library.Globals;
using CALLAREL.SalaryLogic.Processing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CALLAREL.SalaryGUI.Processing {
	public class VariableDataText : CALLARELTextPanelControl {
		#region Properties

		#region Controls

		private CALLARELLabel lblAddedInfo;
		private CALLARELTextBox tbxAddedInfo;

		#endregion Controls
                /// <summary>
                /// Message keys built once in the constructor. For this class they read like
                /// "CALLAREL.SalaryGUI.Processing.VariableDataText.InitialText".
                /// </summary>
                private string strInitialText;
		private string strEmployeeWithoutWages;
		private string strWageWithoutEmployee;
		private string strEmployeeMultiSelect;

		#endregion Properties

		#region Constructor

		public VariableDataText(VariableDataLogic pDataLogic) {
			InitializeComponent();

			// GetType gives the runtime type, so a subclass gets keys under its own name.
			string strType = this.GetType().ToString();

                        this.strInitialText = strType + ".InitialText";
			this.strEmployeeWithoutWages = strType + ".EmployeeWithoutWages";
			this.strWageWithoutEmployee = strType + ".WageWithoutEmployee";
			this.strEmployeeMultiSelect = strType + ".EmployeesMultiSelect";

			HideAddedInfo();
			this.TranslationName = this.strInitialText;
		}

		#endregion Constructor
                #region Methods

		public void ShowInitialText() {
                        this.TranslationName = this.strInitialText;
			TranslateControls();
			LoadPicture();
			HideAddedInfo();
			this.BringToFront();
			// Only the initial-text view also takes keyboard focus.
			this.Focus();
		}

		public void ShowEmployeeMultiSelection() {
			this.TranslationName = this.strEmployeeMultiSelect;
			TranslateControls();
			LoadPicture();
			HideAddedInfo();
			this.BringToFront();
		}

		public void ShowEmployeeWithoutWages() {
			this.TranslationName = this.strEmployeeWithoutWages;
			TranslateControls();
			LoadPicture();
			HideAddedInfo();
			this.BringToFront();
		}

		public void ShowWageWithoutEmployee() {
			this.TranslationName = this.strWageWithoutEmployee;
			TranslateControls();
			LoadPicture();
			HideAddedInfo();
			this.BringToFront();
		}

		public void ShowNewEmployeeAdded() {
			// The key is the type name plus "NewHeader" or "NewText". TranslationName is left as
			// it was.
			this.Header = Translator.TranslateMessage(this.GetType().ToString(), "NewHeader",
				Mandate.Language);
			this.TextLabel = Translator.TranslateMessage(this.GetType().ToString(), "NewText",
				Mandate.Language);
			HideAddedInfo();
			this.BringToFront();
		}

		/// <summary>
		/// A value of 3 shows "3" in the read-only box beside the label.
		/// </summary>
		public void ShowAddedInfo(int pNumberOfItems) {
			this.lblAddedInfo.Show();
			this.tbxAddedInfo.Text = pNumberOfItems.ToString();
			this.tbxAddedInfo.Show();
		}

		private void HideAddedInfo() {
			this.lblAddedInfo.Hide();
			this.tbxAddedInfo.Hide();
		}

		#endregion Methods

		#region Designer generated code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.lblAddedInfo = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxAddedInfo = new CALLAREL.Library.Controls.CALLARELTextBox();
			((System.ComponentModel.ISupportInitialize)(this.tbxAddedInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			// 
			// lblAddedInfo
			// 
			this.lblAddedInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblAddedInfo.ForeColor = System.Drawing.Color.DimGray;
			this.lblAddedInfo.Location = new System.Drawing.Point(16, 260);
			this.lblAddedInfo.Name = "lblAddedInfo";
			this.lblAddedInfo.Size = new System.Drawing.Size(120, 14);
			this.lblAddedInfo.TabIndex = 147;
			this.lblAddedInfo.Text = "Modified Items";
			this.lblAddedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxAddedInfo
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance1.TextVAlignAsString = "Top";
			this.tbxAddedInfo.Appearance = appearance1;
			this.tbxAddedInfo.AutoSize = false;
			this.tbxAddedInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxAddedInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxAddedInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxAddedInfo.Location = new System.Drawing.Point(135, 259);
			this.tbxAddedInfo.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxAddedInfo.Name = "tbxAddedInfo";
			this.tbxAddedInfo.PrefToSave = "";
			this.tbxAddedInfo.ReadOnly = true;
			this.tbxAddedInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxAddedInfo.Size = new System.Drawing.Size(30, 14);
			this.tbxAddedInfo.TabIndex = 148;
			this.tbxAddedInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxAddedInfo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// VariableDataText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tbxAddedInfo);
			this.Controls.Add(this.lblAddedInfo);
			this.Name = "VariableDataText";
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblText, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblAddedInfo, 0);
			this.Controls.SetChildIndex(this.tbxAddedInfo, 0);
			((System.ComponentModel.ISupportInitialize)(this.tbxAddedInfo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
