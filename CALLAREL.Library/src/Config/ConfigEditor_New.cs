/*
 * A settings dialog that edits Globals.Config through two child panels, a general one and a data
 * access one, switched by a two-node tree. Both panels are given the Apply button, which starts
 * disabled; an enabled Apply is what the close handler takes as unsaved changes. Apply validates
 * both panels, copies their values into Globals.Config, writes the XML file and closes. Any other
 * close asks whether to save first when Apply is enabled. A failed validation selects the tree
 * node of the failing panel, and the selection handler then shows that panel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinTree;

using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;


namespace CALLAREL.Library.Config
{
	public class ConfigEditor_New : CALLARELForm
	{
        private BehaviourControl oBehaviour = null;
        private DataAccessControl oDataAccess = null;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Panel panel2;
		private CALLARELButton btnCancel;
		private CALLARELButton btnApply;
		private System.Windows.Forms.Panel pnlDetails;
		public UltraTree trvOptions;
              
		#region Constructors
		public ConfigEditor_New()
		{
			InitializeComponent();

			// Each close path, whether Apply, Cancel or the window's close box, passes through
			// this handler.
			this.FormClosing += new FormClosingEventHandler(this.ConfigEditor_FormClosing);
			this.btnApply.Enabled = false;

            // Both panels are given the Apply button, whose Enabled state decides whether closing
            // asks to save.
            oDataAccess = new DataAccessControl(this.btnApply);
            oBehaviour = new BehaviourControl(this.btnApply);

            this.pnlDetails.Controls.Add(this.oDataAccess);
            this.pnlDetails.Controls.Add(this.oBehaviour);


            // Replaces the designer's nodes with the two keys that the selection handler and
            // ValidateRecord switch on.
            trvOptions.Nodes.Clear();
            trvOptions.Nodes.Add("General");
            trvOptions.Nodes["General"].Text = "General";
            trvOptions.Nodes.Add("DataAccess");
            trvOptions.Nodes["DataAccess"].Text = "Data Access";
            
			
			// Same language rule as IsVOPathValid: the mandate's language if one is loaded, else
			// the last used one.
			string cLanguage;
			if( Globals.Mandate != null)
                cLanguage = Globals.Mandate.Language ;
			else
                cLanguage = Globals.Config.LastUsedLanguage;
						
            trvOptions.Nodes["General"].Text = CALLAREL.Library.Globals.Translator.TranslateMessage("General", "ConfigGeneral", cLanguage);
            trvOptions.Nodes["DataAccess"].Text = CALLAREL.Library.Globals.Translator.TranslateMessage("General", "ConfigDataAccess", cLanguage);          
            
            // Subscribed before the first selection, so selecting General right away shows the
            // behaviour panel and hides the data access panel.
            trvOptions.AfterSelect += new AfterNodeSelectEventHandler(trvOptions_AfterSelect);
            trvOptions.Nodes["General"].Selected = true;            

		}
        #endregion

        private void trvOptions_AfterSelect(object sender, SelectEventArgs e)
        {
            // An empty selection, as while SelectedNodes is being cleared, leaves the visible
            // panel as it is.
            if (e.NewSelections.Count > 0)
            {
                switch (e.NewSelections[0].Key)
                { 
                    case "General":
                        this.oDataAccess.Hide();
                        this.oBehaviour.Show();
                        this.oBehaviour.FocusFirstControl();
                        break;
                    case "DataAccess":                        
                        this.oBehaviour.Hide();
                        this.oDataAccess.Show();
                        this.oDataAccess.FocusFirstControl();
                        break;
                }
            }
        }

             
		#region Code
		
		private bool ValidateRecord()
		{
            // Behaviour is checked first, so when both panels are invalid the General node is the
            // one selected.
            if (!this.oBehaviour.ValidateRecord())
            {
                // Clearing before selecting leaves the failing panel's node as the only selection,
                // which the handler then shows.
                this.trvOptions.SelectedNodes.Clear();
                this.trvOptions.Nodes["General"].Selected = true;
                return false;
            }

            if (!oDataAccess.ValidateRecord())
            {
                this.trvOptions.SelectedNodes.Clear();
                this.trvOptions.Nodes["DataAccess"].Selected = true;
                return false;
            }
 
			return true;
		}

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ValidateRecord())
            {
                this.SaveConfig();
                // SaveConfig has just disabled Apply, so the closing handler lets this close
                // through without asking.
                this.Close();
            }
            else
            { 
                // The button's DialogResult is OK from the designer; setting None keeps the form
                // open after a failed validation.
                this.DialogResult = DialogResult.None;        
            }
        }
		
		private bool CheckIfContinue()
		{
			// A disabled Apply means there is nothing to save, so the form closes without asking.
			if (this.btnApply.Enabled)
			{
				DialogResult oResult = CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "AskSave", Globals.Config.LastUsedLanguage, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning, this); 
				switch (oResult)
				{
					// No discards the edits and lets the form close.
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						if (this.ValidateRecord())
						{
							this.SaveConfig();
							this.DialogResult = DialogResult.OK;
						} 
						else 
						{
							// Validation failed: the form stays open with the failing panel
							// selected.
							this.DialogResult = DialogResult.None;
							return false;
						}
						break;
					// Cancel stops the close and keeps the edits.
					case DialogResult.Cancel:
						return false;
				}
			}
			return true;
		}
		#endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		private void ConfigEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.CheckIfContinue())
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;				
			}
		}

		private void LoadFromFile()
		{
			string cConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			// OpenOrCreate creates the file when it is missing; its contents then replace
			// Globals.Config and the form is brought to the front.
			FileStream fs = new FileStream(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml", FileMode.OpenOrCreate);
			XmlSerializer serializer = new XmlSerializer(typeof(CALLARELConfig));
			Globals.Config = (CALLARELConfig)serializer.Deserialize(fs);
			fs.Close();

			this.Activate();
		}

		private void SaveConfig()
		{
            Globals.Config.MandateDatabase = this.oDataAccess.GetDataBase;
            Globals.Config.SQLServer = this.oDataAccess.GetServer;
            Globals.Config.UserName = this.oDataAccess.GetUserName;
            // The Password setter re-encrypts, so EncryptedPassword is what gets written below.
            Globals.Config.Password = this.oDataAccess.GetPassword;
            Globals.Config.IntegratedSecurity = this.oDataAccess.GetIntegratedSecurity;
            Globals.Config.ShowWorkBrowser = this.oBehaviour.GetShowWorkBrowser;
            Globals.Config.SerialNumber = this.oBehaviour.GetSerialNumber;
            
			         

			string cConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			// Create truncates and rewrites the whole file from Globals.Config.
			FileStream fs = new FileStream(cConfigPath + "\\" + Globals.AppDataOwner.ToString() + "\\CALLARELConfig.xml", FileMode.Create);
			XmlSerializer serializer = new XmlSerializer(typeof(CALLARELConfig));
			serializer.Serialize(fs, Globals.Config);
			fs.Close();

			// Marks the edits as saved, so the close that follows does not ask again.
			this.btnApply.Enabled = false;       
            // Set after the write; SCSVOFirmPath is XmlIgnore, so it is kept in memory only either
            // way.
            Globals.Config.SCSVOFirmPath = this.oDataAccess.GetSCSVOFirmPath;
		}


        #region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when called through Dispose; on the finalizer
			// path only the base cleanup runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigEditor_New));
            this.lblHeader = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.trvOptions = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.trvOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(15, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(215, 19);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "CALLAREL Applications settings";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Location = new System.Drawing.Point(19, 354);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(556, 3);
            this.panel2.TabIndex = 3;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Location = new System.Drawing.Point(200, 49);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(375, 300);
            this.pnlDetails.TabIndex = 2;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(409, 365);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(495, 365);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // trvOptions
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.White;
            this.trvOptions.Appearance = appearance2;
            this.trvOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraTreeColumnSet1.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.trvOptions.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.trvOptions.FullRowSelect = true;
            this.trvOptions.HideSelection = false;
            this.trvOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.trvOptions.Indent = 15;
            this.trvOptions.Location = new System.Drawing.Point(19, 49);
            this.trvOptions.Name = "trvOptions";
            this.trvOptions.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode4.Key = "Configuration";
            ultraTreeNode2.Text = "VariableData";
            ultraTreeNode3.Text = "PrintPaySlip";
            ultraTreeNode4.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode3});
            ultraTreeNode4.Text = "Configuration";
            ultraTreeNode5.Key = "DataAccess";
            ultraTreeNode5.Text = "DataAccess";
            this.trvOptions.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode4,
            ultraTreeNode5});
            _override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.False;
            _override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.ForeColor = System.Drawing.Color.White;
            _override1.SelectedNodeAppearance = appearance1;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
            this.trvOptions.Override = _override1;
            this.trvOptions.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.VerticalAndHorizontal;
            this.trvOptions.ShowLines = false;
            this.trvOptions.Size = new System.Drawing.Size(174, 299);
            this.trvOptions.TabIndex = 1;
            this.trvOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ConfigEditor_New
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 399);
            this.Controls.Add(this.trvOptions);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigEditor_New";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.trvOptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
	}
}
