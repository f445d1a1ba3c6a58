using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Cette classe permet de mettre un style aux menu
    /// </summary>
    public class CALLARELMenuStrip : MenuStrip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructeur du menu par defaut
        /// </summary>
        public CALLARELMenuStrip()
        {
            this.InitializeComponent();
            // Only MDI applications take the shared form colour. Otherwise the MenuStrip default
            // colour stays.
            if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.MDI)
                this.BackColor = Color.FromArgb((int)Globals.DefaultFormBackGroundColor);

            //Permet de faire apparaitre le translator
            this.DoubleClick += new EventHandler(CALLARELMenuStrip_DoubleClick);
        }

        private void CALLARELMenuStrip_DoubleClick(object sender, System.EventArgs e)
        {
            //Vérifie si l'utilisateur est un programmeur
            if (CALLAREL.Library.Globals.Translator.Debug)
            {
                // The scope is the parent's type name plus the strip name, e.g.
                // "App.MainForm.menuStrip1". Texts come from Items, since menu entries are not in
                // Controls. A strip with no parent throws here.
                Translation.TranslationWriter TW = new Translation.TranslationWriter(this.Parent.GetType().ToString() + "." + this.Name, this.Items);
                TW.ShowDialog();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
