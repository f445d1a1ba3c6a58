/*
 * Report-designer actions that edit properties of the selected report controls. ShowDialogAction
 * holds everything DialogService needs to open a dialog: the dialog object, the names and types of
 * the linked dialog and control properties, and delegates for converting old and new values. It
 * only accepts controls whose exact type is listed. TextBoxEditAction fixes those settings for
 * text boxes and creates its editor form lazily during Executing. TextAlignAction instead hands a
 * fixed alignment direction to TextAlignService.
 */
using System;
using System.Windows.Forms;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Windows.Forms;

namespace SysaVel.Reporting.Designer.Actions
{
    /// <summary>
    /// Opens a dialog for a control property; the dialog may be supplied up front or created by
    /// CreateFormDelegate.
    /// </summary>
    internal class ShowDialogAction : ReportAction
    {
        /// <summary>
        /// Factory for a dialog form, used by the Executing handler.
        /// </summary>
        public delegate Framework.Windows.Forms.IFormBase CreateFromDelegate();
        /// <summary>
        /// Controls must match one of these types exactly; derived types are rejected by
        /// IsLegalControl.
        /// </summary>
        protected Type[] allowedTypes;

        protected DialogService dialogService;
        protected PropertyAssignerService assignerService;
        protected string dialogPropertyName;
        protected Type dialogPropertyType;
        protected string controlPropertyName;
        protected Type controlPropertyType;
        protected ReportDesigner designer;

        private CreateFromDelegate createFormDelegate;
        public CreateFromDelegate CreateFormDelegate
        {
            get { return createFormDelegate; }
            set { createFormDelegate = value; }
        }

        //
        // dialog form
        //
        protected object dialog;

        /// <summary>
        /// Delegates passed on to DialogService to convert the control's current value and the
        /// dialog's result.
        /// </summary>
        protected ReportDesigner.GetNewValueMethod newValueMethod;
        protected ReportDesigner.GetOldValueMethod oldValueMethod;

        protected ShowDialogAction()
        {
            // Removing before adding keeps Action_Execute attached only once, even if it was
            // already attached.
            Execute -= new EventHandler(Action_Execute);
            Execute += new EventHandler(Action_Execute);
            // Only this constructor hooks Executing, so CreateFormDelegate takes effect only in
            // subclasses that chain to it.
            Executing += new SysaVel.Reporting.Windows.Forms.Action.ExecutingEventHandler(ShowDialogAction_Executing);
        }

        public ShowDialogAction(Type[] allowedTypes, DialogService dialogService, PropertyAssignerService assignerService, object dialog, ReportDesigner.GetNewValueMethod newValueMethod, ReportDesigner.GetOldValueMethod oldValueMethod, string dialogPropertyName, string controlPropertyName, Type dialogPropertyType, Type controlPropertyType, ReportDesigner designer)
        {
            Execute -= new EventHandler(Action_Execute);
            Execute += new EventHandler(Action_Execute);
            // A property named "Text" gives the action name "TextDialog".
            Name = controlPropertyName + "Dialog";
            // The caption shows the localized property name, falling back to the raw property
            // name.
            string tostr = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Common.Properties", controlPropertyName, controlPropertyName));
            Text = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "ShowDialogText", "{0}"), tostr);
            ToolTip = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "ShowDialogToolTip", "Show {0} dialog"), tostr);
            this.allowedTypes = allowedTypes;
            this.dialogService = dialogService;
            this.assignerService = assignerService;
            this.dialog = dialog;
            this.dialogPropertyName = dialogPropertyName;
            this.controlPropertyName = controlPropertyName;
            this.dialogPropertyType = dialogPropertyType;
            this.controlPropertyType = controlPropertyType;
            this.designer = designer;
            this.newValueMethod = newValueMethod;
            this.oldValueMethod = oldValueMethod;
        }

        /// <summary>
        /// Runs before Execute. A newly created form replaces the dialog only when there is none or
        /// its type differs; otherwise the existing dialog is kept.
        /// </summary>
        private void ShowDialogAction_Executing(Object sender, ExecutingEventArgs e)
        {
            if (createFormDelegate != null)
            {
                Framework.Windows.Forms.IFormBase tmp = createFormDelegate();
                if ((this.dialog == null) || (tmp.GetType() != this.dialog.GetType()))
                    this.dialog = tmp;
            }
        }

        public override bool IsLegalControl(ReportControl rc)
        {
            foreach (Type t in allowedTypes)
            {
                // Exact type comparison: a subclass of an allowed type does not qualify.
                if (rc.GetType() == t)
                    return true;
            }
            return false;
        }

        public override void Action_Execute(object sender, EventArgs e)
        {
            // All stored settings go to DialogService, which shows the dialog and assigns the
            // result through assignerService.
            dialogService.ShowDialogWindow(assignerService, dialog, newValueMethod, oldValueMethod, dialogPropertyName, controlPropertyName, dialogPropertyType, controlPropertyType, designer);
        }

        /// <summary>
        /// Rebuilds the caption and tooltip with the same lookups as the constructor, so they
        /// follow a change of language.
        /// </summary>
        public override void Localize()
        {
            string tostr = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Common.Properties", controlPropertyName, controlPropertyName));
            Text = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "ShowDialogText", "{0}"), tostr);
            ToolTip = string.Format(Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "ShowDialogToolTip", "Show {0} dialog"), tostr);
        }

        protected override void Dispose(bool disposing)
        {
            // The action owns its dialog and disposes it when the dialog is disposable.
            if ((disposing) && (dialog is IDisposable))
                ((IDisposable)dialog).Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Edits a TextBox's Text through a text editor dialog whose ResultText property carries the
    /// string.
    /// </summary>
    internal class TextBoxEditAction : ShowDialogAction
    {
        public TextBoxEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
        {
            this.dialogService = dialogService;
            assignerService = assignService;
            this.designer = designer;
            Name = "EditTextBox";
            Text = Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditTextboxText", "Edit");
            ToolTip = Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditTextboxToolTip", "Edit Text");
            // Only the exact TextBox type qualifies.
            allowedTypes = new Type[] { typeof(SysaVel.Reporting.DOM.TextBox) };
            // Both converters pass values through unchanged, because the control's Text and the
            // dialog's ResultText are both strings.
            newValueMethod = new ReportDesigner.GetNewValueMethod(NewValueMethod);
            oldValueMethod = new ReportDesigner.GetOldValueMethod(OldValueMethod);
            dialogPropertyName = "ResultText";
            dialogPropertyType = typeof(string);
            controlPropertyName = "Text";
            controlPropertyType = typeof(string);
            // The dialog field starts null here, so the first Executing creates the
            // TextEditorForm.
            CreateFormDelegate = new CreateFromDelegate(CreateForm);
        }

        private Framework.Windows.Forms.IFormBase CreateForm()
        {
            return new SysaVel.Reporting.DOM.Design.TextEditorForm();
        }

        private object OldValueMethod(object oldValue)
        {
            return oldValue;
        }

        private object NewValueMethod(object oldValue, object newValue)
        {
            return newValue;
        }

        public override bool IsLegalControl(ReportControl rc)
        {
            foreach (Type t in allowedTypes)
            {
                if (rc.GetType() == t)
                    return true;
            }
            return false;
        }

        public override void Localize()
        {
            Text = Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditTextboxText", "Edit");
            ToolTip = Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditTextboxToolTip", "Edit Text");
        }
    }

    /// <summary>
    /// Applies a fixed text alignment direction to the selection via TextAlignService.
    /// </summary>
    internal class TextAlignAction : ReportAction
    {
        private ReportDesigner designer;
        private PropertyAssignerService assignerService;
        private TextAlignService service;
        private TextAlignService.Direction direction;

        public TextAlignAction(ReportDesigner designer, TextAlignService.Direction direction, PropertyAssignerService assignerService, TextAlignService service)
        {
            this.designer = designer;
            // Each direction gets its own action name, made from the enum value's name.
            Name = "TextAlign" + direction.ToString();
            Execute += new EventHandler(Action_Execute);
            this.assignerService = assignerService;
            this.service = service;
            this.direction = direction;
        }

        /// <summary>
        /// Every control is accepted; whether alignment applies is left to TextAlignService.
        /// </summary>
        public override bool IsLegalControl(ReportControl rc)
        {
            return true;
        }

        public override void Action_Execute(object sender, EventArgs e)
        {
            service.ApplyAlign(designer, direction, assignerService);
        }

        /// <summary>
        /// Text and ToolTip are never set by this action, so there is nothing to refresh here.
        /// </summary>
        public override void Localize()
        {
        }
    }
}
