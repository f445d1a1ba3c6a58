/*
 * Supplies a professional-style context menu whose seven items are created with English texts and
 * images, then translated into the mandate's language. Items are not placed on the menu by
 * default: Add_ClipboardItems appends cut, copy, paste, delete, a separator and select all, while
 * the public add and modify fields are left for callers to place. EnableClipboardItems toggles the
 * clipboard group together, and in translator debug mode a double-click opens a translation editor
 * for the current items.
 */
using System;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Translation;

namespace CALLAREL.Library.Controls
{
    public class CALLARELContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public System.Windows.Forms.ToolStripMenuItem cmsItemAdd;
        public System.Windows.Forms.ToolStripMenuItem cmsItemCopy;
        public System.Windows.Forms.ToolStripMenuItem cmsItemCut;
        public System.Windows.Forms.ToolStripMenuItem cmsItemPaste;
        public System.Windows.Forms.ToolStripMenuItem cmsItemDelete;
        public System.Windows.Forms.ToolStripMenuItem cmsItemSelectAll;
        public System.Windows.Forms.ToolStripMenuItem cmsItemModify;
        /// <summary>
        /// Name handed to the translation editor on double-click; it stays null unless set through
        /// TranslationParentName.
        /// </summary>
        string strParentName;

        public string TranslationParentName
        {
            get { return strParentName; }
            set { strParentName = value; }
        }


        public CALLARELContextMenuStrip()
            : base()
        {
            // Layout is suspended while the items are created and the style is set, then resumed
            // without an immediate layout pass.
            this.SuspendLayout();
           
            this.InitializeComponent();
            this.ShowImageMargin = true;

            this.RenderMode = ToolStripRenderMode.Professional;

            this.DoubleClick += new EventHandler(CALLARELContextMenuStrip_DoubleClick);

            this.ResumeLayout(false);
        }

        void CALLARELContextMenuStrip_DoubleClick(object sender, EventArgs e)
        {
            if (Globals.Translator.Debug)
            {                
                TranslationWriter translationWriter
                    = new TranslationWriter(strParentName, this.Items);
                translationWriter.ShowDialog();
            }
        }

        /// <summary>
        /// Add and modify are left as they are. An exception is swallowed, so items after the
        /// failing assignment keep their previous state.
        /// </summary>
        public void EnableClipboardItems(bool pEnabled)
        {
            try
            {
                cmsItemCut.Enabled = pEnabled;
                cmsItemCopy.Enabled = pEnabled;
                cmsItemPaste.Enabled = pEnabled;
                cmsItemDelete.Enabled = pEnabled;
                cmsItemSelectAll.Enabled = pEnabled;
            }
            catch { }
        }


        public void Add_ClipboardItems()
        {
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.cmsItemCut,
                                                                          this.cmsItemCopy,
                                                                          this.cmsItemPaste,
                                                                          this.cmsItemDelete,
                                                                          new System.Windows.Forms.ToolStripSeparator(),
                                                                          this.cmsItemSelectAll});
        }


        /// <summary>
        /// Each text is looked up by the runtime type name, the item's Name and the mandate's
        /// language, so a subclass looks under its own type name. If a lookup throws, the catch
        /// ends the method and the remaining items keep their English text.
        /// </summary>
        private void TranslateInitialized()
        {
            try
            {
                cmsItemAdd.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemAdd.Name, Globals.Mandate.Language);
                cmsItemCopy.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemCopy.Name, Globals.Mandate.Language);
                cmsItemCut.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemCut.Name, Globals.Mandate.Language);
                cmsItemDelete.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemDelete.Name, Globals.Mandate.Language);
                cmsItemPaste.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemPaste.Name, Globals.Mandate.Language);
                cmsItemSelectAll.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemSelectAll.Name, Globals.Mandate.Language);
                cmsItemModify.Text = Globals.Translator.searchTranslation(this.GetType().ToString(),
                              cmsItemModify.Name, Globals.Mandate.Language);
            }
            catch { }
        }

        #region Vom Design-Explorer generierter Code

        /// <summary>
        /// Creates the items with default texts and images and translates them at the end, before
        /// the constructor sets the render mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmsItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsItemModify = new System.Windows.Forms.ToolStripMenuItem();

            this.cmsItemAdd.Image = global::CALLAREL.Images.Properties.Resources.AddTable;
            this.cmsItemAdd.Name = "cmsItemAdd";
            this.cmsItemAdd.Text = "Add";
            // 
            // cmsItemCopy
            // 
            this.cmsItemCopy.Image = global::CALLAREL.Images.Properties.Resources.Copy;
            this.cmsItemCopy.Name = "cmsItemCopy";
            this.cmsItemCopy.Text = "Copy";
            // 
            // cmsItemCut
            // 
            this.cmsItemCut.Image = global::CALLAREL.Images.Properties.Resources.Cut;
            this.cmsItemCut.Name = "cmsItemCut";
            this.cmsItemCut.Text = "Cut";
            // 
            // cmsItemPaste
            // 
            this.cmsItemPaste.Image = global::CALLAREL.Images.Properties.Resources.Paste;
            this.cmsItemPaste.Name = "cmsItemPaste";
            this.cmsItemPaste.Text = "Paste";
            // 
            // cmsItemDelete
            // 
            this.cmsItemDelete.Image = global::CALLAREL.Images.Properties.Resources.Delete;
            this.cmsItemDelete.Name = "cmsItemDelete";
            this.cmsItemDelete.Text = "Delete";
            // 
            // cmsItemSelectAll
            // 
            this.cmsItemSelectAll.Name = "cmsItemSelectAll";
            this.cmsItemSelectAll.Text = "Select All";
            //
            // cmsItemModify
            //
            this.cmsItemModify.Image = global::CALLAREL.Images.Properties.Resources.EditTable;
            this.cmsItemModify.Name = "cmsItemModify";
            this.cmsItemModify.Text = "Modify";

            this.TranslateInitialized();
        }

        #endregion
    }
}
