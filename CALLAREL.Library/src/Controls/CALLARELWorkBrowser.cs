using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinTree;
using CALLAREL.Library.Data;
using CALLAREL.Library.Controls;
using CALLAREL.Images;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// CALLARELWorkBrowser control used for navigation in the current shellwindow.
    /// </summary>
    public partial class CALLARELWorkBrowser : CALLARELUserControl
    {
        /// <summary>
        /// Attribute names read from each XML element; a root attribute wins over menu, and menu
        /// wins over submenu.
        /// </summary>
        private const string _menuAttr = "menu";
        private const string _submenuAttr = "submenu";
        private const string _rootAttr = "root";
        /// <summary>
        /// Kept so ResetWorkBrowser can rebuild the tree from the same input; both stay null until
        /// SetWorkBrowser runs.
        /// </summary>
        private string strXmlFilePath;
        private string strXmlMenus;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CALLARELWorkBrowser()
        {
            InitializeComponent();
            
            // Clear the expanded appearance
            this.trvMenus.Override.ExpandedNodeAppearance.Reset();

            // Load runs after the designer has filled the tooltip labels, so clearing them here
            // overrides the designer text.
            Load += new EventHandler(CALLARELWorkBrowser_Load);
        }

        /// <summary>
        /// The tooltip text and the tooltip title must not appear to begin with.
        /// </summary>
        /// <param name="sender">Who did it.</param>
        /// <param name="e">What happened.</param>
        private void CALLARELWorkBrowser_Load(object sender, EventArgs e)
        {
            this.lblToolTipText.Text = string.Empty;
            this.lblToolTipTitle.Text = string.Empty;
        }

        #region Public methods

        /// <summary>
        /// This method sets the WorkBrowser.
        /// </summary>
        /// <param name="pXmlFilePath">The filepath to our file.</param>
        /// <param name="pXmlMenus">The XML menus for the dynamic tree.</param>
        public void SetWorkBrowser(string pXmlFilePath, string pXmlMenus)
        {
            // Stored before parsing, so a malformed menus string that makes LoadXml throw still
            // leaves these values for ResetWorkBrowser to replay.
            strXmlFilePath = pXmlFilePath;
            strXmlMenus = pXmlMenus;

            // Create a new XML document.
            this.trvMenus.Nodes.Clear();
            // Only the children of the document element become top-level nodes; the document
            // element itself is never shown.
            XmlDocument x = new XmlDocument();
            x.LoadXml(pXmlMenus);
           
            // Add menus from the file onto the tree
            ConvertXmlNodeToTreeNode(x.DocumentElement.ChildNodes, this.trvMenus.Nodes);

            // Make all items expanded
            foreach (UltraTreeNode n in this.trvMenus.Nodes)
                n.Expanded = true;
        }

        /// <summary>
        /// The ConvertXmlNodeToTreeNode method reads through all the nodes and assigns their dynamic values.
        /// </summary>
        /// <param name="pXmlNodes">An XmlNodeList with nodes that need to be assigned.</param>
        /// <param name="pTreeNodes">An TreeNodeCollection that needs to be filled.</param>
        private void ConvertXmlNodeToTreeNode(XmlNodeList pXmlNodes, TreeNodesCollection pTreeNodes)
        {
            //Loops through all the nodes
            foreach (XmlNode _node in pXmlNodes)
            {
                //if it is an element, and not a label that holds only text;
                if (_node.NodeType == XmlNodeType.Element && !(_node.FirstChild is XmlText))
                {
                    //add a node
                    UltraTreeNode _treeNode = pTreeNodes.Add(_node.Name);

                    //if it has attributes;
                    if (_node.Attributes.Count > 0)
                    {
                        // Reused for each lookup below; after each test it holds the attribute
                        // that was found, or null.
                        XmlAttribute xmlAttribute;

                        //Checks if the node is a root node;
                        if ((xmlAttribute = _node.Attributes[_rootAttr]) != null)
                        {
                            //Translate because we cannot enable the translator on node level anymore
                            _treeNode.Text = Globals.Translator.searchTranslation(Globals.ShellWindow.GetType().Name + "." + Globals.ShellWindow.MainMenuStrip.Name, xmlAttribute.Value.ToString(), Globals.Mandate.Language);
                            //..and assign an icon
                            _treeNode.Override.NodeAppearance.Image = CALLAREL.Images.Properties.Resources.Appearance4;
                        }
                        //if it is not a root;
                        else
                        {
                            //tries to find a menu ref
                            if ((xmlAttribute = _node.Attributes[_menuAttr]) != null)
                            {
                                //sets the Tag to the value (not always needed, but sometimes needed to look up a node).
                                _treeNode.Tag = xmlAttribute.Value;

                                //Translate because we cannot enable the translator on node level anymore
                                _treeNode.Text = Globals.Translator.searchTranslation(Globals.ShellWindow.GetType().Name + "." + Globals.ShellWindow.MainMenuStrip.Name, xmlAttribute.Value.ToString(), Globals.Mandate.Language);
                            }
                            //if it does not find a menu ref:
                            else
                            {
                                //Check for the submenu
                                xmlAttribute = _node.Attributes[_submenuAttr];
                                //if found
                                if (xmlAttribute != null)
                                {
                                    //sets the tag
                                    _treeNode.Tag = xmlAttribute.Value;
                                }


                                //pakt vertaling uit opgestelde label
                                foreach (XmlNode nde in _node.ChildNodes)
                                {
                                    // A node with neither menu nor root attribute takes its text
                                    // from a child element named after the mandate language, e.g.
                                    // an element named after that language holding the label; the
                                    // first match wins.
                                    if (nde.Name == Globals.Mandate.Language)
                                    {
                                        { _treeNode.Text = nde.InnerText; }
                                        break;
                                    }
                                }

                                //if the name was not found (so: not placed in the XML) then this sets the node to the name of the element.
                                if (_treeNode.Text == string.Empty)
                                    _treeNode.Text = _node.Name;
                            }
                            //sets the icon of non-Root nodes
                            _treeNode.Override.NodeAppearance.Image = CALLAREL.Images.Properties.Resources.Appearance1;
                        }

                    }
                    //if a node has no attributes:
                    else
                    {
                        //translation is built up of the class name and node name
                        string searchTranslation = Globals.Translator.setNameSpace(Globals.ShellWindow.GetType().ToString());
                        // Elements without attributes are translated by element name, within the
                        // namespace derived from the shell window type.
                        _treeNode.Text = Globals.Translator.searchTranslation(searchTranslation, _node.Name, Globals.Mandate.Language);
                        //sets the appearence icon
                        _treeNode.Override.NodeAppearance.Image = CALLAREL.Images.Properties.Resources.Appearance4;
                    }
                    // if a node has childs begin a recursive call to itself resetting this method.
                    if (_node.ChildNodes.Count > 0)
                        ConvertXmlNodeToTreeNode(_node.ChildNodes, _treeNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Sets the selected activenode.
        /// </summary>
        /// <param name="pToolStripMenuName">Node that has the same name as our *MenuItem.</param>
        public void SetActiveNode(string pToolStripMenuName)
        {
            // Collapses everything and then re-expands only the top level, so only the branch of
            // the found node stays open below that.
            this.trvMenus.CollapseAll();

            // Make all items expanded
            foreach (UltraTreeNode n in this.trvMenus.Nodes)
                n.Expanded = true;

            UltraTreeNode _searchNode;

            //If there is not node to search for reset selected active nodes.
            if (pToolStripMenuName == string.Empty)
            {
                // An empty name clears the highlight; a null name does not take this branch and
                // goes to FindNode, where it matches no tag.
                this.trvMenus.SelectedNodes.Clear();
                this.trvMenus.ActiveNode = null;
            }
            //Finds the node used to search.
            else
            {
                // Matches on Tag, which only elements with a menu or submenu attribute receive, so
                // plain elements can never be found.
                _searchNode = FindNode(trvMenus.Nodes, pToolStripMenuName);

                //sets the parents expanded attribute so the node is visible
                if (_searchNode != null)
                {
                    // Parent is null for a top-level node, so a top-level match throws here.
                    _searchNode.Parent.Expanded = true;
                    _searchNode.Selected = true; //sets the searched node to selected

                    //sets the active node.
                    this.trvMenus.ActiveNode = _searchNode; 

                    //if the searchnode has childnodes..
                    if (_searchNode.Nodes.Count > 0)
                        _searchNode.Expanded = true;
                }
                //if no node was found reset the selected nodes.
                else
                    this.trvMenus.SelectedNodes.Clear();
                
                
            }
        }

        /// <summary>
        /// Finds the ultratreenode base on our generated key.
        /// </summary>
        /// <param name="pToolStripMenuName">The name of the toolstripmenu.</param>
        /// <param name="pNodes">list of nodes.</param>
        /// <returns>found menu</returns>
        private UltraTreeNode FindNode(TreeNodesCollection pNodes, string pToolStripMenuName)
        {
            // Depth-first, in document order: the first tagged node matching the name is returned,
            // so duplicate menu values resolve to the earliest one.
            foreach (UltraTreeNode _node in pNodes)
            {
                if (_node.Tag != null && _node.Tag.ToString() == pToolStripMenuName)
                {
                    return _node;
                }
                UltraTreeNode _newNode = FindNode(_node.Nodes, pToolStripMenuName);
                if (_newNode != null)
                    return _newNode;
            }

            return null;
        }

        /// <summary>
        /// Setselementenabled
        /// </summary>
        /// <param name="pToolStripMenuName"></param>
        /// <param name="pEnabled"></param>
        public void SetElementEnabled(string pToolStripMenuName, bool pEnabled)
        {
            // An unknown name is ignored without error.
            UltraTreeNode _treeNode = FindNode(this.trvMenus.Nodes, pToolStripMenuName);

            if (_treeNode != null)
                _treeNode.Enabled = pEnabled;
        }

        /// <summary>
        /// Sets the tooltip on the installment option
        /// </summary>
        /// <param name="pTitle">text of title</param>
        /// <param name="pText">tooltiptext</param>
        internal void SetToolTip(string pTitle, string pText)
        {
            this.lblToolTipTitle.Text = pTitle;
            this.lblToolTipText.Text = pText;
        }
        #endregion Public Methods

        #region Event handlers

        /// <summary>
        /// Event is called when the Tooltip of the work browser option is clicked on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblToolTipText_Click(object sender, EventArgs e)
        { }

        #endregion Event handlers

        #region Class properties
        
        /// <summary>
        /// ResetWorkBrowser method resets the workbrowser.
        /// </summary>
        public void ResetWorkBrowser()
        {
            // Only reset when values are not empty
            if (strXmlFilePath != null && strXmlMenus != null)
                SetWorkBrowser(strXmlFilePath, strXmlMenus);
        }

        /// <summary>
        /// Sets/gets if menu is enabled
        /// </summary>
        public bool MenuEnabled
        {
            // Disables the whole tree; single entries are switched through SetElementEnabled.
            get { return this.trvMenus.Enabled; }
            set { this.trvMenus.Enabled = value; }
        }

        #endregion
    }

    /// <summary>
    /// Class to control the panels
    /// </summary>
    public class ShellPanelManager
    {
        private System.Windows.Forms.SplitterPanel splLeftPanel;
        private System.Windows.Forms.SplitterPanel splRightPanel;

        /// <summary>
        /// Constructor of the ShellPanelManager
        /// </summary>
        /// <param name="pLeftPanel">left splitterpanel</param>
        /// <param name="pRightPanel">right splitterpanel</param>
        public ShellPanelManager(System.Windows.Forms.SplitterPanel pLeftPanel, System.Windows.Forms.SplitterPanel pRightPanel)
        {
            splLeftPanel = pLeftPanel;
            splRightPanel = pRightPanel;
        }

        /// <summary>
        /// Refreshes the right panel.
        /// </summary>
        /// <param name="pType">Type of user control</param>
        public void SetRightPanel(Type pType, params object[] pArg)
        {
            privSetRighPanel(pType, pArg);
        }

        /// <summary>
        /// Refreshes the right panel.
        /// </summary>
        /// <param name="pType">Type of user control</param>
        public void SetRightPanel(Type pType)
        {
            privSetRighPanel(pType, new object[] {});
        }

        /// <summary>
        /// Refreshes the right panel.
        /// </summary>
        /// <param name="pType">Type of user control</param>
        /// <param name="pArg">Arguments for contructor of type</param>
        private void privSetRighPanel(Type pType, params object[] pArg)
        {
            // Stays true when the panel is empty, so the first open needs no leave check.
            bool _allowOpen = true;
            if (splRightPanel.Controls.Count > 0)
            {
                try
                {
                    // Reopening a type already shown in the first or second slot does nothing, so
                    // the current screen and its unsaved state remain.
                    if (splRightPanel.Controls[0].GetType() == pType)
                        return;
                    else if (splRightPanel.Controls.Count == 2)
                    {
                        if (splRightPanel.Controls[1].GetType() == pType)
                        {
                            //Je wilt niets doen als je beide schermen al open hebt staan.
                            return;
                        }
                    }
                    else
                    { _allowOpen = ClearPanels(); }
                }
                catch { }
                // Runs after the try as well, so an exception in the type checks still leads to a
                // clear; when the else branch has already cleared, this second call finds an empty
                // panel and returns true, and after a refusal it is skipped.
                if (_allowOpen)
                    _allowOpen = ClearPanels();
            }
            

            // False when a data detail control refused to be left, so the current screen is kept.
            if (_allowOpen)
            {
                string _oldTitle = Globals.ShellWindow.Text;
                try
                {
                    Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Pumps the message queue so the wait cursor appears before the possibly slow
                    // constructor runs.
                    System.Windows.Forms.Application.DoEvents();

                    // Het label op Remarks opzetten
                    if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Remarks)
                        Globals.ShellWindow.Text = Globals.ShellWindow.CaptionTextToSet;

                    // The type must have a constructor that matches pArg, and it must derive from
                    // CALLARELUserControl, or the cast throws.
                    splRightPanel.Controls.Add((CALLARELUserControl)Activator.CreateInstance(pType, pArg));

                    Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Restores the title that may have been changed for the Remarks application
                    // type just above.
                    Globals.ShellWindow.Text = _oldTitle;
                    Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;


                    // In debug mode the error is only shown and the method goes on to clear both
                    // shell panels; otherwise it is rethrown and the clearing below never runs.
                    if (Globals.Config.Debug)
                    {
                        Exception _usableException;
                        //Get last exception to allow easier debugging
                        if (ex.InnerException != null)
                        {
                            // Walks to the innermost exception, because Activator wraps
                            // constructor failures, e.g. TargetInvocationException around the real
                            // cause.
                            _usableException = ex.InnerException;
                            while (_usableException.InnerException != null)
                            {
                                _usableException = _usableException.InnerException;
                            }
                        }
                        else
                        { _usableException = ex; }

                        CALLAREL.Library.Messages.CALLARELMessageBox.Show("Failed to create Instance or error in type: " + pType.FullName + "\n\n Exception message: "
                            + _usableException.Message + "\n Stacktrace: " + _usableException.StackTrace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        throw new Exception(ex.Message, ex);
                    }

                    // Uses the shell's split container directly rather than the panels given to
                    // this manager.
                    Globals.ShellWindow.sctrShellWindow.Panel1.Controls.Clear();
                    Globals.ShellWindow.sctrShellWindow.Panel2.Controls.Clear();
                }
            }

        }

        /// <summary>
        /// Prints to a file or to the printer.
        /// </summary>
        /// <param name="pPrintPreview">boolean value that specifies whether print preview mode is used</param>
        /// <param name="pPrinterDialog">boolean value that specifies whether a printer dialog is needed</param>
        /// <param name="pPrintPdf">boolean value that specifies whether you want to export to PDF</param>
        /// <param name="pPrintExcel">boolean value that specifies whether you want to export to Excel</param>
        public void Print(bool pPrintPreview, bool pPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            if (splRightPanel.Controls.Count > 0)
                foreach (Control _control in splRightPanel.Controls)
                {
                    // Data detail controls are printed even when hidden; other controls only when
                    // visible.
                    if (_control.Visible || _control.GetType().IsSubclassOf(typeof(CALLARELDataDetailControl)))
                    {
                        // Text panel controls, exact type or subclass, are never printed; every
                        // other control here must be a CALLARELUserControl or the cast throws.
                        if (!_control.GetType().IsSubclassOf(typeof(CALLARELTextPanelControl)) && !(_control.GetType() == typeof(CALLARELTextPanelControl)))
                            ((CALLARELUserControl)_control).PreparePrinting(pPrintPreview, pPrinterDialog, pPrintPdf, pPrintExcel);
                    }
                }
        }

        /// <summary>
        /// Force closing al panels without throwing exceptions.
        /// </summary>
        public void ForceClearPanels()
        {
            // Disposing a control removes it from its parent's collection, so index 0 moves on to
            // the next control each time.
            while (splRightPanel.Controls.Count > 0)
            {
                // Exceptions are swallowed so that one failing control does not stop the rest from
                // being closed.
                try { splRightPanel.Controls[0].Dispose(); }
                catch {}
            }
            splRightPanel.Controls.Clear();
            // A closed screen's Apply leaves the window's accept button: Mono's window would activate the
            // disposed button on Return.
            Form oForm = splRightPanel.FindForm();
            if (oForm != null)
                oForm.AcceptButton = null;

            while (splLeftPanel.Controls.Count > 0)
            {
                try { splLeftPanel.Controls[0].Dispose(); }
                catch { }
            }
            splLeftPanel.Controls.Clear();
        }
        
        /// <summary>
        /// Clears all controls of a splitterpanel.
        /// </summary>
        /// <returns>Boolean that indicates if a panel has been cleaned.</returns>
        public bool ClearPanels()
        {
            // Every data detail control is asked in turn, even after one has refused, and nothing
            // is cleared unless all of them agree.
            bool _clearIndicator = true;
            foreach (Control _control in splRightPanel.Controls)
            {
                // IsSubclassOf excludes the base type itself, so a plain CALLARELDataDetailControl
                // is never asked.
                if (_control.GetType().IsSubclassOf(typeof(CALLARELDataDetailControl)))
                    if (!((CALLARELDataDetailControl)_control).CheckCurrentForLeave())
                        _clearIndicator = false;
            }
            if (_clearIndicator)
            {
                this.ForceClearPanels();
            }
            return _clearIndicator;
        }

        /// <summary>
        /// Sets the left panel of the splitless
        /// </summary>
        /// <param name="pControl"></param>
        public void SetLeftPanel(CALLARELDataBrowserControl pControl)
        {
            // Adds without clearing first; callers clear the left panel through ClearPanels or
            // ForceClearPanels.
            splLeftPanel.Controls.Add(pControl);
        }
        
        /// <summary>
        /// Returns the left panel.
        /// </summary>
        public SplitterPanel LeftPanel
        {
            get { return splLeftPanel; }
        }

        /// <summary>
        /// Returns the right panel.
        /// </summary>
        public SplitterPanel RighPanel
        {
            get { return splRightPanel; }
        }

        /// <summary>
        /// Hide the textpanel
        /// </summary>
        public void HideTextPanel()
        {
            if (splRightPanel.Controls.Count > 0)
                foreach (Control _control in splRightPanel.Controls)
                {
                    // Exact type match only, so subclasses of the text panel stay visible.
                    if (_control.GetType() == typeof(CALLARELTextPanelControl))
                        _control.Hide();
                }
        }
    }
}
