/*
 * Shows and edits the data binding of one property of the designer's main selected control.
 * Setting Designer registers the panel in the designer's tool list, and UpdateTool then rebuilds
 * the view when the selection or the document changes and at init. UpdateView refills the property
 * list, and UpdateExpressionView loads that property's binding into the expression box. Edits
 * return through SetBinding, which is reached by leaving the box, by pressing Enter or by closing
 * the script editor with OK. SetBinding adds, removes or changes the binding and then tells the
 * designer service.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.QWhale.Common;
using SysaVel.Reporting.QWhale.Editor;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>
    /// The bar under the ribbon that binds a property of the selected control to an expression:
    /// the bindable properties of the control, the expression of the one chosen (applied when the
    /// box is left or Enter is pressed, as an undoable change) and a button opening the script
    /// editor on it. An empty expression removes the binding.
    /// </summary>
    [ToolboxItem(false)]
    public class RibbonBindingPanel : UserControl, IDesignerTool
    {
        /// <summary>
        /// Resource section that Localize reads from. Until Localize is called, the label keeps its
        /// English text.
        /// </summary>
        private const string Section = "Reporting.Designer.RibbonUI.RibbonDesignerForm";
        private readonly Label label = new Label();
        private readonly ComboBox properties = new ComboBox();
        /// <summary>
        /// Single-line code editor that holds the expression. Its text is compared with the stored
        /// binding before every write back.
        /// </summary>
        private readonly SyntaxEdit expression = new SyntaxEdit();
        private readonly Button editor = new Button();
        /// <summary>
        /// Null until Designer is set. editor_Click uses it without a check and relies on the
        /// button being disabled while there is no control.
        /// </summary>
        private ReportDesigner designer;

        public RibbonBindingPanel()
        {
            label.AutoSize = true;
            label.Location = new Point(4, 6);
            label.Text = "Binding";
            properties.DropDownStyle = ComboBoxStyle.DropDownList;
            properties.SetBounds(70, 2, 150, 21);
            // Choosing another property reloads the box with that property's binding.
            properties.SelectedIndexChanged += delegate { UpdateExpressionView(); };
            expression.SingleLineMode = true;
            expression.Gutter.Width = 0;
            expression.BorderStyle = EditBorderStyle.FixedSingle;
            expression.Scrolling.ScrollBars = RichTextBoxScrollBars.None;
            expression.SetBounds(226, 2, 400, 21);
            expression.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            // Leaving the box applies its text. Because SetBinding returns early when nothing
            // differs, a plain focus change reports no change to the designer.
            expression.Leave += delegate { SetBinding(expression.Text); };
            expression.KeyDown += expression_KeyDown;
            editor.Text = "...";
            editor.SetBounds(632, 1, 30, 23);
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editor.Click += editor_Click;
            Controls.AddRange(new Control[] { label, properties, expression, editor });
            // Runs before Designer is set, so MainControl is null and every control starts
            // disabled with an empty list.
            UpdateView();
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public ReportDesigner Designer
        {
            get { return designer; }
            set
            {
                // Unregisters from the old designer first, so moving the panel leaves it listed
                // only by the new one.
                if (designer != null)
                    designer.Tools.Remove(this);
                designer = value;
                if (designer != null)
                    designer.Tools.Add(this);
                UpdateView();
            }
        }

        private ReportControl MainControl
        {
            // Null when there is no designer or no open document; otherwise the designer's main
            // selected control, which callers still check for null.
            get { return designer == null || designer.Document == null ? null : designer.Selection.Main; }
        }

        private string BoundProperty
        {
            // Null when the list is empty or nothing is chosen, and that disables the expression
            // box and the button.
            get { return properties.SelectedItem as string; }
        }

        public void Localize()
        {
            label.Text = Language.CurrentLanguage.GetString(Section, "TextBinding", "Binding");
        }

        public void UpdateTool(DesignerToolArgs arg)
        {
            // Only selection, document and init notifications rebuild the list; every other tool
            // update leaves the panel unchanged.
            if (arg.SelectionChange || arg.DocumentChanged || arg.Init)
                UpdateView();
        }

        /// <summary>
        /// Required by IDesignerTool. The panel shows no status text, so this does nothing.
        /// </summary>
        public void SetStatusText(string text)
        {
        }

        /// <summary>Lists the bindable properties of the main selected control, keeping the one chosen.</summary>
        private void UpdateView()
        {
            // Keeps the chosen name across the rebuild. With Text chosen, moving to another
            // control that also has a bindable Text keeps Text; otherwise the first listed
            // property is chosen.
            object selected = properties.SelectedItem;
            properties.Items.Clear();
            ReportControl control = MainControl;
            // Only properties carrying ReportBindableAttribute are listed, in the order
            // TypeDescriptor returns them.
            if (control != null)
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(control))
                    if (pd.Attributes[typeof(ReportBindableAttribute)] != null)
                        properties.Items.Add(pd.Name);
            if (selected != null && properties.Items.Contains(selected))
                properties.SelectedItem = selected;
            else if (properties.Items.Count > 0)
                properties.SelectedIndex = 0;
            // Called even if the selection change already ran it, so the box matches the final
            // state, including an empty list where nothing gets selected.
            UpdateExpressionView();
        }

        private void UpdateExpressionView()
        {
            ReportControl control = MainControl;
            // A multiple selection disables the whole panel, because a binding is edited for one
            // control only.
            bool single = control != null && designer.Selection.IsSingle;
            bool enabled = single && BoundProperty != null;
            properties.Enabled = single;
            expression.Enabled = enabled;
            editor.Enabled = enabled;
            ReportDataBinding binding = enabled ? control.DataBindings.FindBinding(BoundProperty) : null;
            string text = binding == null ? string.Empty : binding.Expression;
            // Writes only on a difference, so a refresh with the same value leaves the editor's
            // text untouched.
            if (expression.Text != text)
                expression.Text = text;
        }

        /// <summary>Binds the property chosen to the expression as an undoable change of the designer.</summary>
        private void SetBinding(string text)
        {
            ReportControl control = MainControl;
            string property = BoundProperty;
            // The same conditions that enable the box are checked again, because the Leave and
            // Enter handlers run whatever the panel's state.
            if (control == null || property == null || !designer.Selection.IsSingle)
                return;
            // Null counts as empty and outer spaces are dropped, so "  " becomes empty and removes
            // any binding.
            text = (text ?? string.Empty).Trim();
            ReportDataBinding binding = control.DataBindings.FindBinding(property);
            string oldText = binding == null ? string.Empty : binding.Expression;
            // A missing binding and empty text compare equal here, so clearing an unbound property
            // does nothing.
            if (oldText == text)
                return;
            // With no binding, one is added; the text is non-empty here, since empty text already
            // returned above. Empty text removes the existing binding, and any other text replaces
            // the expression in place. Each case then reports the old and new text to the designer
            // service.
            if (binding == null)
                control.DataBindings.Add(property, text);
            else if (text.Length == 0)
                control.DataBindings.Remove(binding);
            else
                binding.Expression = text;
            ((IReportDesignerService)designer).ObjectBindingChanged(control, property, oldText, text);
        }

        private void expression_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Marks Enter as handled so the single-line editor does not act on it, and applies
                // the text without leaving the box.
                e.Handled = true;
                SetBinding(expression.Text);
            }
        }

        private void editor_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, whatever it returns.
            using (ScriptEditorForm form = new ScriptEditorForm(designer))
            {
                // Gives the dialog a parser of the expression type, built for the designer's
                // current document.
                form.Parser = new ScriptParser(designer.Document, ScriptParserType.Expression).CreateParser();
                // Starts from the box's current text, which may not have been applied yet.
                form.ScriptText = expression.Text;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Applies the dialog's text, then reloads the box so it shows the trimmed
                    // value SetBinding stored. Cancel changes nothing.
                    SetBinding(form.ScriptText);
                    UpdateExpressionView();
                }
            }
        }
    }
}
