#region Using directives


#endregion

namespace SysaVel.Reporting.Designer.RibbonUI.Forms {
    /// <summary>
    /// PaletteSettings
    /// </summary>
    partial class PaletteSettings : ComponentFactory.Krypton.Toolkit.KryptonForm {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _closeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2010Black;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2010Silver;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2010Blue;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2007Black;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2007Silver;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radio2007Blue;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioOffice2003;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioSystem;
        private SysaVel.Framework.Localization.LocalizationProvider lp;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            _closeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            radio2010Black = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radio2010Silver = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radio2010Blue = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radio2007Black = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radio2007Silver = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radio2007Blue = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radioOffice2003 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            radioSystem = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            lp = new SysaVel.Framework.Localization.LocalizationProvider(components);
            (( System.ComponentModel.ISupportInitialize ) ( kryptonPanel1 )).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(_closeButton);
            kryptonPanel1.Controls.Add(radio2010Black);
            kryptonPanel1.Controls.Add(radio2010Silver);
            kryptonPanel1.Controls.Add(radio2010Blue);
            kryptonPanel1.Controls.Add(radio2007Black);
            kryptonPanel1.Controls.Add(radio2007Silver);
            kryptonPanel1.Controls.Add(radio2007Blue);
            kryptonPanel1.Controls.Add(radioOffice2003);
            kryptonPanel1.Controls.Add(radioSystem);
            kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            lp.SetLocalization(kryptonPanel1, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new System.Drawing.Size(292, 170);
            kryptonPanel1.TabIndex = 1;
            // 
            // _closeButton
            // 
            _closeButton.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
            _closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            lp.SetLocalization(_closeButton, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Close", "Text", "&Close")
        }));
            _closeButton.Location = new System.Drawing.Point(190, 133);
            _closeButton.Name = "_closeButton";
            _closeButton.Size = new System.Drawing.Size(90, 25);
            _closeButton.TabIndex = 11;
            _closeButton.Values.Text = "&Close";
            _closeButton.Click += _closeButton_Click;
            // 
            // radio2010Black
            // 
            radio2010Black.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2010Black, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2010Black.Location = new System.Drawing.Point(14, 65);
            radio2010Black.Name = "radio2010Black";
            radio2010Black.Size = new System.Drawing.Size(116, 19);
            radio2010Black.TabIndex = 2;
            radio2010Black.Values.Text = "Office 2010 - Black";
            radio2010Black.CheckedChanged += radio2010Black_CheckedChanged;
            // 
            // radio2010Silver
            // 
            radio2010Silver.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2010Silver, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2010Silver.Location = new System.Drawing.Point(14, 40);
            radio2010Silver.Name = "radio2010Silver";
            radio2010Silver.Size = new System.Drawing.Size(117, 19);
            radio2010Silver.TabIndex = 1;
            radio2010Silver.Values.Text = "Office 2010 - Silver";
            radio2010Silver.CheckedChanged += radio2010Silver_CheckedChanged;
            // 
            // radio2010Blue
            // 
            radio2010Blue.Checked = true;
            radio2010Blue.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2010Blue, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2010Blue.Location = new System.Drawing.Point(14, 15);
            radio2010Blue.Name = "radio2010Blue";
            radio2010Blue.Size = new System.Drawing.Size(112, 19);
            radio2010Blue.TabIndex = 0;
            radio2010Blue.Values.Text = "Office 2010 - Blue";
            radio2010Blue.CheckedChanged += radio2010Blue_CheckedChanged;
            // 
            // radio2007Black
            // 
            radio2007Black.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2007Black, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2007Black.Location = new System.Drawing.Point(146, 65);
            radio2007Black.Name = "radio2007Black";
            radio2007Black.Size = new System.Drawing.Size(116, 19);
            radio2007Black.TabIndex = 5;
            radio2007Black.Values.Text = "Office 2007 - Black";
            radio2007Black.CheckedChanged += radio2007Black_CheckedChanged;
            // 
            // radio2007Silver
            // 
            radio2007Silver.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2007Silver, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2007Silver.Location = new System.Drawing.Point(146, 40);
            radio2007Silver.Name = "radio2007Silver";
            radio2007Silver.Size = new System.Drawing.Size(117, 19);
            radio2007Silver.TabIndex = 4;
            radio2007Silver.Values.Text = "Office 2007 - Silver";
            radio2007Silver.CheckedChanged += radio2007Silver_CheckedChanged;
            // 
            // radio2007Blue
            // 
            radio2007Blue.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radio2007Blue, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radio2007Blue.Location = new System.Drawing.Point(146, 15);
            radio2007Blue.Name = "radio2007Blue";
            radio2007Blue.Size = new System.Drawing.Size(112, 19);
            radio2007Blue.TabIndex = 3;
            radio2007Blue.Values.Text = "Office 2007 - Blue";
            radio2007Blue.CheckedChanged += radio2007Blue_CheckedChanged;
            // 
            // radioOffice2003
            // 
            radioOffice2003.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radioOffice2003, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radioOffice2003.Location = new System.Drawing.Point(14, 101);
            radioOffice2003.Name = "radioOffice2003";
            radioOffice2003.Size = new System.Drawing.Size(79, 19);
            radioOffice2003.TabIndex = 9;
            radioOffice2003.Values.Text = "Office 2003";
            radioOffice2003.CheckedChanged += radioOffice2003_CheckedChanged;
            // 
            // radioSystem
            // 
            radioSystem.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            lp.SetLocalization(radioSystem, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            radioSystem.Location = new System.Drawing.Point(146, 101);
            radioSystem.Name = "radioSystem";
            radioSystem.Size = new System.Drawing.Size(58, 19);
            radioSystem.TabIndex = 10;
            radioSystem.Values.Text = "System";
            radioSystem.CheckedChanged += radioSystem_CheckedChanged;
            // 
            // lp
            // 
            lp.SetLocalization(lp, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            // 
            // this
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            CancelButton = _closeButton;
            ClientSize = new System.Drawing.Size(292, 170);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            lp.SetLocalization(this, new SysaVel.Framework.Localization.LocalizationBindCollection(lp, ( System.Collections.IList ) new SysaVel.Framework.Localization.LocalizationBind[] {  }));
            Name = "PaletteSettings";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PaletteSettings";
            Load += PaletteSettings_Load;
            (( System.ComponentModel.ISupportInitialize ) ( kryptonPanel1 )).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
