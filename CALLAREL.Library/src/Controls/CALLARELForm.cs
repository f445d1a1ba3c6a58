using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Cette classe défini le style des formulaires utiliser pour CALLAREL
    /// </summary>
    public class CALLARELForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Get and Set the preferences in save with a form
        /// </summary>
        public string PrefToSave { get => strPrefToSave; set => strPrefToSave = value; }

        /// <summary>
        /// Empty means no property is saved for this control.
        /// </summary>
        private string strPrefToSave = String.Empty;

        /// <summary>
        /// Mono's list of the forms a dialog's ShowDialog disabled; .NET has none.
        /// </summary>
        private static readonly FieldInfo disabledByShowDialog = typeof(Form).GetField("disabled_by_showdialog", BindingFlags.NonPublic | BindingFlags.Instance);


        /// <summary>
        /// Constructeur de la classe CALLARELForm
        /// </summary>
        public CALLARELForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The style must be enabled before a transparent colour is assigned; otherwise the
            // BackColor setter rejects a colour with alpha below 255.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;

            if (CALLAREL.Constants.General.IsOSVersionXP)
                this.Height = CALLAREL.Constants.General.WindowHeightXP;

            //Permet de faire apparaitre le translator
            this.DoubleClick += new EventHandler(CALLARELForm_DoubleClick);
            // Load runs after every derived constructor, so preferences, translation and tooltip
            // wiring see all child controls.
            this.Load += new EventHandler(CALLARELForm_Load);

            // Replaces the transparent colour set above with the application default.
            this.BackColor = Color.FromArgb((int)Globals.DefaultFormBackGroundColor);
        }

        /// <summary>
        /// Ouvre la fenêtre de traduction des textes de la fenêtre
        /// </summary>
        /// <param name="sender">transmet la source de l'evenement</param>
        /// <param name="e">transmet les arguments de l'evenement</param>
        private void CALLARELForm_DoubleClick(object sender, System.EventArgs e)
        {
            //Vérifie si l'utilisateur est un programmeur
            if (CALLAREL.Library.Globals.Translator.Debug)
            {
                // The form's type name is the translation scope, matching the key used in
                // TranslateControls.
                Translation.TranslationWriter TW = new Translation.TranslationWriter(this.GetType().ToString(), this.Controls);
                TW.ShowDialog();
            }
        }

        /// <summary>
        /// Event qui survient au formulaire charge
        /// </summary>
        /// <param name="sender">transmet la source de l'evenement</param>
        /// <param name="e">transmet les arguments de l'evenement</param>
        private void CALLARELForm_Load(object sender, System.EventArgs e)
        {
            this.TranslateControls();
            // Handlers are attached once, at load. Controls added later get none, and calling this
            // again attaches duplicate handlers.
            this.SetToolTipEvent(this.Controls);

            // Replaces the designer icon with the distributor's icon on every load.
            this.Icon = new CALLAREL.Images.ImageAdministrator(Globals.SoftwareDistributor).GetIcon();
        }

        #region Translation
        /// <summary>
        /// Traduit tous les controls de la fenêtre
        /// </summary>
        public virtual void TranslateControls()
        {
            // Any other exception ends the method silently. The window stays untranslated, and
            // preferences not yet applied are skipped.
            try
            {
                string recherchedLanguage = string.Empty;

                // Without a mandate no user preferences are applied, and the language comes from
                // the last one used in the config.
                if (Globals.Mandate != null)
                {
                    recherchedLanguage = Globals.Mandate.Language;

                    // The key is the form's full type name, the same one SaveUserPreferences
                    // writes under. Renaming or moving the class orphans the stored values.
                    foreach (CALLAREL.Data.UserPreference up in Globals.Mandate.User.GetPreferences(this.GetType().FullName))
                    {
                        // Lookup is by name among the form's direct children only, matching what
                        // SaveUserPreferences collects. An unknown name yields null and the
                        // preference is skipped.
                        var uiElement = this.Controls[up.Object];

                        if (uiElement != null)
                        {
                            PropertyInfo propertyUpFromElement = uiElement.GetType().GetProperty(up.Setting);

                            if (propertyUpFromElement != null)
                            {
                                try
                                {
                                    // The stored string is converted to the property's type, e.g.
                                    // "300" becomes Int32 300 for Width. Types that
                                    // Convert.ChangeType cannot reach from a string, such as enums
                                    // or Color, throw here.
                                    propertyUpFromElement.SetValue(uiElement, Convert.ChangeType(up.Value, propertyUpFromElement.PropertyType), null);
                                }
                                catch (Exception error)
                                {
                                    // A failing preference is reported in debug and the loop goes
                                    // on with the next one.
                                    CALLAREL.Library.Messages.CALLARELMessageBox.ShowDebug(error.Message);
                                }
                            }
                        }
                    }
                }
                else
                {
                    recherchedLanguage = Globals.Config.LastUsedLanguage;
                }

                //Recherche le texte a traduire
                Globals.Translator.TranslateControls(this.GetType().ToString(), Controls, recherchedLanguage);
            }
            catch (Exception)
            {
                //Ne traduit pas
            }
        }

        /// <summary>
        /// Attribuer les evennements generiques pour les ToolTips des objets
        /// </summary>
        /// <param name="pControlList">Liste de comportements</param>
        public virtual void SetToolTipEvent(Control.ControlCollection pControlList)
        {
            // Without a shell or workbrowser nothing is wired. Controls stay without help texts
            // even if the shell appears later.
            if (Globals.ShellWindow == null || Globals.ShellWindow.Workbrowser == null)
                return;

            foreach (Control c in pControlList)
            {
                if (c.Controls.Count > 0)
                    SetToolTipEvent(c.Controls);

                // Labels match only as subclasses, so a plain Label is excluded. The other types
                // match exactly, so classes derived from them are not wired.
                if (c.GetType().IsSubclassOf(typeof(Label)) || c.GetType().Equals(typeof(CALLARELCheckBox)) ||
                    c.GetType().Equals(typeof(CALLARELRadioButton)) || c.GetType().Equals(typeof(CALLARELButton)))
                {
                    c.MouseHover += new EventHandler(this.SetToolTip_MouseHover);
                    c.MouseLeave += new EventHandler(this.SetToolTip_MouseLeave);
                }
                if (c.GetType().Equals(typeof(CALLARELButton)))
                    c.GotFocus += new EventHandler(this.SetToolTip_GotFocus);

                // Entering an input field shows the help text of its label, found by name in
                // SetToolTip_GotFocus.
                if (c.GetType().Equals(typeof(CALLARELTextBox)) || c.GetType().Equals(typeof(CALLARELMaskedTextBox)) ||
                    c.GetType().Equals(typeof(CALLARELNumberBox)) || c.GetType().Equals(typeof(CALLARELDatePicker)))
                    c.Enter += new EventHandler(this.SetToolTip_GotFocus);

                if (c.GetType().Equals(typeof(CALLARELDataGrid_Infragistics)))
                {
                    (c as CALLARELDataGrid_Infragistics).AfterCellActivate += new EventHandler(this.SetToolTip_InfragisticGrid);
                    (c as CALLARELDataGrid_Infragistics).Click += new EventHandler(this.SetToolTip_InfragisticGrid);
                    (c as CALLARELDataGrid_Infragistics).Leave += new EventHandler(this.SetToolTip_MouseLeave);
                }
                if (c.GetType().Equals(typeof(CALLARELDatagrid_Net)))
                {
                    (c as CALLARELDatagrid_Net).CellClick += new DataGridViewCellEventHandler(this.SetToolTip_NetGrid);
                    (c as CALLARELDatagrid_Net).Leave += new EventHandler(this.SetToolTip_MouseLeave);
                }
            }
        }

        /// <summary>
        /// Quand l'objet est "quitté" le message disparait
        /// </summary>
        /// <param name="sender">Object qui provoque l'évènement</param>
        /// <param name="e">Évènement</param>
        private void SetToolTip_MouseLeave(object sender, EventArgs e)
        {
            if (Globals.ShellWindow == null || Globals.ShellWindow.Workbrowser == null)
                return;

            Globals.ShellWindow.Workbrowser.SetToolTip(String.Empty, String.Empty);
        }

        /// <summary>
        /// Attribuer le comportement pour le nouveau DataGrid de .NET
        /// </summary>
        /// <param name="sender">Object qui provoque l'évènement</param>
        /// <param name="e">Évènement</param>
        private void SetToolTip_NetGrid(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The column Name is the lookup key. A click on the row header has index -1, which
                // throws and is ignored.
                this.SetTollTipFromGridColumn((sender as CALLARELDatagrid_Net).Columns[e.ColumnIndex].Name);
            }
            catch { }
        }

        /// <summary>
        /// Attribuer le comportement pour le nouveau DataGrid de Infragistics
        /// </summary>
        /// <param name="sender">Object qui provoque l'évènement</param>
        /// <param name="e">Évènement</param>
        private void SetToolTip_InfragisticGrid(Object sender, EventArgs e)
        {
            try
            {
                if ((sender as CALLARELDataGrid_Infragistics).ActiveCell != null)
                {
                    // Every filter row cell shares one help entry.
                    if ((sender as CALLARELDataGrid_Infragistics).ActiveCell.IsFilterRowCell)
                        this.SetTollTipFromGridColumn("InfragisticsFilterRow");
                    else
                        this.SetTollTipFromGridColumn((sender as CALLARELDataGrid_Infragistics).ActiveCell.Column.Key);
                }
                else
                    Globals.ShellWindow.Workbrowser.SetToolTip(String.Empty, String.Empty);
            }
            catch { }
        }

        /// <summary>
        /// Attribue le comportement pour le GotFocus des objets CALLAREL
        /// </summary>
        /// <param name="sender">Object qui provoque l'évènement</param>
        /// <param name="e">Évènement</param>
        private void SetToolTip_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(CALLARELButton))
                    SetToolTipFromControl((Control)sender);
                else
                {
                    //On remplace le préfixe du nom de l'objet par "lbl" pour avoir le nom de son label
                    string strLblName = "lbl" + (sender as Control).Name.Substring(3);
                    //On cherche le label dans tout le formulaire
                    Control[] lblcValue = this.Controls.Find(strLblName, true);

                    // With no matching label the shell keeps whatever help text it already shows.
                    if (lblcValue.Length != 0)
                        SetToolTipFromControl(lblcValue[0]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Attribue le comportement pour le Hover des objets CALLAREL
        /// </summary>
        /// <param name="sender">Object qui provoque l'évènement</param>
        /// <param name="e">Évènement</param>
        private void SetToolTip_MouseHover(object sender, EventArgs e)
        {
            SetToolTipFromControl(sender as Control);
        }

        /// <summary>
        /// Retourne le text de l'information provenant des preferences utilisateur ou generique dans le cas ou il n'y en a pas
        /// </summary>
        /// <param name="sender"></param>
        /// <returns>text de l'information provenant des preferences utilisateur ou generique dans le cas ou il n'y en a pas</returns>
        private string[] GetToolTipFromControl(Control sender)
        {
            Control label = sender;

            //On recupere son parent pour savoir d'où vient ton composant
            Control parent = label.Parent;
            String strObject = string.Empty;

            // Walk up from the control to the form or the nearest CALLARELUserControl, building a
            // dotted path of the named containers in between. Tab containers and controls of exact
            // type Panel are passed over and add no segment. Example: a label in GroupBox
            // "grpAddr", inside a Panel, on form type "App.FormX" gives the key
            // "App.FormX.grpAddr". A label placed straight on the form gives "App.FormX.", with a
            // trailing dot.
            while (parent != this && !parent.GetType().Equals(typeof(CALLARELUserControl)) && !parent.GetType().IsSubclassOf(typeof(CALLARELUserControl)))
            {
                if (parent.GetType().Equals(typeof(CALLARELTabContainer)) || parent.GetType().Equals(typeof(Panel)))
                {
                    parent = parent.Parent;
                }
                else
                {
                    if (strObject != String.Empty)
                    {
                        strObject = parent.Name + "." + strObject;
                    }
                    else
                    {
                        strObject = parent.Name;
                    }
                    parent = parent.Parent;
                }
            }
            if (parent.GetType().Equals(typeof(CALLARELUserControl)) || parent.GetType().IsSubclassOf(typeof(CALLARELUserControl)))
            {
                // With no TranslationName the type name is the prefix; otherwise the user
                // control's ToString() is used.
                if ((parent as CALLARELUserControl).TranslationName == string.Empty)
                    strObject = (parent as CALLARELUserControl).GetType().ToString() + "." + strObject;
                else
                    strObject = (parent as CALLARELUserControl)?.ToString() + "." + strObject;
            }
            else
                strObject = this.GetType().ToString() + "." + strObject;

            string[] candidateToValue;

            if (Globals.Mandate != null)
                candidateToValue = Globals.Translator.TranslateToolTip(strObject, label.Name, Globals.Mandate.Language);
            else
                candidateToValue = Globals.Translator.TranslateToolTip(strObject, label.Name, Globals.Config.LastUsedLanguage);

            return candidateToValue;
        }

        /// <summary>
        /// Attribuer les éléments d'un tooltip a partir d'un control
        /// </summary>
        /// <param name="sender">Control a partir duquel on cherche le tooltip</param>
        private void SetToolTipFromControl(Control sender)
        {
            if (Globals.ShellWindow == null || Globals.ShellWindow.Workbrowser == null)
                return;

            string[] strInfo = this.GetToolTipFromControl(sender);
            // A null result clears the shell. Otherwise elements 0 and 1 are passed, so the
            // translator must return at least two entries.
            if (strInfo == null)
            {
                Globals.ShellWindow.Workbrowser.SetToolTip(String.Empty, String.Empty);
            }
            else
            {
                Globals.ShellWindow.Workbrowser.SetToolTip(strInfo[0], strInfo[1]);
            }
        }

        /// <summary>
        /// Attribuer les éléments d'un tooltip a partir d'un appel de datagrid
        /// </summary>
        /// <param name="pColumnName">Nom de la colonne sur laquelle il faut rechercher</param>
        private void SetTollTipFromGridColumn(string pColumnName)
        {
            if (Globals.ShellWindow == null || Globals.ShellWindow.Workbrowser == null)
                return;

            string[] strInformation;

            // All grid columns share the "Columns" scope, so a column name shows the same help on
            // every form.
            if (Globals.Mandate != null)
                strInformation = Globals.Translator.TranslateToolTip("Columns", pColumnName, Globals.Mandate.Language);
            else
                strInformation = Globals.Translator.TranslateToolTip("Columns", pColumnName, Globals.Config.LastUsedLanguage);

            if (strInformation == null)
            {
                Globals.ShellWindow.Workbrowser.SetToolTip(String.Empty, String.Empty);
            }
            else
            {
                Globals.ShellWindow.Workbrowser.SetToolTip(strInformation[0], strInformation[1]);
            }
        }
        #endregion

        /// <summary>
        /// Obtenir le control en focus actuellement
        /// </summary>
        /// <param name="pControls">Liste de controles sur le formulaire</param>
        /// <returns>Retourne le Control activé</returns>
        public Control GetCurrentActiveControl(Control.ControlCollection pControls)
        {
            Control controlToValue = null;

            // Depth-first search that returns the first focused control, or null when none has
            // focus.
            foreach (Control c in pControls)
            {
                if (c.Focused)
                {
                    controlToValue = c;
                    break;
                }
                else if (c.Controls.Count > 0)
                {
                    controlToValue = GetCurrentActiveControl(c.Controls);

                    if (controlToValue != null)
                        break;
                }
            }

            return controlToValue;
        }

        /// <summary>
        /// Permet de set tous les controles d'un container enable a false
        /// </summary>
        /// <param name="pControls"></param>
        public void SetAllSubcontrolReadOnly(Control.ControlCollection pControls)
        {
            foreach (Control c in pControls)
            {
                // Children are processed before their container.
                if (c.Controls.Count > 0)
                    SetAllSubcontrolReadOnly(c.Controls);

                // Buttons and tab controls stay enabled, so the user can still switch tabs and
                // press buttons. TabPages and plain Panels are disabled, which greys out
                // everything inside them.
                if (!c.GetType().IsSubclassOf(typeof(Button)) && !c.GetType().IsSubclassOf(typeof(TabControl)))
                {
                    if (c.GetType().Equals(typeof(CALLARELTextBox)) || c.GetType().IsSubclassOf(typeof(TabPage)) ||
                        c.GetType().IsSubclassOf(typeof(TextBox)) || c.GetType().Equals(typeof(CALLARELMaskedTextBox)) || c.GetType().Equals(typeof(CALLARELCombobox)) ||
                        c.GetType().Equals(typeof(CALLARELComboEditable)) || c.GetType().Equals(typeof(CALLARELCheckBox)) || c.GetType().Equals(typeof(CALLARELMonthCalendar)) ||
                        c.GetType().Equals(typeof(CALLARELRadioButton)) || c.GetType().Equals(typeof(CALLARELDatePicker)) || c.GetType().Equals(typeof(CALLARELDatagrid_Net)) || c.GetType().Equals(typeof(Panel)))
                        c.Enabled = false;
                    else if (c.GetType().Equals(typeof(CALLARELDataGrid_Infragistics)))
                        (c as CALLARELDataGrid_Infragistics).BeforeEnterEditMode += new CancelEventHandler(this.CALLARELForm_BeforeEnterEditModeDisable);
                }
            }
        }

        private void CALLARELForm_BeforeEnterEditModeDisable(object sender, CancelEventArgs e)
        {
            // Cancelling stops the cell from entering edit mode.
            e.Cancel = true;
        }

        /// <summary>
        /// Permet de sauvegarder les information d'un utilisateurs (ex: tri des datagrids, position de la fenètre)
        /// </summary>
        protected void SaveUserPreferences()
        {
            // Must stay the same key as the GetPreferences call in TranslateControls, or saved
            // values are never read back.
            string strForm = this.GetType().FullName;
            PropertyInfo pinf;
            List<CALLAREL.Data.UserPreference> lstValue = new List<CALLAREL.Data.UserPreference>();

            // Only direct children are examined. Controls nested in containers are never saved.
            foreach (Control cntItem in this.Controls)
            {
                pinf = cntItem.GetType().GetProperty("PrefToSave");

                // Any control exposing a PrefToSave property takes part. Its value names the
                // property to store, e.g. "Width".
                if (pinf != null && pinf.GetValue(cntItem, null).ToString() != string.Empty)
                {
                    PropertyInfo propertyFromPinf = cntItem.GetType().GetProperty(pinf.GetValue(cntItem, null).ToString());
                    string strValue;

                    // A null property value makes ToString throw, and it is stored as an empty
                    // string.
                    try
                    {
                        // Values are saved as text and must convert back through
                        // Convert.ChangeType at load, e.g. Width 300 → "300" → 300.
                        strValue = propertyFromPinf.GetValue(cntItem, null).ToString();
                    }
                    catch (NullReferenceException)
                    {
                        strValue = string.Empty;
                    }

                    lstValue.Add(new CALLAREL.Data.UserPreference(strForm, cntItem.Name, propertyFromPinf.Name, strValue));
                }// endif
            }

            // When no control opted in or no mandate is open, nothing is written and earlier saved
            // preferences are left as they were.
            if (lstValue.Count > 0 && Globals.Mandate != null)
                Globals.Mandate.User.SetPreferences(lstValue, strForm);
        }


        /// <summary>
        /// A dialog that only hides (its closing cancelled) ends its ShowDialog; Windows then enables every window it
        /// disabled, Mono only when the dialog closes. Mono keeps those forms in a list of the dialog's own (the ones
        /// enabled at its show, so not those an outer dialog holds), so they are enabled here and the list emptied, as
        /// its close does.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible && this.Modal && disabledByShowDialog != null)
            {
                ArrayList forms = (ArrayList)disabledByShowDialog.GetValue(this);
                foreach (Form form in forms)
                {
                    form.Enabled = true;
                }
                forms.Clear();
            }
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALLARELForm));

            this.SuspendLayout();
            // 
            // CALLARELForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(834, 496);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CALLARELForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
