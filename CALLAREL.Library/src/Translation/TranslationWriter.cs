/*
 * Shows a dialog for editing the EN/DE/IT/FR texts and tooltips of a form's elements, and writes
 * them back through Globals.Translator. Each constructor fills alstControls with controls, menu
 * items, grid column names or plain strings, then calls fillDatagrid. fillDatagrid looks up each
 * element's translation node and adds one row per element to dtTranslations, which is bound to the
 * grid. It also adds entries that are stored under the namespace but match no listed element,
 * marked Deleted. The grid and the detail text boxes are kept in step by SelectionChanged (row to
 * boxes) and WriteElements (boxes to row). btnSave_Click then pushes every changed or deleted row
 * to the translator, saves the documents and asks the calling user control to translate itself
 * again.
 */
namespace CALLAREL.Library.Translation
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    using CALLAREL.Library.Controls;
    using CALLAREL.Library.Messages;

    #endregion

    /// <summary>
    /// Editor-Form for comfortable modification of language-settings
    /// </summary>
    public class TranslationWriter
        : CALLARELForm
    {
        
        #region Fields

        /// <summary>
        /// Parent of this form e.g. the user control (if this constructor was used.)
        /// </summary>
        private object oCaller;

        /// <summary>
        /// Hirarchical path to the language-document
        /// </summary>
        private string strNameSpace;

        /// <summary>
        /// Table to edit texts
        /// </summary>
        private DataTable dtTranslations;

        /// <summary>
        /// Current language:English
        /// </summary>
        private const string _English = "English";

        /// <summary>
        /// Current language:German
        /// </summary>
        private const string _Deutsch = "Deutsch";

        /// <summary>
        /// Current language:Italian
        /// </summary>
        private const string _Italiano = "Italiano";

        /// <summary>
        /// Current language:French
        /// </summary>
        private const string _Francais = "Français";

        /// <summary>
        /// Name of the element
        /// </summary>
        private const string _Element = "Element";

        /// <summary>
        /// Upper-General (language-code = 3)
        /// </summary>
        private const string _UpperGeneral = "UpperGeneral";

        /// <summary>
        /// General (language-code = 2)
        /// </summary>
        private const string _General = "General";

        /// <summary>
        /// try to translate tool-tips
        /// </summary>
        private const string _ToolTip = "ToolTip";

        /// <summary>
        /// item is deleted
        /// </summary>
        private const string _Deleted = "Deleted";

        #endregion
        
        /// <summary>
        /// list of controls found in the class
        /// </summary>
        private ArrayList alstControls = new ArrayList();

        #region constructors

        /// <summary>
        /// constructor to be used only if no other constructor fits.
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pColumns"></param>
        public TranslationWriter(string pNameSpace, ColumnsCollection pColumns)
            
        {
            // Initialize must run first, because it builds dtTranslations and strNameSpace, which
            // fillDatagrid fills and uses.
            this.Initialize(pNameSpace);
            // Only column keys are collected, as strings, so fillDatagrid sends each one down its
            // plain string branch.
            foreach (UltraGridColumn col in pColumns)
            {
                if (col.Key != string.Empty)
                {
                    this.alstControls.Add(col.Key);
                }
            }

            // This fixed key is listed as well, so the filter row's text appears in the editor
            // next to the real columns.
            this.alstControls.Add("InfragisticsFilterRow");

            // Any failure while loading is reported to the user instead of being thrown, so the
            // form can still be shown, with whatever rows were added before the failure.
            try
            {
                this.fillDatagrid();
            }
            catch (Exception)
            {
                CALLARELMessageBox.Show("Couldn't load columns datagrid Infragistic", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// constructor to be used only if no other constructor fits.
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pColumns"></param>
        public TranslationWriter(string pNameSpace, DataGridViewColumnCollection pColumns)
            
        {
            this.Initialize(pNameSpace);

            // These are the names of the DataGridView columns; unnamed columns are skipped,
            // because fillDatagrid drops rows whose Element is empty anyway.
            foreach (DataGridViewColumn col in pColumns)
            {
                if (col.Name != string.Empty)
                {
                    this.alstControls.Add(col.Name);
                }
            }

            try
            {
                this.fillDatagrid();
            }
            catch (Exception)
            {
                CALLARELMessageBox.Show("Couldn't load columns Datagrid .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// constructor to translate the Menu
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pMenu"></param>
        public TranslationWriter(string pNameSpace, ToolStripItemCollection pMenu)
        {
            this.Initialize(pNameSpace);
            // populateMenu flattens the whole menu tree into alstControls before fillDatagrid
            // reads the list.
            this.populateMenu(pMenu);
            try
            {
                this.fillDatagrid();
            }
            catch (Exception)
            {
                CALLARELMessageBox.Show("Could not load Toolstrip Items", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// constructor to be used mostly.
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pControls"></param>
        public TranslationWriter(string pNameSpace, Control.ControlCollection pControls)
        {
            this.Initialize(pNameSpace);
            // The controls are copied into the list and sorted with CompareControlByTab, so the
            // rows are built in that order. The grid later sorts its view by Element.
            this.alstControls.InsertRange(0, pControls);
            this.alstControls.Sort(new CompareControlByTab());
            try
            {
                this.fillDatagrid();
            }
            catch (Exception)
            {
                CALLARELMessageBox.Show("Couldn't load Controls", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// constructor to insert array of strings for translation
        /// </summary>
        /// <param name="pNameSpace"></param>
        /// <param name="pNames"></param>
        public TranslationWriter(string pNameSpace, string[] pNames)
        {
            this.Initialize(pNameSpace);
            // Each string becomes one element name taken as is, with no control behind it.
            this.alstControls.InsertRange(0, pNames);
            try
            {
                this.fillDatagrid();
            }
            catch (Exception)
            {
                CALLARELMessageBox.Show("Couldn't load for translations", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Parent of the form. If it is a user control or a usercontrol is a parent of the
        /// Selfmade Control, the fields will be translated on save.
        /// </summary>
        public object Caller
        {
            // Set-only. btnSave_Click reads it to decide which user control should re-translate
            // its fields after a save. While it stays null, nothing is re-translated.
            set
            {
                this.oCaller = value;
            }
        }

        #region Event-Handling of Save-Button

        /// <summary>
        /// Save the data to the translation document
        /// </summary>
        /// <param name="sender">Button where OnClick-Event is comming from</param>
        /// <param name="e">ClickEventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rows were accepted at the end of fillDatagrid, so any row whose state is not
            // Unchanged here was edited or deleted in this session.
            foreach (DataRow row in this.dtTranslations.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        try
                        {
                            // A deleted row only exposes its Original version, so the element name
                            // has to be read from it to remove the stored entry. Failures are
                            // ignored, and the loop goes on.
                            string elementName = row[TranslationWriter._Element, DataRowVersion.Original].ToString();
                            Globals.Translator.removeFromSpecific(this.strNameSpace, elementName);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // 1 is the default code. UpperGeneral sets 3, and General is checked after
                        // it, so General wins when both are ticked: both true gives 2,
                        // UpperGeneral only gives 3, neither gives 1.
                        int iLanguageCode = 1;
                        if ((bool)row[TranslationWriter._UpperGeneral])
                        {
                            iLanguageCode = 3;
                        }

                        if ((bool)row[TranslationWriter._General])
                        {
                            iLanguageCode = 2;
                        }

                        // The element's four texts and four tooltips are sent with the chosen
                        // code. Tooltip cells that were never filled are DBNull and reach this
                        // call as empty strings through ToString.
                        Globals.Translator.UpdateForControls(
                            this.strNameSpace,
                            row[TranslationWriter._Element].ToString(),
                            row[TranslationWriter._English].ToString(),
                            row[TranslationWriter._Deutsch].ToString(),
                            row[TranslationWriter._Italiano].ToString(),
                            row[TranslationWriter._Francais].ToString(),
                            row["ToolTipEnglish"].ToString(),
                            row["ToolTipDeutsch"].ToString(),
                            row["ToolTipItaliano"].ToString(),
                            row["ToolTipFrançais"].ToString(),
                            iLanguageCode);

                        // A code of 2 or 3 means the entry is now kept at a shared level, so any
                        // copy under this namespace is removed.
                        if (iLanguageCode != 1)
                        {
                            // remove specific entries if any
                            Globals.Translator.removeFromSpecific(this.strNameSpace, (string)row[TranslationWriter._Element]);
                        }

                        // Accepting each row as it is written keeps the row from being picked up
                        // again by OnClosing's check for unsaved changes.
                        row.AcceptChanges();
                    }
                }
            }

            // The translator's documents are written once, after all rows are processed, not once
            // per row.
            Globals.Translator.saveDocuments();
                
            // If the caller is a CALLARELUserControl, it re-translates. Otherwise the caller is
            // cast to Control, and its parent re-translates if that parent is one.
            if ((this.oCaller != null) && typeof(CALLARELUserControl).IsInstanceOfType(this.oCaller))
            {
                // if caller is user control
                ((CALLARELUserControl)this.oCaller).TranslateControls();
            }
            else if ((this.oCaller != null) && typeof(CALLARELUserControl).IsInstanceOfType(((Control)this.oCaller).Parent))
            {
                // if callers parent is user control
                ((CALLARELUserControl)((Control)this.oCaller).Parent).TranslateControls();
            }
            
            // This also commits the rows still marked Deleted, which were not accepted inside the
            // loop, so they leave the table.
            this.dtTranslations.AcceptChanges();
            // The form is disposed here, so the save ends the editing session.
            this.Dispose();
        }

        #endregion

        #region private methods

        /// <summary>
        /// initialize components
        /// and the translation table
        /// </summary>
        /// <param name="pNamespace"></param>
        private void Initialize(string pNamespace)
        {
            // The designer controls must exist before the grid settings and the title label below
            // can be set.
            this.InitializeComponent();

            // The namespace is stored as setNameSpace returns it. That value is the path for every
            // translator call and the text shown in the title.
            this.strNameSpace = Globals.Translator.setNameSpace(pNamespace);
            // The column order here is the grid's default column order. Element is also the key
            // that fillDatagrid sorts the view by and uses with Find.
            this.dtTranslations = new DataTable();
            this.dtTranslations.Columns.Add(TranslationWriter._Element, typeof(string));
            this.dtTranslations.Columns.Add(TranslationWriter._Deleted, typeof(bool));
            this.dtTranslations.Columns.Add(TranslationWriter._UpperGeneral, typeof(bool));
            this.dtTranslations.Columns.Add(TranslationWriter._General, typeof(bool));
            this.dtTranslations.Columns.Add(TranslationWriter._English, typeof(string));
            this.dtTranslations.Columns.Add(TranslationWriter._Deutsch, typeof(string));
            this.dtTranslations.Columns.Add(TranslationWriter._Italiano, typeof(string));
            this.dtTranslations.Columns.Add(TranslationWriter._Francais, typeof(string));
            this.dtTranslations.Columns.Add("ToolTipEnglish", typeof(string));
            this.dtTranslations.Columns.Add("ToolTipDeutsch", typeof(string));
            this.dtTranslations.Columns.Add("ToolTipItaliano", typeof(string));
            this.dtTranslations.Columns.Add("ToolTipFrançais", typeof(string));

            // Single selection lets WriteElements and SelectionChanged rely on SelectedRows[0].
            // Deleting is allowed here, but the handler below limits it.
            this.dgridTranslation.MultiSelect = false; 
            this.dgridTranslation.AllowUserToDeleteRows = true;
            // The handler allows a deletion only for rows flagged Deleted.
            this.dgridTranslation.UserDeletingRow+=new DataGridViewRowCancelEventHandler(dgridTranslation_UserDeletingRow);

            // labels
            this.lblTitle.Text = this.strNameSpace;
        }

        /// <summary>
        /// Handles the User Deleting row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgridTranslation_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Only rows flagged Deleted may be removed. fillDatagrid sets that flag only on stored
            // entries that match no element of the form. Removing such a row marks its DataRow
            // Deleted, and btnSave_Click then removes the entry. Every other deletion is
            // cancelled.
            if ((bool)e.Row.Cells[TranslationWriter._Deleted].Value)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the datagrid
        /// </summary>
        private void fillDatagrid()
        {
            int iLanguageCode;
            string sElementName;
            
            // Count is read again on every pass because the Panel branch appends children to the
            // list. Those children are then handled later in this same loop. For example, a list
            // of [Panel, Button] grows to [Panel, Button, childA, childB], and four items are
            // visited.
            for (int index = 0; index < this.alstControls.Count; index++)
            {
                DataRow newRow = this.dtTranslations.NewRow();
                
                Object c = this.alstControls[index];

                // The element name comes from the ToolStripItem's Name, from the string itself, or
                // from the Control's Name. Any other object is cast to Control.
                if (c.GetType().IsSubclassOf(typeof(ToolStripItem)))
                {
                    // Menu
                    sElementName = ((ToolStripItem)c).Name;
                }
                else if (c.GetType().Equals(typeof(string)))
                {
                    // String
                    sElementName = c.ToString();
                }
                else
                {
                    // Controls
                    sElementName = ((Control)c).Name;
                }

                // Only the listed CALLAREL types, ToolStripItems, LinkLabel subclasses and strings
                // are looked up. Other controls leave the row's Element empty, so no row is added
                // for them.
                iLanguageCode = 0;
                if (c.GetType().Equals(typeof(CALLARELButton)) ||
                    c.GetType().Equals(typeof(CALLARELButton)) ||
                    c.GetType().Equals(typeof(CALLARELLabel)) ||
                    c.GetType().Equals(typeof(CALLARELTabPage)) ||
                    c.GetType().Equals(typeof(CALLARELLabelTitle)) ||
                    c.GetType().Equals(typeof(CALLARELLabelNormal)) ||
                    c.GetType().Equals(typeof(CALLARELCheckBox)) ||
                    c.GetType().IsSubclassOf(typeof(ToolStripItem)) ||
                    c.GetType().Equals(typeof(CALLARELRadioButton)) ||
                    c.GetType().IsSubclassOf(typeof(LinkLabel))||
                    c.GetType().Equals(typeof(string)))
                {
                    // getNode returns the element's node and puts the level it was found at into
                    // iLanguageCode: 2 sets General, 3 sets UpperGeneral, any other value leaves
                    // both false.
                    XmlNode language_node = Globals.Translator.getNode(
                                                        Translator.SearchType.Controls, 
                                                        this.strNameSpace, 
                                                        sElementName, 
                                                        out iLanguageCode);

                    // With no node found, the row still gets the name and false flags, so the
                    // element can be translated for the first time.
                    if (language_node != null)
                    {
                        // A node without one of the EN/DE/IT/FR children makes its indexer return
                        // null and throws. The catch then keeps only the name and flags, and the
                        // text cells stay DBNull.
                        try
                        {
                            newRow[TranslationWriter._Element] = sElementName;
                            newRow[TranslationWriter._General] = (iLanguageCode == 2);
                            newRow[TranslationWriter._UpperGeneral] = (iLanguageCode == 3);
                            newRow[TranslationWriter._Deleted] = false;
                            newRow[TranslationWriter._English] = language_node["EN"].InnerText;
                            newRow[TranslationWriter._Deutsch] = language_node["DE"].InnerText;
                            newRow[TranslationWriter._Italiano] = language_node["IT"].InnerText;
                            newRow[TranslationWriter._Francais] = language_node["FR"].InnerText;
                            
                            // The tooltip child is optional. Without it, the four tooltip cells
                            // stay DBNull and appear as empty text.
                            XmlNode nToolTip = language_node[TranslationWriter._ToolTip];
                            if (nToolTip != null)
                            {                                
                                newRow["ToolTipEnglish"] = nToolTip["EN"].InnerText;
                                newRow["ToolTipDeutsch"] = nToolTip["DE"].InnerText;
                                newRow["ToolTipItaliano"] = nToolTip["IT"].InnerText;
                                newRow["ToolTipFrançais"] = nToolTip["FR"].InnerText;
                            }
                        }
                        catch (Exception)
                        {
                            newRow[TranslationWriter._Element] = sElementName;
                            newRow[TranslationWriter._General] = false;
                            newRow[TranslationWriter._UpperGeneral] = false;
                            newRow[TranslationWriter._Deleted] = false;
                        }
                    }
                    else
                    {
                        newRow[TranslationWriter._Element] = sElementName;
                        newRow[TranslationWriter._General] = false;
                        newRow[TranslationWriter._UpperGeneral] = false;
                        newRow[TranslationWriter._Deleted] = false;
                    }
                }
                else if (c.GetType().Equals(typeof(Panel)))
                {
                    Panel p = c as Panel;
                    this.alstControls.AddRange(p.Controls);
                }

                // Rows whose Element was never set are dropped. DBNull turns into an empty string
                // through ToString, which filters out panels and control types that are not
                // handled.
                if (newRow[TranslationWriter._Element].ToString() != string.Empty)
                {
                    this.dtTranslations.Rows.Add(newRow);
                }
            }

            try
            {
                // Sorting by Element lets DefaultView.Find look up names below. Find returns -1
                // when a name has no row.
                this.dtTranslations.DefaultView.Sort = TranslationWriter._Element;

                // The namespace is split at its last dot. For example, "A.B.Form1" gives the path
                // "A.B" and the element "Form1". The children of that node are the entries stored
                // for this form. A namespace with no dot makes Substring throw, and the outer
                // catch skips this whole pass.
                foreach (XmlNode node in
                                        Globals.Translator.getNode(
                                        Translator.SearchType.Controls, 
                                        this.strNameSpace.Substring(0, this.strNameSpace.LastIndexOf('.')), 
                                        this.strNameSpace.Substring(this.strNameSpace.LastIndexOf('.') + 1), 
                                        out iLanguageCode).ChildNodes)
                {
                    // Only stored lbl, cbx and rbtn entries that have no row yet are added.
                    // lblHeader and lblText are left out.
                    if (this.dtTranslations.DefaultView.Find(node.Name).Equals(-1) && 
                        (node.Name.StartsWith("lbl") || node.Name.StartsWith("cbx") || node.Name.StartsWith("rbtn")))
                    {
                        if ((node.Name != "lblHeader") && 
                            (node.Name != "lblText"))
                        {
                            try
                            {
                                DataRow newRow = this.dtTranslations.NewRow();
                                newRow[TranslationWriter._Element] = node.Name;
                                // These rows are flagged Deleted, which is the only flag that lets
                                // UserDeletingRow allow removing them.
                                newRow[TranslationWriter._Deleted] = true;
                                newRow[TranslationWriter._General] = false;
                                newRow[TranslationWriter._UpperGeneral] = false;

                                newRow[TranslationWriter._English] = node["EN"].InnerText;
                                newRow[TranslationWriter._Deutsch] = node["DE"].InnerText;
                                newRow[TranslationWriter._Italiano] = node["IT"].InnerText;
                                newRow[TranslationWriter._Francais] = node["FR"].InnerText;
                                
                                XmlNode nToolTip = node[TranslationWriter._ToolTip];
                                if (nToolTip != null)
                                {                                
                                    newRow["ToolTipEnglish"] = nToolTip["EN"].InnerText;
                                    newRow["ToolTipDeutsch"] = nToolTip["DE"].InnerText;
                                    newRow["ToolTipItaliano"] = nToolTip["IT"].InnerText;
                                    newRow["ToolTipFrançais"] = nToolTip["FR"].InnerText;
                                }

                                // A stored entry that lacks one of its language children is
                                // skipped without a row.
                                this.dtTranslations.Rows.Add(newRow);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
                // if it does not work, that's ok.
            }

            // Accepting here makes every loaded row Unchanged. After this, RowState and GetChanges
            // show only the user's edits.
            this.dtTranslations.AcceptChanges();

            this.dgridTranslation.DataSource = this.dtTranslations;
            // This is called directly to apply the grid layout for the checkbox's initial state,
            // which the designer sets to checked.
            this.cbxShowDetails_CheckedChanged(null, null);
            // These handlers are attached after binding. fillDatagrid runs once per constructor,
            // so each one is attached only once.
            this.dgridTranslation.RowLeave += new DataGridViewCellEventHandler(this.dgridTranslation_RowLeave);
            this.dgridTranslation.SelectionChanged += new EventHandler(this.dgridTranslation_SelectionChanged);
            this.btnSave.GotFocus += new EventHandler(this.btnSave_GotFocus);
        }

        /// <summary>
        /// Save Changes
        /// </summary>
        /// <param name="sender">button btnSave</param>
        /// <param name="e">event argument</param>
        private void btnSave_GotFocus(object sender, EventArgs e)
        {
            // Focusing Save commits the detail boxes into the selected row before a click or a
            // close reads the table. OnClosing relies on this when it calls Focus.
            this.WriteElements();    
        }

        /// <summary>
        /// ensure changes will be saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgridTranslation_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a row commits its detail boxes before the selection moves, so edits are not
            // lost when another row is selected.
            this.WriteElements();
        }

        /// <summary>
        /// Write changes of text-boxes back to datagrid
        /// </summary>
        private void WriteElements()
        {
            // With no selected row there is nothing to write. When the details checkbox is
            // disabled, the boxes are not copied, but the row's pending edit is still ended.
            if (this.dgridTranslation.SelectedRows.Count > 0)
            {
                if (this.cbxShowDetails.Enabled)
                {
                    // check Changes in grid
                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._UpperGeneral].Value.Equals(this.cbxUpperGeneral.Checked))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._UpperGeneral].Value = this.cbxUpperGeneral.Checked;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._General].Value.Equals(this.cbxGeneral.Checked))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._General].Value = this.cbxGeneral.Checked;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._English].Value.ToString().Equals(this.tbxTextEn.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._English].Value = this.tbxTextEn.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Deutsch].Value.ToString().Equals(this.tbxTextDe.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Deutsch].Value = this.tbxTextDe.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Italiano].Value.ToString().Equals(this.tbxTextIt.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Italiano].Value = this.tbxTextIt.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Francais].Value.ToString().Equals(this.tbxTextFr.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Francais].Value = this.tbxTextFr.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells["ToolTipEnglish"].Value.ToString().Equals(this.tbxToolEn.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells["ToolTipEnglish"].Value = this.tbxToolEn.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells["ToolTipDeutsch"].Value.ToString().Equals(this.tbxToolDe.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells["ToolTipDeutsch"].Value = this.tbxToolDe.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells["ToolTipItaliano"].Value.ToString().Equals(this.tbxToolIt.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells["ToolTipItaliano"].Value = this.tbxToolIt.Text;
                    }

                    if (!this.dgridTranslation.SelectedRows[0].Cells["ToolTipFrançais"].Value.ToString().Equals(this.tbxToolFr.Text))
                    {
                        this.dgridTranslation.SelectedRows[0].Cells["ToolTipFrançais"].Value = this.tbxToolFr.Text;
                    }
                }

                ((DataRowView)this.dgridTranslation.SelectedRows[0].DataBoundItem).Row.EndEdit();

                // After EndEdit, a row with real changes is colored yellow, which marks it as
                // waiting to be saved.
                if (((DataRowView)this.dgridTranslation.SelectedRows[0].DataBoundItem).Row.RowState != DataRowState.Unchanged)
                {
                    this.dgridTranslation.SelectedRows[0].DefaultCellStyle.BackColor = Color.Yellow;
                    this.dgridTranslation.Refresh();
                }
            }
        }

        /// <summary>
        /// selection change -> fill text-boxes with selected values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgridTranslation_SelectionChanged(object sender, EventArgs e)
        {
            // Each grid row is copied into the detail boxes. The three flag cells are set on every
            // row that fillDatagrid adds, so the bool casts have values. Empty text cells show as
            // "" through ToString.
            if (this.dgridTranslation.SelectedRows.Count > 0)
            {
                this.tbxElementName.Text = this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Element].Value.ToString();

                this.cbxUpperGeneral.Checked = (bool)this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._UpperGeneral].Value;
                this.cbxGeneral.Checked = (bool)this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._General].Value;
                this.cbxDeleted.Checked = (bool)this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Deleted].Value;
            
                this.tbxTextEn.Text = this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._English].Value.ToString();
                this.tbxTextDe.Text = this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Deutsch].Value.ToString();
                this.tbxTextIt.Text = this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Italiano].Value.ToString();
                this.tbxTextFr.Text = this.dgridTranslation.SelectedRows[0].Cells[TranslationWriter._Francais].Value.ToString();
            
                this.tbxToolEn.Text = this.dgridTranslation.SelectedRows[0].Cells["ToolTipEnglish"].Value.ToString();
                this.tbxToolDe.Text = this.dgridTranslation.SelectedRows[0].Cells["ToolTipDeutsch"].Value.ToString();
                this.tbxToolIt.Text = this.dgridTranslation.SelectedRows[0].Cells["ToolTipItaliano"].Value.ToString();
                this.tbxToolFr.Text = this.dgridTranslation.SelectedRows[0].Cells["ToolTipFrançais"].Value.ToString(); 
            }
        }

        /// <summary>
        /// recursively lists all items in Menu
        /// </summary>
        /// <param name="pMenu"></param>
        private void populateMenu(ToolStripItemCollection pMenu)
        {
            // Menu items are added depth first, so each item comes before its drop-down children.
            // ToolStripMenuItem and its subclasses recurse. Only the exact ToolStripLabel type is
            // taken besides these. All other items, such as separators, are skipped.
            foreach (Object item in pMenu)
            {
                if (item.GetType().IsSubclassOf(typeof(ToolStripMenuItem)) ||
                     item.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem t = (ToolStripMenuItem)item;
                    // Inserting at Count appends the item to the end of the list.
                    this.alstControls.Insert(this.alstControls.Count, t);
                    if (t.DropDownItems.Count != 0)
                    {
                        this.populateMenu(t.DropDownItems);
                    }
                }
                else if (item.GetType().Equals(typeof(ToolStripLabel)))
                {
                    this.alstControls.Insert(this.alstControls.Count, (ToolStripLabel)item);
                }
            }
        }

        /// <summary>
        /// Switches the grid between the detail view and the full table view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            this.dgridTranslation.BringToFront();
            // In detail mode, the grid is a narrow read-only list with full-row selection, and
            // editing happens in the text boxes.
            if (this.cbxShowDetails.Checked)
            {
                // hide some columns
                this.dgridTranslation.Width = 210;
                
                this.dgridTranslation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgridTranslation.ReadOnly = true;

                this.dgridTranslation.Columns[TranslationWriter._Element].Frozen = false;
                this.dgridTranslation.StandardTab = true;
                try
                {
                    // The column for the current mandate language is moved to the front and
                    // frozen, so the narrow grid shows it first. An unmatched language code
                    // changes nothing. An exception from a missing column is swallowed.
                    switch (Globals.Mandate.Language)
                    {
                        case "DE":
                            this.dgridTranslation.Columns[TranslationWriter._Deutsch].DisplayIndex = 0;
                            this.dgridTranslation.Columns[TranslationWriter._Deutsch].Frozen = true;
                            break;
                        case "IT":
                            this.dgridTranslation.Columns[TranslationWriter._Italiano].DisplayIndex = 0;
                            this.dgridTranslation.Columns[TranslationWriter._Italiano].Frozen = true;
                            break;
                        case "EN":
                            this.dgridTranslation.Columns[TranslationWriter._English].DisplayIndex = 0;
                            this.dgridTranslation.Columns[TranslationWriter._English].Frozen = true;
                            break;
                        case "FR":
                            this.dgridTranslation.Columns[TranslationWriter._Francais].DisplayIndex = 0;
                            this.dgridTranslation.Columns[TranslationWriter._Francais].Frozen = true;
                            break;
                    }
                }
                catch
                {
                    // that language is not available
                }
            }
            else
            {
                // change back to hidden columns
                this.dgridTranslation.Width = 812;

                this.dgridTranslation.SelectionMode = DataGridViewSelectionMode.CellSelect;
                this.dgridTranslation.ReadOnly = false;
                
                this.dgridTranslation.StandardTab = false;
                foreach (DataGridViewColumn col in this.dgridTranslation.Columns)
                {
                    col.Frozen = false;
                }

                // Element and Deleted are made read-only, so names and the deletion flag cannot be
                // edited in the grid. Only the General and UpperGeneral flags and the texts can be
                // changed there.
                this.dgridTranslation.Columns[TranslationWriter._Element].DisplayIndex = 0;
                this.dgridTranslation.Columns[TranslationWriter._Element].Frozen = true;
                this.dgridTranslation.Columns[TranslationWriter._Element].ReadOnly = true;

                this.dgridTranslation.Columns[TranslationWriter._Deleted].DisplayIndex = 1;
                this.dgridTranslation.Columns[TranslationWriter._Deleted].Width = 40;
                this.dgridTranslation.Columns[TranslationWriter._Deleted].ReadOnly = true;

                this.dgridTranslation.Columns[TranslationWriter._General].DisplayIndex = 2;
                this.dgridTranslation.Columns[TranslationWriter._General].Width = 40;

                this.dgridTranslation.Columns[TranslationWriter._UpperGeneral].DisplayIndex = 3;
                this.dgridTranslation.Columns[TranslationWriter._UpperGeneral].Width = 40;

                this.dgridTranslation.Columns[TranslationWriter._English].DisplayIndex = 4;
                this.dgridTranslation.Columns[TranslationWriter._Deutsch].DisplayIndex = 5;
                this.dgridTranslation.Columns[TranslationWriter._Italiano].DisplayIndex = 6;
                this.dgridTranslation.Columns[TranslationWriter._Francais].DisplayIndex = 7;
            }
        }
        
        #endregion

        /// <summary>
        /// overrides closing to warn user he didn't save.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Setting focus first runs btnSave_GotFocus, which writes the pending box edits
                // into the table before GetChanges checks it.
                this.btnSave.Focus();

                // The question is asked only when unsaved changes remain. OK lets the form close,
                // and Cancel keeps it open. Errors are ignored, and the close goes ahead.
                if (this.dtTranslations.GetChanges() != null)
                {
                    if (DialogResult.OK == CALLARELMessageBox.Show("You did not save. Do you really want to close the window?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// shows the dialog and works in the loop in case of nullreferenceexceptions
        /// </summary>
        /// <returns></returns>
        public new DialogResult ShowDialog()
        {
            DialogResult r;

            // The base dialog is shown again each time it throws a NullReferenceException. Once it
            // returns normally, the loop ends and OK is returned.
            while (true)
            {
                try
                {
                    base.ShowDialog();
                    r = DialogResult.OK;
                }
                catch (NullReferenceException)
                {
                    continue;
                }
                break;
            }


            return r;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class then disposes the form
            // and its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationWriter));
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgridTranslation = new CALLAREL.Library.Controls.CALLARELDatagrid_Net();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnSave = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblElementName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxElementName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.cbxUpperGeneral = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxGeneral = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.lblTextTranslation = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblToolTipTranslation = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.cbxShowDetails = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.tbxTextEn = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblTextEn = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxTextDe = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblTextDe = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxTextIt = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblTextIt = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxTextFr = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblTextFr = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxToolFr = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblToolFr = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxToolIt = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblToolIt = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxToolDe = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblToolDe = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxToolEn = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblToolEn = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cbxDeleted = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.callarelLabelNormal1 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            ((System.ComponentModel.ISupportInitialize)(this.dgridTranslation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxElementName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextIt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextFr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolFr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolIt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolEn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(109, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Object title";
            // 
            // dgridTranslation
            // 
            this.dgridTranslation.AllowUserToAddRows = false;
            this.dgridTranslation.AllowUserToDeleteRows = false;
            this.dgridTranslation.AllowUserToResizeRows = false;
            this.dgridTranslation.BackgroundColor = System.Drawing.Color.White;
            this.dgridTranslation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgridTranslation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgridTranslation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgridTranslation.Location = new System.Drawing.Point(12, 59);
            this.dgridTranslation.Name = "dgridTranslation";
            this.dgridTranslation.ReadOnly = true;
            this.dgridTranslation.RowHeadersWidth = 20;
            this.dgridTranslation.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgridTranslation.RowTemplate.Height = 20;
            this.dgridTranslation.Size = new System.Drawing.Size(210, 395);
            this.dgridTranslation.TabIndex = 2;
            this.dgridTranslation.TabOrderModified = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(737, 461);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(651, 461);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 22);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblElementName
            // 
            this.lblElementName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblElementName.ForeColor = System.Drawing.Color.DimGray;
            this.lblElementName.Location = new System.Drawing.Point(241, 43);
            this.lblElementName.Name = "lblElementName";
            this.lblElementName.Size = new System.Drawing.Size(120, 14);
            this.lblElementName.TabIndex = 3;
            this.lblElementName.Text = "Element name";
            this.lblElementName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxElementName
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbxElementName.Appearance = appearance1;
            this.tbxElementName.AutoSize = false;
            this.tbxElementName.BackColor = System.Drawing.Color.White;
            this.tbxElementName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxElementName.Enabled = false;
            this.tbxElementName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxElementName.Location = new System.Drawing.Point(356, 42);
            this.tbxElementName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxElementName.Name = "tbxElementName";
            this.tbxElementName.PrefToSave = "";
            this.tbxElementName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxElementName.Size = new System.Drawing.Size(465, 14);
            this.tbxElementName.TabIndex = 4;
            this.tbxElementName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxElementName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxUpperGeneral
            // 
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            this.cbxUpperGeneral.Appearance = appearance2;
            this.cbxUpperGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.cbxUpperGeneral.Location = new System.Drawing.Point(356, 59);
            this.cbxUpperGeneral.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxUpperGeneral.Name = "cbxUpperGeneral";
            this.cbxUpperGeneral.PrefToSave = "";
            this.cbxUpperGeneral.Size = new System.Drawing.Size(98, 17);
            this.cbxUpperGeneral.TabIndex = 5;
            this.cbxUpperGeneral.Text = "UpperGeneral";
            this.cbxUpperGeneral.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxUpperGeneral.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxGeneral
            // 
            appearance3.ForeColor = System.Drawing.Color.DimGray;
            this.cbxGeneral.Appearance = appearance3;
            this.cbxGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.cbxGeneral.Location = new System.Drawing.Point(356, 76);
            this.cbxGeneral.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxGeneral.Name = "cbxGeneral";
            this.cbxGeneral.PrefToSave = "";
            this.cbxGeneral.Size = new System.Drawing.Size(98, 17);
            this.cbxGeneral.TabIndex = 6;
            this.cbxGeneral.Text = "General";
            this.cbxGeneral.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxGeneral.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTextTranslation
            // 
            this.lblTextTranslation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblTextTranslation.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextTranslation.Location = new System.Drawing.Point(241, 98);
            this.lblTextTranslation.Name = "lblTextTranslation";
            this.lblTextTranslation.Size = new System.Drawing.Size(120, 14);
            this.lblTextTranslation.TabIndex = 7;
            this.lblTextTranslation.Text = "Text Translation";
            this.lblTextTranslation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToolTipTranslation
            // 
            this.lblToolTipTranslation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblToolTipTranslation.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolTipTranslation.Location = new System.Drawing.Point(241, 283);
            this.lblToolTipTranslation.Name = "lblToolTipTranslation";
            this.lblToolTipTranslation.Size = new System.Drawing.Size(120, 14);
            this.lblToolTipTranslation.TabIndex = 9;
            this.lblToolTipTranslation.Text = "ToolTip Translation";
            this.lblToolTipTranslation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxShowDetails
            // 
            appearance4.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowDetails.Appearance = appearance4;
            this.cbxShowDetails.Checked = true;
            this.cbxShowDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowDetails.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowDetails.Location = new System.Drawing.Point(16, 39);
            this.cbxShowDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxShowDetails.Name = "cbxShowDetails";
            this.cbxShowDetails.PrefToSave = "";
            this.cbxShowDetails.Size = new System.Drawing.Size(206, 17);
            this.cbxShowDetails.TabIndex = 1;
            this.cbxShowDetails.Text = "Show Details";
            this.cbxShowDetails.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxShowDetails.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cbxShowDetails.CheckedChanged += new System.EventHandler(this.cbxShowDetails_CheckedChanged);
            // 
            // tbxTextEn
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance5.TextHAlignAsString = "Left";
            this.tbxTextEn.Appearance = appearance5;
            this.tbxTextEn.AutoSize = false;
            this.tbxTextEn.BackColor = System.Drawing.Color.White;
            this.tbxTextEn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTextEn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTextEn.Location = new System.Drawing.Point(356, 113);
            this.tbxTextEn.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxTextEn.Multiline = true;
            this.tbxTextEn.Name = "tbxTextEn";
            this.tbxTextEn.PrefToSave = "";
            this.tbxTextEn.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTextEn.Size = new System.Drawing.Size(465, 38);
            this.tbxTextEn.TabIndex = 14;
            this.tbxTextEn.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxTextEn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTextEn
            // 
            this.lblTextEn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextEn.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextEn.Location = new System.Drawing.Point(241, 138);
            this.lblTextEn.Name = "lblTextEn";
            this.lblTextEn.Size = new System.Drawing.Size(120, 14);
            this.lblTextEn.TabIndex = 13;
            this.lblTextEn.Text = "EN";
            this.lblTextEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxTextDe
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance6.TextHAlignAsString = "Left";
            this.tbxTextDe.Appearance = appearance6;
            this.tbxTextDe.AutoSize = false;
            this.tbxTextDe.BackColor = System.Drawing.Color.White;
            this.tbxTextDe.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTextDe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTextDe.Location = new System.Drawing.Point(356, 152);
            this.tbxTextDe.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxTextDe.Multiline = true;
            this.tbxTextDe.Name = "tbxTextDe";
            this.tbxTextDe.PrefToSave = "";
            this.tbxTextDe.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTextDe.Size = new System.Drawing.Size(465, 38);
            this.tbxTextDe.TabIndex = 16;
            this.tbxTextDe.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxTextDe.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTextDe
            // 
            this.lblTextDe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextDe.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextDe.Location = new System.Drawing.Point(241, 177);
            this.lblTextDe.Name = "lblTextDe";
            this.lblTextDe.Size = new System.Drawing.Size(120, 14);
            this.lblTextDe.TabIndex = 15;
            this.lblTextDe.Text = "DE";
            this.lblTextDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxTextIt
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance7.TextHAlignAsString = "Left";
            this.tbxTextIt.Appearance = appearance7;
            this.tbxTextIt.AutoSize = false;
            this.tbxTextIt.BackColor = System.Drawing.Color.White;
            this.tbxTextIt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTextIt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTextIt.Location = new System.Drawing.Point(356, 191);
            this.tbxTextIt.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxTextIt.Multiline = true;
            this.tbxTextIt.Name = "tbxTextIt";
            this.tbxTextIt.PrefToSave = "";
            this.tbxTextIt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTextIt.Size = new System.Drawing.Size(465, 38);
            this.tbxTextIt.TabIndex = 18;
            this.tbxTextIt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxTextIt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTextIt
            // 
            this.lblTextIt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextIt.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextIt.Location = new System.Drawing.Point(241, 216);
            this.lblTextIt.Name = "lblTextIt";
            this.lblTextIt.Size = new System.Drawing.Size(120, 14);
            this.lblTextIt.TabIndex = 17;
            this.lblTextIt.Text = "IT";
            this.lblTextIt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxTextFr
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance8.TextHAlignAsString = "Left";
            this.tbxTextFr.Appearance = appearance8;
            this.tbxTextFr.AutoSize = false;
            this.tbxTextFr.BackColor = System.Drawing.Color.White;
            this.tbxTextFr.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTextFr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTextFr.Location = new System.Drawing.Point(356, 230);
            this.tbxTextFr.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxTextFr.Multiline = true;
            this.tbxTextFr.Name = "tbxTextFr";
            this.tbxTextFr.PrefToSave = "";
            this.tbxTextFr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTextFr.Size = new System.Drawing.Size(465, 38);
            this.tbxTextFr.TabIndex = 20;
            this.tbxTextFr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxTextFr.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTextFr
            // 
            this.lblTextFr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextFr.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextFr.Location = new System.Drawing.Point(241, 255);
            this.lblTextFr.Name = "lblTextFr";
            this.lblTextFr.Size = new System.Drawing.Size(120, 14);
            this.lblTextFr.TabIndex = 19;
            this.lblTextFr.Text = "FR";
            this.lblTextFr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxToolFr
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance9.TextHAlignAsString = "Left";
            this.tbxToolFr.Appearance = appearance9;
            this.tbxToolFr.AutoSize = false;
            this.tbxToolFr.BackColor = System.Drawing.Color.White;
            this.tbxToolFr.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxToolFr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxToolFr.Location = new System.Drawing.Point(356, 415);
            this.tbxToolFr.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxToolFr.Multiline = true;
            this.tbxToolFr.Name = "tbxToolFr";
            this.tbxToolFr.PrefToSave = "";
            this.tbxToolFr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxToolFr.Size = new System.Drawing.Size(465, 38);
            this.tbxToolFr.TabIndex = 29;
            this.tbxToolFr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxToolFr.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblToolFr
            // 
            this.lblToolFr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToolFr.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolFr.Location = new System.Drawing.Point(241, 440);
            this.lblToolFr.Name = "lblToolFr";
            this.lblToolFr.Size = new System.Drawing.Size(120, 14);
            this.lblToolFr.TabIndex = 28;
            this.lblToolFr.Text = "Fr";
            this.lblToolFr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxToolIt
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance10.TextHAlignAsString = "Left";
            this.tbxToolIt.Appearance = appearance10;
            this.tbxToolIt.AutoSize = false;
            this.tbxToolIt.BackColor = System.Drawing.Color.White;
            this.tbxToolIt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxToolIt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxToolIt.Location = new System.Drawing.Point(356, 376);
            this.tbxToolIt.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxToolIt.Multiline = true;
            this.tbxToolIt.Name = "tbxToolIt";
            this.tbxToolIt.PrefToSave = "";
            this.tbxToolIt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxToolIt.Size = new System.Drawing.Size(465, 38);
            this.tbxToolIt.TabIndex = 27;
            this.tbxToolIt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxToolIt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblToolIt
            // 
            this.lblToolIt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToolIt.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolIt.Location = new System.Drawing.Point(241, 401);
            this.lblToolIt.Name = "lblToolIt";
            this.lblToolIt.Size = new System.Drawing.Size(120, 14);
            this.lblToolIt.TabIndex = 26;
            this.lblToolIt.Text = "IT";
            this.lblToolIt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxToolDe
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance11.TextHAlignAsString = "Left";
            this.tbxToolDe.Appearance = appearance11;
            this.tbxToolDe.AutoSize = false;
            this.tbxToolDe.BackColor = System.Drawing.Color.White;
            this.tbxToolDe.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxToolDe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxToolDe.Location = new System.Drawing.Point(356, 337);
            this.tbxToolDe.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxToolDe.Multiline = true;
            this.tbxToolDe.Name = "tbxToolDe";
            this.tbxToolDe.PrefToSave = "";
            this.tbxToolDe.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxToolDe.Size = new System.Drawing.Size(465, 38);
            this.tbxToolDe.TabIndex = 25;
            this.tbxToolDe.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxToolDe.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblToolDe
            // 
            this.lblToolDe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToolDe.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolDe.Location = new System.Drawing.Point(241, 362);
            this.lblToolDe.Name = "lblToolDe";
            this.lblToolDe.Size = new System.Drawing.Size(120, 14);
            this.lblToolDe.TabIndex = 24;
            this.lblToolDe.Text = "DE";
            this.lblToolDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxToolEn
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance12.TextHAlignAsString = "Left";
            this.tbxToolEn.Appearance = appearance12;
            this.tbxToolEn.AutoSize = false;
            this.tbxToolEn.BackColor = System.Drawing.Color.White;
            this.tbxToolEn.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxToolEn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxToolEn.Location = new System.Drawing.Point(356, 298);
            this.tbxToolEn.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxToolEn.Multiline = true;
            this.tbxToolEn.Name = "tbxToolEn";
            this.tbxToolEn.PrefToSave = "";
            this.tbxToolEn.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxToolEn.Size = new System.Drawing.Size(465, 38);
            this.tbxToolEn.TabIndex = 23;
            this.tbxToolEn.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxToolEn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblToolEn
            // 
            this.lblToolEn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToolEn.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolEn.Location = new System.Drawing.Point(241, 323);
            this.lblToolEn.Name = "lblToolEn";
            this.lblToolEn.Size = new System.Drawing.Size(120, 14);
            this.lblToolEn.TabIndex = 22;
            this.lblToolEn.Text = "EN";
            this.lblToolEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxDeleted
            // 
            appearance13.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDeleted.Appearance = appearance13;
            this.cbxDeleted.Enabled = false;
            this.cbxDeleted.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDeleted.Location = new System.Drawing.Point(543, 59);
            this.cbxDeleted.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxDeleted.Name = "cbxDeleted";
            this.cbxDeleted.PrefToSave = "";
            this.cbxDeleted.Size = new System.Drawing.Size(60, 17);
            this.cbxDeleted.TabIndex = 30;
            this.cbxDeleted.Text = "Deleted";
            this.cbxDeleted.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxDeleted.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // callarelLabelNormal1
            // 
            this.callarelLabelNormal1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.callarelLabelNormal1.ForeColor = System.Drawing.Color.DimGray;
            this.callarelLabelNormal1.Location = new System.Drawing.Point(12, 461);
            this.callarelLabelNormal1.Name = "callarelLabelNormal1";
            this.callarelLabelNormal1.Size = new System.Drawing.Size(210, 14);
            this.callarelLabelNormal1.TabIndex = 31;
            this.callarelLabelNormal1.Text = "To Delete Select a row and hit Delete";
            // 
            // TranslationWriter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(834, 495);
            this.Controls.Add(this.callarelLabelNormal1);
            this.Controls.Add(this.cbxDeleted);
            this.Controls.Add(this.tbxToolFr);
            this.Controls.Add(this.lblToolFr);
            this.Controls.Add(this.tbxToolIt);
            this.Controls.Add(this.lblToolIt);
            this.Controls.Add(this.tbxToolDe);
            this.Controls.Add(this.lblToolDe);
            this.Controls.Add(this.tbxToolEn);
            this.Controls.Add(this.lblToolEn);
            this.Controls.Add(this.tbxTextFr);
            this.Controls.Add(this.lblTextFr);
            this.Controls.Add(this.tbxTextIt);
            this.Controls.Add(this.lblTextIt);
            this.Controls.Add(this.tbxTextDe);
            this.Controls.Add(this.lblTextDe);
            this.Controls.Add(this.tbxTextEn);
            this.Controls.Add(this.lblTextEn);
            this.Controls.Add(this.dgridTranslation);
            this.Controls.Add(this.cbxShowDetails);
            this.Controls.Add(this.lblToolTipTranslation);
            this.Controls.Add(this.lblTextTranslation);
            this.Controls.Add(this.cbxGeneral);
            this.Controls.Add(this.cbxUpperGeneral);
            this.Controls.Add(this.tbxElementName);
            this.Controls.Add(this.lblElementName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TranslationWriter";
            this.Text = "Translation";
            ((System.ComponentModel.ISupportInitialize)(this.dgridTranslation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxElementName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextIt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextFr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolFr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolIt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxToolEn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// This is the designer's component container, which Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Bound to dtTranslations in fillDatagrid. Its width, selection mode and column layout are
        /// switched by cbxShowDetails_CheckedChanged.
        /// </summary>
        private CALLARELDatagrid_Net dgridTranslation;
        private CALLARELButton btnCancel;
        /// <summary>
        /// Click saves through btnSave_Click. GotFocus, attached in fillDatagrid, commits the
        /// detail boxes first.
        /// </summary>
        private CALLARELButton btnSave;
        private CALLARELLabel lblElementName;
        /// <summary>
        /// Disabled by the designer, so it only shows the selected row's element name.
        /// </summary>
        private CALLARELTextBox tbxElementName;
        /// <summary>
        /// Its state is copied into the UpperGeneral cell by WriteElements and filled back from the
        /// row by SelectionChanged.
        /// </summary>
        private CALLARELCheckBox cbxUpperGeneral;
        private CALLARELCheckBox cbxGeneral;
        private CALLARELLabelTitle lblTextTranslation;
        private CALLARELLabelTitle lblToolTipTranslation;
        /// <summary>
        /// Switches between detail and table layout. WriteElements copies the text boxes only when
        /// this checkbox is enabled.
        /// </summary>
        private CALLARELCheckBox cbxShowDetails;
        /// <summary>
        /// These text boxes hold the selected row's four texts. WriteElements compares them with
        /// the cells and writes back the ones that differ.
        /// </summary>
        private CALLARELTextBox tbxTextEn;
        private CALLARELLabel lblTextEn;
        private CALLARELTextBox tbxTextDe;
        private CALLARELLabel lblTextDe;
        private CALLARELTextBox tbxTextIt;
        private CALLARELLabel lblTextIt;
        private CALLARELTextBox tbxTextFr;
        private CALLARELLabel lblTextFr;
        /// <summary>
        /// These text boxes hold the four tooltip translations, which are kept in step with the
        /// ToolTip columns.
        /// </summary>
        private CALLARELTextBox tbxToolFr;
        private CALLARELLabel lblToolFr;
        private CALLARELTextBox tbxToolIt;
        private CALLARELLabel lblToolIt;
        private CALLARELTextBox tbxToolDe;
        private CALLARELLabel lblToolDe;
        private CALLARELTextBox tbxToolEn;
        private CALLARELLabel lblToolEn;
        /// <summary>
        /// Disabled, so it only shows whether the selected row is flagged Deleted and can therefore
        /// be removed.
        /// </summary>
        private CALLARELCheckBox cbxDeleted;
        private CALLARELLabelNormal callarelLabelNormal1;
    }
}
