/*
 * Shows a header label, a text label, a close button and an optional picture, and both texts can
 * be set through properties or the two-string constructor. LoadPicture looks for an image in the
 * graphics folder under RootPath and shows it only when the file exists. The file is named after
 * TranslationName, or after the type's full name when TranslationName is empty. The close button
 * only hides the panel, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Information panel: a header, a text and a picture. Shown in the shell's right panel and
    /// as a wizard page; its header and text are translated under TranslationName.
    /// </summary>
    public class CALLARELTextPanelControl : CALLARELUserControl
    {
        protected CALLARELLabelTitle lblHeader;
        protected CALLARELLabelNormal lblText;
        protected CALLARELButton btnClose;
        protected PictureBox pbxPicture;

        public CALLARELTextPanelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the labels exist before the property setters write into them.
        /// </summary>
        public CALLARELTextPanelControl(string pHeader, string pText) : this()
        {
            this.Header = pHeader;
            this.TextLabel = pText;
        }

        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public string TextLabel
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        /// <summary>
        /// Shows the picture of this panel, RootPath/Graphics/&lt;TranslationName or type name&gt;.png
        /// (or .jpg), when there is one; otherwise the picture area stays hidden.
        /// </summary>
        public void LoadPicture()
        {
            // The picture is hidden first, so a missing RootPath or a missing file never leaves an
            // earlier picture on screen.
            pbxPicture.Visible = false;
            if (Globals.RootPath == null)
                return;
            string name = TranslationName != string.Empty ? TranslationName : GetType().ToString();
            // .png is tried before .jpg, so when both files exist the PNG is shown.
            foreach (string extension in new string[] { ".png", ".jpg" })
            {
                string file = Path.Combine(Path.Combine(Globals.RootPath, Constants.General.GraphicsFolder), name + extension);
                if (File.Exists(file))
                {
                    pbxPicture.Image = Image.FromFile(file);
                    pbxPicture.Visible = true;
                    return;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.lblHeader = new CALLARELLabelTitle();
            this.lblText = new CALLARELLabelNormal();
            this.btnClose = new CALLARELButton();
            this.pbxPicture = new PictureBox();
            this.SuspendLayout();
            // lblHeader
            this.lblHeader.Location = new Point(15, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(540, 20);
            this.lblHeader.TabIndex = 0;
            // lblText
            this.lblText.Location = new Point(15, 45);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(566, 156);
            this.lblText.TabIndex = 1;
            // btnClose
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(570, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(20, 20);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "X";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // pbxPicture
            this.pbxPicture.Location = new Point(15, 210);
            this.pbxPicture.Name = "pbxPicture";
            this.pbxPicture.Size = new Size(566, 200);
            this.pbxPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxPicture.Visible = false;
            // CALLARELTextPanelControl
            this.Controls.Add(this.pbxPicture);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblHeader);
            this.Name = "CALLARELTextPanelControl";
            this.ResumeLayout(false);
        }
    }
}
