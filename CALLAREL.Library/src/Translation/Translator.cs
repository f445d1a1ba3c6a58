/*
 * Loads XML translation files for one program and for the shared General area, then resolves texts
 * for WinForms controls, menus, tooltips, messages, report fields and constants by namespace path.
 * Initialize must run on the single Translator before any lookup: it builds the file paths, loads
 * the control and message documents, and sets the debug flag that lookups and setText read.
 * Control and message lookups fall back over three levels: the program namespace node, then the
 * program's General section, then the shared General section. Editor methods change the in-memory
 * control documents, and saveDocuments writes them to disk. Report translations go from
 * Reports.xml into a caller's DataTable, grow on demand and are written back; xmlIO loads the
 * documents.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using CALLAREL.Library.Messages;
using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using CALLAREL.Data;

namespace CALLAREL.Library.Translation
{
    // Class for TabIndex sorting
    public class CompareControlByTab : IComparer
    {
        /// <summary>
        /// Both arguments are cast to Control, so any other object throws InvalidCastException.
        /// Controls with equal TabIndex compare as 0.
        /// </summary>
        public int Compare(object x, object y)
        {
            Control objX;
            Control objY;
            objX = (Control)x;
            objY = (Control)y;
            return objX.TabIndex.CompareTo(objY.TabIndex);
        }
    }
    /// <summary>
    /// The one shared instance holds every loaded document and the report state, so all callers see
    /// the same files and edits.
    /// </summary>
    public sealed class Translator
    {

        /// <summary>
        /// Chooses which pair of documents getNode searches: the control files or the message
        /// files.
        /// </summary>
        public enum SearchType
        {
            Controls,
            Messages
        }

        /// <summary>
        /// The field is volatile so a thread that reads it without the lock sees the instance
        /// written under the lock. With the second null check inside the lock, only one Translator
        /// is created even when threads race on first access.
        /// </summary>
        private static volatile Translator instance;
        private static object syncRoot = new Object();

        public static Translator Instance
        {

            get
            {

                if (instance == null)
                {

                    lock (syncRoot)
                    {

                        if (instance == null)
                            instance = new Translator();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Instances come only from Instance. All fields stay null until Initialize runs.
        /// </summary>
        private Translator()
        {
        }

        // Constants --start
        private const string CONTROLS_FILE_NAME = "Controls.xml";
        private const string REPORTS_FILE_NAME = "Reports.xml";
        private const string MESSAGES_FILE_NAME = "Messages.xml";
        /// <summary>
        /// With this axis the first step of the XPath may match at any depth below the context
        /// node, not only as a direct child.
        /// </summary>
        private const string XML_DESCENDANT = "descendant::";
        /// <summary>
        /// Name of the element that holds shared entries, in both the program document and the
        /// shared document.
        /// </summary>
        private const string GENERAL_SECTION = "General";
        private const string _ToolTip = "ToolTip";
        // Constants --end



        // Variables --start

        private string strPathSpecificDoc;
        /// <summary>
        /// Program-specific paths lie under Localisation/&lt;program&gt; and the shared ones under
        /// Localisation/General. Initialize sets them, and saveDocuments and the report methods
        /// reuse them.
        /// </summary>
        private string strPathUpperDoc;
        private string strPathReportsDoc;
        private string strPathSpecificMessageDoc;
        private string strPathUpperMessageDoc;

        /// <summary>
        /// Control documents edited in memory by the editor methods; saveDocuments writes both back
        /// to their paths.
        /// </summary>
        private XmlDocument xmlSpecificDocument;
        private XmlDocument xmlUpperDocument;

        /// <summary>
        /// Message documents; getNode only reads them, and nothing in this class saves them.
        /// </summary>
        private XmlDocument xmlSpecificMessagesDocument;
        private XmlDocument xmlUpperMessagesDocument;

        /// <summary>
        /// Taken from the configuration in Initialize. It turns on red marking of untranslated
        /// controls and verbose texts for missing messages.
        /// </summary>
        bool lDebug;

        /// <summary>
        /// Caller-owned table set by GetReportTranslations. GetReportFieldTranslation uses
        /// Rows.Find on it, so the table needs a primary key.
        /// </summary>
        DataTable dtReportTranslations;
        /// <summary>
        /// Namespace kept from GetReportTranslations so that WriteReportTranslations writes to the
        /// same section.
        /// </summary>
        string strReportNameSpace;
        // Variables --end
        public bool Debug
        {
            get { return lDebug; }
        }

        /// <summary>
        /// Example: with root R and program Orders, the program control file is
        /// R/Localisation/Orders/Controls.xml and the shared one is
        /// R/Localisation/General/Controls.xml. Calling this again reloads every document and drops
        /// unsaved edits.
        /// </summary>
        public void Initialize(string pLoadedPgm)
        {
            strPathSpecificDoc = (Globals.RootPath + "/Localisation/" + pLoadedPgm + "/" + CONTROLS_FILE_NAME);
            strPathUpperDoc = (Globals.RootPath + "/Localisation/General/" + CONTROLS_FILE_NAME);
            strPathReportsDoc = (Globals.RootPath + "/Localisation/" + pLoadedPgm + "/" + REPORTS_FILE_NAME);
            strPathSpecificMessageDoc = (Globals.RootPath + "/Localisation/" + pLoadedPgm + "/" + MESSAGES_FILE_NAME);
            strPathUpperMessageDoc = (Globals.RootPath + "/Localisation/General/" + MESSAGES_FILE_NAME);

            // openXmlFile returns an empty document when a file is missing, so these fields are
            // never null after this point. The DocumentElement of such a document is null, though,
            // and lookups on it then throw.
            xmlSpecificDocument = xmlIO.openXmlFile(strPathSpecificDoc);
            xmlUpperDocument = xmlIO.openXmlFile(strPathUpperDoc);
            xmlSpecificMessagesDocument = xmlIO.openXmlFile(strPathSpecificMessageDoc);
            xmlUpperMessagesDocument = xmlIO.openXmlFile(strPathUpperMessageDoc);
            // When no configuration is loaded, debug mode is off.
            if (Globals.Config != null)
            {
                lDebug = Globals.Config.Debug;
            }
            else
            {
                lDebug = false;
            }
            // Open constant document            
            General.TranslationDocument = xmlIO.openXmlFile(Globals.RootPath + "/Localisation/General/Constants.xml");
        }

        /// <summary>
        /// These four accessors return the root element of each loaded document, or null if that
        /// file was missing.
        /// </summary>
        internal System.Xml.XmlNode getControlsSpecificRootNode()
        {
            return this.xmlSpecificDocument.DocumentElement;
        }

        internal System.Xml.XmlNode getControlsUpperRootNode()
        {
            return this.xmlUpperDocument.DocumentElement;
        }

        internal System.Xml.XmlNode getMessagesSpecificRootNode()
        {
            return this.xmlSpecificMessagesDocument.DocumentElement;
        }

        internal System.Xml.XmlNode getMessagesUpperRootNode()
        {
            return this.xmlUpperMessagesDocument.DocumentElement;
        }

        /// <summary>
        /// Runs getNode on the control documents and drops the level. Any exception becomes null,
        /// for example a missing document root, or an invalid XPath built from odd names.
        /// </summary>
        internal XmlNode getNodeForControls(string pNameSpace, string pelementName)
        {
            try
            {
                int i;
                return this.getNode(Translator.SearchType.Controls, pNameSpace, pelementName,out i);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get specific XML node containing translation
        /// </summary>
        /// <param name="pSearchType"></param>
        /// <param name="pNameSpace"></param>
        /// <param name="pElementName"></param>
        /// <returns></returns>
        internal System.Xml.XmlNode getNode(Translator.SearchType pSearchType, string pNameSpace, string pElementName, out int pLevel)
        {

            XmlNode objNode;
            XmlNode objRootNode;
            // Dots in the namespace become path steps. Namespace Orders.Edit with element btnSave
            // gives descendant::Orders/Edit/btnSave.
            string strXmlElementName = "/" + pElementName;
            string strXmlNameSpace = pNameSpace.Replace('.', '/');
            // pLevel tells where the node was found: 1 under its namespace, 2 in the program
            // document's General section, 3 in the shared General section. These values match the
            // pTranslationLevel cases of UpdateForControls.
            pLevel = 1;

            if (pSearchType == SearchType.Controls)
            {
                objRootNode = getControlsSpecificRootNode();
            }
            else
            {
                objRootNode = getMessagesSpecificRootNode();
            }

            objNode = objRootNode.SelectSingleNode(XML_DESCENDANT + strXmlNameSpace + strXmlElementName);
            if (objNode == null)
            {
                pLevel = 2;
                // Second try: the General section of the same program document.
                objNode = objRootNode.SelectSingleNode(XML_DESCENDANT + GENERAL_SECTION + strXmlElementName);
                if (objNode == null)
                {
                    pLevel = 3;
                    switch (pSearchType)
                    {
                        case Translator.SearchType.Controls:
                            objRootNode = getControlsUpperRootNode();
                            break;
                        case Translator.SearchType.Messages:
                            objRootNode = getMessagesUpperRootNode();
                            break;
                        default:
                            break;
                    }
                    // Last try in the shared document. The result may still be null, with pLevel
                    // left at 3.
                    objNode = objRootNode.SelectSingleNode(XML_DESCENDANT + GENERAL_SECTION + strXmlElementName);
                }
            }
            return objNode;
        }

        #region Search translation
        /// <summary>
        /// Converts NameSpace to name used in Translation File System
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <returns></returns>
        ///
        internal string setNameSpace(string pNameSpace)
        {
            // Example: CALLAREL.Sales.GUI.Orders.Edit loses its prefix to give
            // Sales.GUI.Orders.Edit, is cut at the last "GUI." to give GUI.Orders.Edit, and then
            // becomes Orders.Edit. The Logic rule works the same way afterwards. Contains also
            // matches inside longer names, so X.MyGUI.Form becomes Form.
            string strNs = pNameSpace;
            //try to eliminate CALLAREL and isolate  noun beginning with GUI
            if (pNameSpace.StartsWith("CALLAREL."))
            {
                strNs = pNameSpace.Substring("CALLAREL.".Length);
            }
            if (strNs.Contains("GUI."))
            {
                strNs = strNs.Substring(strNs.LastIndexOf("GUI."));
                strNs = strNs.Substring("GUI.".Length);
            }
            if (strNs.Contains("Logic."))
            {
                strNs = strNs.Substring(strNs.LastIndexOf("Logic."));
                strNs = strNs.Substring("Logic.".Length);
            }
            // Drops one leading dot if what is left starts with one.
            if (strNs.StartsWith("."))
            {
                strNs = strNs.Substring(1);
            }
            return strNs;
        }

        /// <summary>
        /// Retrieves translation from specific language corresponding to a .net object
        /// </summary>
        /// <param name="pNameSpace">NameSpace converted to the name used in Translation File System by setNameSpace()</param>
        /// <param name="pElementName">Object Name</param>
        /// <param name="pLanguage">Language</param>
        /// <returns>Translated Text</returns>
        public string searchTranslation(string pNameSpace, string pElementName, string pLanguage)
        {
            // On a miss this public lookup returns the element name itself, so the caller always
            // gets something displayable. A null language means EN.
            try
            {
                string lang;
                if (pLanguage != null)
                {
                    lang = pLanguage;
                }
                else
                {
                    lang = "EN";
                }
                XmlNode ControlNode = this.getNodeForControls(pNameSpace, pElementName);
                if (ControlNode == null)
                {
                    return pElementName;
                }
                else
                {
                    // A missing language child throws NullReferenceException, which the catch
                    // below turns into the element name. Literal backslash-n and backslash-t
                    // sequences in the XML become a real newline and tab.
                    return ControlNode[lang].InnerText.Replace("\\n", "\n").Replace("\\t", "\t");
                }
            }
            catch (Exception)
            {
                return pElementName;
            }
        }

        /// <summary>
        /// Same lookup as searchTranslation, but a miss or error returns an empty string. setText
        /// reads that as "not translated" and keeps the current Text.
        /// </summary>
        internal string searchTranslationInternal(string pNameSpace, string pElementName, string pLanguage)
        {
            try
            {
                string lang;
                if (pLanguage != null)
                {
                    lang = pLanguage;
                }
                else
                {
                    lang = "EN";
                }
                XmlNode ControlNode = this.getNodeForControls(pNameSpace, pElementName);
                if (ControlNode == null)
                {
                    return string.Empty;
                }
                else
                {
                    return ControlNode[lang].InnerText.Replace("\\n", "\n").Replace("\\t", "\t");
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion


        /// <summary>
        /// Anything that is neither a ToolStripItem subclass nor a Control throws
        /// InvalidCastException. Non-empty text replaces Text. Empty text keeps the designer Text,
        /// and in debug mode paints it red so untranslated items stand out.
        /// </summary>
        private void setText(object pElement, string pText)
        {
            if (pElement.GetType().IsSubclassOf(typeof(ToolStripItem)))
            {
                ToolStripItem f = (ToolStripItem)pElement;

                if (pText != string.Empty)
                {
                    f.Text = pText;
                    if (lDebug)
                    {
                        // Only red is reset, so a colour set elsewhere is kept when a later lookup
                        // succeeds.
                        if (f.ForeColor.Equals(System.Drawing.Color.Red))
                        {
                            f.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }
                }
                else
                {
                    if (lDebug)
                    {
                        f.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            else
            {
                Control f = (Control)pElement;
                if (pText != string.Empty)
                {
                    f.Text = pText;
                    if (lDebug)
                    {
                        if (f.ForeColor.Equals(System.Drawing.Color.Red))
                        {
                            f.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }
                }
                else
                {
                    if (lDebug)
                    {
                        f.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Translates Controls (Form/CALLARELUserControl) Entry point of translator
        /// </summary>
        /// <param name="pNameSpace">GetType().Namespace passed by caller</param>
        /// <param name="pControlList">Controls collection for recursion</param>
        /// <param name="pLanguage">Language</param>
        public void TranslateControls(string pNameSpace, Control.ControlCollection pControlList, string pLanguage)
        {
            string lNamespace;
            // Lookups at this level use the reduced namespace. Children are reached by recursion
            // with the namespace extended by a container name, which setNameSpace reduces again.
            lNamespace = setNameSpace(pNameSpace);
            // Types are compared exactly, so subclasses of these controls fall through to the
            // generic branches below.
            foreach (Control f in pControlList)
            {
                if (f.GetType().Equals(typeof(CALLARELTabContainer)))
                {
                    // Every child of the container is cast to CALLARELTabPage. For a form in
                    // Orders, page pgMain takes its caption from Orders/pgMain, and its own
                    // controls are found under Orders/pgMain/<control>.
                    foreach (CALLARELTabPage f1 in ((CALLARELTabContainer)f).Controls)
                    {
                        setText(f1, searchTranslationInternal(lNamespace, f1.Name, pLanguage));
                        if (f1.Controls.Count != 0)
                        {
                            TranslateControls(pNameSpace + "." + f1.Name, f1.Controls, pLanguage);
                        }
                    }
                    continue;
                }
                else
                {
                    if (f.GetType().Equals(typeof(CALLARELToolStrip)))
                    {
                        // Strip items are looked up under the strip's name, for example
                        // Orders.tsMain.
                        TranslateMenus(lNamespace + "." + f.Name, ((CALLARELToolStrip)f).Items, pLanguage);
                    }
                    else
                    {
                        if (f.GetType().Equals(typeof(CALLARELMenuStrip)))
                        {
                            MenuStrip menu = (CALLARELMenuStrip)f;
                            TranslateMenus(lNamespace + "." + f.Name, menu.Items, pLanguage);
                        }
                        else
                        {
                            // These leaf types get their own text, and their children are not
                            // visited.
                            if (f.GetType().Equals(typeof(CALLARELButton)) || f.GetType().Equals(typeof(CALLARELLabel)) ||
                                f.GetType().Equals(typeof(CALLARELLabelTitle)) || f.GetType().Equals(typeof(CALLARELLabelNormal)) ||
                                f.GetType().Equals(typeof(CALLARELCheckBox)) || f.GetType().Equals(typeof(CALLARELRadioButton)) ||
                                f.GetType().Equals(typeof(CALLARELLabelLink)))
                                {
                                    setText(f, searchTranslationInternal(lNamespace, f.Name, pLanguage));
                                }
                                else
                                {
                                    // Only a control whose exact type is CALLARELUserControl
                                    // reaches the cast; its TranslationName replaces the current
                                    // namespace for its whole subtree.
                                    if (f.GetType().Equals(typeof(CALLARELUserControl)) && (f as CALLARELTextPanelControl).TranslationName != string.Empty)
                                    {                                        
                                        string strNS = (f as CALLARELTextPanelControl).TranslationName;
                                        TranslateControls(strNS, f.Controls, pLanguage);
                                    }
                                    else
                                    {
                                        // An exact Panel adds no name step: its children use the
                                        // same namespace as the panel itself.
                                        if (f.GetType().Equals(typeof(Panel)))
                                        {
                                            TranslateControls(lNamespace, f.Controls, pLanguage);
                                        }
                                        else
                                        {
                                            if (f.Controls.Count != 0)
                                            {
                                                // Any other container adds its name. Children of
                                                // GroupBox gbAddress in Orders are looked up under
                                                // Orders/gbAddress.
                                                TranslateControls(lNamespace + "." + f.Name, f.Controls, pLanguage);
                                            }
                                        }
                                    }
                                }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Translate Menus
        /// </summary>
        /// <param name="pNameSpace">GetType().Namespace passed by caller</param>
        /// <param name="pMenu">Menu Collection</param>
        /// <param name="pLanguage">Language</param>
        public void TranslateMenus(string pNameSpace, ToolStripItemCollection pMenu, string pLanguage)
        {
            ToolStripMenuItem objMenuItem;
            // Every item of one strip, at any nesting depth, shares this one namespace, because
            // sub-menus recurse with the same value.
            string strNameSpace = setNameSpace(pNameSpace);
            foreach (object f in pMenu)
            {
                if (f.GetType().Equals(typeof(ToolStripMenuItem)))
                {
                    objMenuItem = (ToolStripMenuItem)f;
                    // Sub-items are translated before the parent's own text.
                    if (objMenuItem.DropDownItems.Count != 0)
                    {
                        TranslateMenus(strNameSpace, objMenuItem.DropDownItems, pLanguage);
                    }
                    setText(objMenuItem, searchTranslationInternal(strNameSpace, ((ToolStripMenuItem)f).Name, pLanguage));
                }
                // Only items of exact type ToolStripMenuItem or ToolStripLabel are translated.
                // Buttons, separators and other items keep their text, and label errors are
                // ignored.
                if (f.GetType().Equals(typeof(ToolStripLabel)))
                {
                    try
                    {
                        setText((ToolStripLabel)f, searchTranslationInternal(strNameSpace, ((ToolStripLabel)f).Name, pLanguage));
                    }
                    catch { }                    
                }
            }
        }

        /// <summary>
        /// Translates a single control
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pControlName"></param>
        /// <param name="pLanguage"></param>
        /// <returns></returns>
        public string TranslateSingleControl(string pNameSpace, string pControlName, string pLanguage)
        {
            // Unlike searchTranslation, a miss returns an empty string, not the control name.
            string strNameSpace = setNameSpace(pNameSpace);
            try
            {
                return searchTranslationInternal(strNameSpace, pControlName, pLanguage);
            }
            catch 
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Translate Messages
        /// </summary>
        /// <param name="pMessageNameSpace">Namespace of the message</param>
        /// <param name="pMessageName">Message name</param>
        /// <param name="pLanguage">Language</param>
        /// <returns></returns>
        public string TranslateMessage(string pMessageNameSpace, string pMessageName, string pLanguage)
        {
            int i;
            //Getting Namespace and Node
            string strNameSpace = setNameSpace(pMessageNameSpace);
            string strTranslation;
            try
            {
                // Searches the message documents with the same three-level fallback. A missing
                // node or language child throws, and the catch turns that into an empty string.
                strTranslation = this.getNode(Translator.SearchType.Messages, strNameSpace, pMessageName,out i)[pLanguage].InnerText.Replace("\\n", "\n");
                strTranslation = strTranslation.Replace("\\t", "\t");
            }
            catch (Exception)
            {
                strTranslation = string.Empty;
            }
            // A text starting with "??" counts as provisional. In debug mode, missing or
            // provisional texts become a diagnostic that shows the namespace and name. Otherwise
            // the message name itself is returned, so a missing SaveFailed message yields
            // "SaveFailed".
            if (strTranslation == string.Empty || strTranslation.StartsWith("??"))
            {
                if (lDebug)
                {
                    if (strTranslation == string.Empty)
                    {
                        strTranslation = "Translation NOT FOUND\n\n" + strNameSpace + "\n\n" + pMessageName;
                    }
                    else
                    {
                        strTranslation = "Translation PROVISIONAL\n\n" + strNameSpace + "\n" + pMessageName + "\n\n" + strTranslation;
                    }
                }
                else
                {
                    strTranslation = pMessageName;
                }

            }

            return strTranslation;
        }

        /// <summary>
        /// Translate ControlToolTips
        /// </summary>
        /// <param name="pNameSpace">GetType().Namespace passed by caller</param>
        /// <param name="pControlName">Control Name</param>
        /// <param name="pLanguage">Language</param>
        /// <returns>String Array where [0] is the control text and [1] is the ToolTip</returns>
        public string[] TranslateToolTip(string pNameSpace, string pControlName, string pLanguage)
        {
            //Setting Language
            string lang;
            //Formatting Namespace
            string ns = setNameSpace(pNameSpace);
            try
            {
                if (pLanguage != null)
                {
                    lang = pLanguage;
                }
                else
                {
                    lang = "EN";
                }
                // The result is null unless the control node has a ToolTip child with non-empty,
                // non-"??" text in the language. Index [0] is the control text without escape
                // conversion, and [1] is the tooltip with \n and \t converted.
                XmlNode controlNode = this.getNodeForControls(ns, pControlName);
                if (controlNode != null)
                {
                    if (controlNode[_ToolTip] != null)
                    {
                        string[] returningText = new string[2];
                        returningText[0] = controlNode[lang].InnerText;
                        returningText[1] = controlNode[_ToolTip][lang].InnerText.Replace("\\n", "\n");
                        if (returningText[1] == string.Empty || returningText[1].StartsWith("??"))
                        {
                            return null;
                        }
                        returningText[1] = returningText[1].Replace("\\t", "\t");
                        return returningText;
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the first matching node from the in-memory program control document. Only a
        /// leading CALLAREL segment is stripped, and nothing reaches disk before saveDocuments.
        /// </summary>
        internal void removeFromSpecific(string pNameSpace, string pElementName)
        {
            XmlNode objNode;
            string strXmlNameSpace = pNameSpace.Replace('.', '/');
            if (strXmlNameSpace.StartsWith("CALLAREL/"))
            {
                strXmlNameSpace = strXmlNameSpace.Substring("CALLAREL/".Length);
            }

            objNode = this.getControlsSpecificRootNode().SelectSingleNode(XML_DESCENDANT  + strXmlNameSpace + "/" + pElementName);
            if (objNode != null)
            {
                objNode.ParentNode.RemoveChild(objNode);
            }
        }

        #region Translation Editor Updates

        /// <summary>
        /// pTranslationLevel picks the document and parent element with the same meaning as
        /// getNode's pLevel. With 1 it is the namespace element in the program document, with 2
        /// that document's General section, and with any other value the shared General section.
        /// </summary>
        internal void UpdateForControls(string pNameSpace, string pChildName, string En, string De, string It, string Fr, string ToolTipEn, string ToolTipDe, string ToolTipIt, string ToolTipFr, int pTranslationLevel)
        {
            XmlNode objFatherNode;
            XmlNode objNode;
            XmlDocument objDocument;


            switch (pTranslationLevel)
            {
                case 1:
                    // This creates any missing namespace elements before the lookup. The lookup
                    // falls back to the General sections, so the node it finds may lie outside
                    // objFatherNode, and then that entry is the one updated.
                    objFatherNode = CreateNodeForNameSpace(setNameSpace(pNameSpace).Split('.'));
                    objNode = this.getNodeForControls(pNameSpace, pChildName);
                    objDocument = this.xmlSpecificDocument;
                    break;
                case 2:
                    objFatherNode = this.getControlsSpecificRootNode().SelectSingleNode(XML_DESCENDANT  + GENERAL_SECTION);
                    // At levels 2 and 3 only direct children of General are matched.
                    objNode = objFatherNode.SelectSingleNode(pChildName);
                    objDocument = this.xmlSpecificDocument;
                    break;
                default:
                    objFatherNode = this.getControlsUpperRootNode().SelectSingleNode(XML_DESCENDANT + GENERAL_SECTION);
                    objNode = objFatherNode.SelectSingleNode(pChildName); 
                    objDocument = this.xmlUpperDocument;
                    break;
            }

            // On an existing node, each language child is overwritten, or created if absent.
            if (objNode != null)
            {
                if (objNode["EN"] != null)
                {
                    objNode["EN"].InnerText = En;
                }
                else
                {
                    objNode.AppendChild(objDocument.CreateElement("EN")).InnerText = En;
                }

                if (objNode["DE"] != null)
                {
                    objNode["DE"].InnerText = De;
                }
                else
                {
                    objNode.AppendChild(objDocument.CreateElement("DE")).InnerText = De;
                }

                if (objNode["IT"] != null)
                {
                    objNode["IT"].InnerText = It;
                }
                else
                {
                    objNode.AppendChild(objDocument.CreateElement("IT")).InnerText = It;
                }

                if (objNode["FR"] != null)
                {
                    objNode["FR"].InnerText = Fr;
                }
                else
                {
                    objNode.AppendChild(objDocument.CreateElement("FR")).InnerText = Fr;
                }
            }
            else
            {
                // Control Node            
                objNode = objDocument.CreateElement(pChildName);
                // A new entry gets all four languages and is appended under the parent chosen for
                // the level.
                objNode.AppendChild(objDocument.CreateElement("EN")).InnerText = En;
                objNode.AppendChild(objDocument.CreateElement("DE")).InnerText = De;
                objNode.AppendChild(objDocument.CreateElement("IT")).InnerText = It;
                objNode.AppendChild(objDocument.CreateElement("FR")).InnerText = Fr;
                // The new control is added to the base document
                objFatherNode.AppendChild(objNode);
            }

            

            // ToolTip
            if (objNode[_ToolTip] != null)
            {
                // An existing ToolTip element must already hold all four language children; a
                // missing one throws NullReferenceException.
                objNode[_ToolTip]["EN"].InnerText = ToolTipEn; 
                objNode[_ToolTip]["DE"].InnerText = ToolTipDe;
                objNode[_ToolTip]["IT"].InnerText = ToolTipIt;
                objNode[_ToolTip]["FR"].InnerText = ToolTipFr;
            }
            else
            {
                // Without a ToolTip element, one is created with all four languages, so every
                // updated entry ends up with a tooltip, even an empty one.
                objNode.AppendChild(objDocument.CreateElement(_ToolTip));
                objNode[_ToolTip].AppendChild(objDocument.CreateElement("EN")).InnerText = ToolTipEn;
                objNode[_ToolTip].AppendChild(objDocument.CreateElement("DE")).InnerText = ToolTipDe;
                objNode[_ToolTip].AppendChild(objDocument.CreateElement("IT")).InnerText = ToolTipIt;
                objNode[_ToolTip].AppendChild(objDocument.CreateElement("FR")).InnerText = ToolTipFr;
            }            
        }

        /// <summary>
        /// Writes to the shared General section in memory. An existing entry must already have all
        /// four language children.
        /// </summary>
        internal void updateUpper(string pChildName, string En, string De, string It, string Fr)
        {
            XmlNode objFatherNode = this.getControlsUpperRootNode();
            XmlNode objNode = objFatherNode.SelectSingleNode("descendant::General/" + pChildName);
            if (objNode != null)
            {
                objNode["EN"].InnerText = En;
                objNode["DE"].InnerText = De;
                objNode["IT"].InnerText = It;
                objNode["FR"].InnerText = Fr;
            }
            else
            {
                XmlElement objElement = xmlUpperDocument.CreateElement(pChildName);
                objElement.AppendChild(xmlUpperDocument.CreateElement("EN")).InnerText = En;
                objElement.AppendChild(xmlUpperDocument.CreateElement("DE")).InnerText = De;
                objElement.AppendChild(xmlUpperDocument.CreateElement("IT")).InnerText = It;
                objElement.AppendChild(xmlUpperDocument.CreateElement("FR")).InnerText = Fr;
                getControlsUpperRootNode().SelectSingleNode("descendant::General").AppendChild(objElement);
            }
        }
        /// <summary>
        /// Same as updateUpper, but for the General section of the program document.
        /// </summary>
        internal void updateGeneral(string pChildName, string En, string De, string It, string Fr)
        {
            XmlNode objFatherNode = this.getControlsSpecificRootNode();
            XmlNode objNode = objFatherNode.SelectSingleNode("descendant::General/" + pChildName);
            if (objNode != null)
            {
                objNode["EN"].InnerText = En;
                objNode["DE"].InnerText = De;
                objNode["IT"].InnerText = It;
                objNode["FR"].InnerText = Fr;
            }
            else
            {
                XmlElement objElement = xmlSpecificDocument.CreateElement(pChildName);
                objElement.AppendChild(xmlSpecificDocument.CreateElement("EN")).InnerText = En;
                objElement.AppendChild(xmlSpecificDocument.CreateElement("DE")).InnerText = De;
                objElement.AppendChild(xmlSpecificDocument.CreateElement("IT")).InnerText = It;
                objElement.AppendChild(xmlSpecificDocument.CreateElement("FR")).InnerText = Fr;
                getControlsSpecificRootNode().SelectSingleNode("descendant::General").AppendChild(objElement);
            }
        }

        /// <summary>
        /// Walks the segments from the root and creates any that are missing. For ["Orders","Edit"]
        /// it finds or adds Orders, then finds or adds Edit below it. partial stays empty, so each
        /// step searches every depth below the current node and may reuse a deeper element of the
        /// same name.
        /// </summary>
        private XmlNode CreateNodeForNameSpace(string[] pNameSpace)
        {
            string partial = string.Empty;
            XmlNode Result = this.getControlsSpecificRootNode();
            XmlNode Found;
            foreach (string s in pNameSpace)
            {

                Found = Result.SelectSingleNode(XML_DESCENDANT + partial + s);
                if (Found == null)
                {
                    Found = this.xmlSpecificDocument.CreateElement(s);
                    Result.AppendChild(Found);
                }
                Result = Found;
            }

            return Result;
        }

        /// <summary>
        /// Unlike updateGeneral, this first adds any missing language children. The lookup may
        /// return a General entry, and new entries go under the namespace path.
        /// </summary>
        internal void updateSpecific(string pNameSpace, string pChildName, string En, string De, string It, string Fr)
        {

            XmlNode objNode = getNodeForControls(pNameSpace, pChildName);
            if (objNode != null)
            {
                if (objNode["DE"] == null)
                {
                    objNode.AppendChild(this.xmlSpecificDocument.CreateElement("DE"));
                }
                if (objNode["IT"] == null)
                {
                    objNode.AppendChild(this.xmlSpecificDocument.CreateElement("IT"));
                }
                if (objNode["FR"] == null)
                {
                    objNode.AppendChild(this.xmlSpecificDocument.CreateElement("FR"));
                }
                if (objNode["EN"] == null)
                {
                    objNode.AppendChild(this.xmlSpecificDocument.CreateElement("EN"));
                }

                objNode["EN"].InnerText = En;
                objNode["DE"].InnerText = De;
                objNode["IT"].InnerText = It;
                objNode["FR"].InnerText = Fr;
            }
            else
            {
                XmlElement objElement = this.xmlSpecificDocument.CreateElement(pChildName);
                objElement.AppendChild(this.xmlSpecificDocument.CreateElement("EN")).InnerText = En;
                objElement.AppendChild(this.xmlSpecificDocument.CreateElement("DE")).InnerText = De;
                objElement.AppendChild(this.xmlSpecificDocument.CreateElement("IT")).InnerText = It;
                objElement.AppendChild(this.xmlSpecificDocument.CreateElement("FR")).InnerText = Fr;
                CreateNodeForNameSpace(setNameSpace(pNameSpace).Split('.')).AppendChild(objElement);
            }
        }

        /// <summary>
        /// Only the two control documents are written; message documents are not saved here.
        /// </summary>
        internal void saveDocuments()
        {
            xmlSpecificDocument.Save(strPathSpecificDoc);
            xmlUpperDocument.Save(strPathUpperDoc);
        }
        #endregion

        #region Reports
        /// <summary>
        /// Clear keeps the schema, which needs columns FieldText, EN, DE, IT and FR. Reports.xml is
        /// read from disk again on every call.
        /// </summary>
        public void GetReportTranslations(DataTable pReportTranslationsDataTable, string pNamespace)
        {
            strReportNameSpace = pNamespace;
            dtReportTranslations = pReportTranslationsDataTable;
            dtReportTranslations.Clear();

            XmlDocument doc = new XmlDocument();
            XmlTextReader reader = new XmlTextReader(strPathReportsDoc);
            reader.XmlResolver = null;
            doc.Load(reader);
            // The path is evaluated from the document node, so its first segment must match the
            // root element. CALLAREL.Reports.Sales selects CALLAREL/Reports/Sales.
            XmlNode docNS = doc.SelectSingleNode(pNamespace.Replace(".", "/"));

            if (docNS != null)
            {
                // Each child becomes one row keyed by its element name. A child missing a language
                // element throws, and the error is rethrown wrapped.
                foreach (XmlNode nodeNS in docNS)
                {
                    try
                    {
                        DataRow objRow = dtReportTranslations.NewRow();
                        string translation = nodeNS["EN"].InnerText;
                        objRow["FieldText"] = nodeNS.Name;
                        objRow["EN"] = nodeNS["EN"].InnerText;
                        objRow["DE"] = nodeNS["DE"].InnerText;
                        objRow["IT"] = nodeNS["IT"].InnerText;
                        objRow["FR"] = nodeNS["FR"].InnerText;

                        dtReportTranslations.Rows.Add(objRow);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(this.GetType().Namespace + ".TranslateReportFields", ex);
                    }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Returns the mandate-language text, or the field name when that text is empty. An unknown
        /// field is added with empty texts so that WriteReportTranslations records it for later
        /// editing. Example: a field Total with an empty EN text returns "Total".
        /// </summary>
        public string GetReportFieldTranslation(string pField)
        {
            string text = pField;
            if (dtReportTranslations != null)
            {
                DataRow objRow = dtReportTranslations.Rows.Find(pField);
                if (objRow != null)
                {
                    text = objRow[Globals.Mandate.Language].ToString();
                }
                else
                {
                    objRow = dtReportTranslations.NewRow();
                    objRow["FieldText"] = pField;
                    objRow["EN"] = string.Empty;
                    objRow["DE"] = string.Empty;
                    objRow["IT"] = string.Empty;
                    objRow["FR"] = string.Empty;
                    dtReportTranslations.Rows.Add(objRow);
                }
                // Marks the table unchanged after the lookup or insert.
                dtReportTranslations.AcceptChanges();
            }
            if (text != string.Empty)
            {
                return text;
            }
            else
            {
                return pField;
            }
        }

        /// <summary>
        /// Needs GetReportTranslations to have run first, because it reuses that namespace and
        /// table.
        /// </summary>
        public void WriteReportTranslations()
        {
            XmlDocument doc = new XmlDocument();
            XmlTextReader reader = new XmlTextReader(strPathReportsDoc);
            reader.XmlResolver = null;
            doc.Load(reader);
            XmlNode docNS = doc.SelectSingleNode(strReportNameSpace.Replace(".", "/"));
            if (docNS == null)
            {
                string[] s = strReportNameSpace.Split('.');
                XmlNode root = doc.DocumentElement;
                XmlNode objTmp;
                foreach (string item in s)
                {
                    // The "CALLAREL" part is skipped when building the missing path, so new report
                    // sections start below the root element.
                    if (item != "CALLAREL")
                    {
                        // Each missing segment is searched at any depth below the current node,
                        // and created if not found.
                        objTmp = root.SelectSingleNode(XML_DESCENDANT + item);
                        if (objTmp == null)
                        {
                            objTmp = doc.CreateElement(item);
                            root.AppendChild(objTmp);
                        }
                        root = objTmp;
                    }
                }
                docNS = root;
            }
            // RemoveAll clears the section's children and attributes, and every table row is then
            // written back. Entries not in the table disappear from the file.
            docNS.RemoveAll();
            foreach (DataRow item in dtReportTranslations.Rows)
            {
                XmlElement ele = doc.CreateElement(item["FieldText"].ToString());
                ele.AppendChild(doc.CreateElement("EN")).InnerText = item["EN"].ToString();
                ele.AppendChild(doc.CreateElement("DE")).InnerText = item["DE"].ToString();
                ele.AppendChild(doc.CreateElement("IT")).InnerText = item["IT"].ToString();
                ele.AppendChild(doc.CreateElement("FR")).InnerText = item["FR"].ToString();
                docNS.AppendChild(ele);
            }

            // The reader still holds the file open, so it is closed before Save writes to the same
            // path.
            reader.Close();
            doc.Save(strPathReportsDoc);
            dtReportTranslations.AcceptChanges();
        }
        #endregion

        #region Constants
        /// <summary>
        /// Returns the text of the first item whose Key compares equal to pID. With no match, an
        /// empty ID yields an empty string and any other ID yields General.Unknown in that
        /// language.
        /// </summary>
        public string TranslationConstants(string pID, string pLanguage, ArrayList list)
        {
            foreach (TranslatedItem ti in list)
            {
                if (ti.Key.CompareTo(pID) == 0)
                {
                    return ti[pLanguage];
                }
            }
            if (pID == string.Empty)
            {
                return string.Empty;
            }
            return General.Unknown[pLanguage];
        }
        
        /// <summary>
        /// Uses the mandate language.
        /// </summary>
        public string TranslationConstants(string pID, ArrayList list)
        {
            return TranslationConstants(pID, Globals.Mandate.Language, list);
        }
        #endregion
    }

    public static class xmlIO
    {

        public static XmlDocument openXmlFile(string pFileName)
        {
            // Message shown in the last used language when a file is missing.
            TranslatedItem fileError = new TranslatedItem(string.Empty, "Translation files not found", "Übesetzungen Dateien nicht gefunden", "I Files di traduzione non sono stati trovati.", "");

            XmlDocument objDoc = new XmlDocument();
            try
            {
                System.Xml.XmlTextReader objReader = new System.Xml.XmlTextReader(pFileName);
                // With a null resolver, no external resources referenced by the file are fetched.
                objReader.XmlResolver = null;
                objDoc.Load(objReader);
                objReader.Close();
            }
            catch (System.IO.FileNotFoundException fnfe)
            {
                // A missing file is reported and an empty document with no root element is
                // returned, so callers continue. Any other error is wrapped and rethrown.
                CALLARELMessageBox.Show(fnfe.FileName + "\n" + fileError[Globals.Config.LastUsedLanguage], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                throw new Exception("Translation->xmlIO", ex);
            }

            return objDoc;
        }
        /// <summary>
        /// Xml writer. Remember to close.
        /// </summary>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public static XmlWriter getXmlWriter(string pFileName)
        {
            // Output is indented two spaces per level; the caller must close or dispose the
            // writer.
            XmlWriterSettings objSettings = new XmlWriterSettings();
            objSettings.Indent = true;
            objSettings.IndentChars = ("  ");
            return XmlWriter.Create(pFileName, objSettings);
        }

        /// <summary>
        /// Xml Reader. Remember to close.
        /// </summary>
        /// <param name="pFileNmae"></param>
        /// <returns></returns>
        public static XmlReader getXmlReader(string pFileNmae)
        {
            // Uses default reader settings; the caller must close the reader.
            XmlReaderSettings objSettings = new XmlReaderSettings();
            return XmlReader.Create(pFileNmae, objSettings);
        }
    }
}
