using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Designer.RibbonUI.Controls;
using SysaVel.Reporting.Designer.RibbonUI.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.RibbonUI
{
    /// <summary>
    /// The part of the ribbon designer form that joins the others: its construction (the ribbon's
    /// own buttons, the actions bound to the ribbon, the tool windows, the quick access toolbar,
    /// the stored settings), the members they share, and the preview of a value tracked in a
    /// gallery or menu, which is undone when tracking stops.
    /// </summary>
    public partial class RibbonDesignerForm
    {
        private readonly ObjectLocalizer _localizer = new ObjectLocalizer();
        private readonly Dictionary<Type, KryptonRibbonGroupButton> _controlToButton = new Dictionary<Type, KryptonRibbonGroupButton>();
        private readonly Dictionary<Type, KryptonRibbonGroupButton> _customControlToButton = new Dictionary<Type, KryptonRibbonGroupButton>();
        private readonly Dictionary<string, PropertyDescriptor> propertyDescriptors = new Dictionary<string, PropertyDescriptor>();
        private readonly QuickAccessButtons _QATButtons = new QuickAccessButtons();
        private KryptonRibbonGroup _customReportControls;
        private KryptonDockingWorkspace _dockingWorkspace;
        private KryptonPage _pagePropertyGrid;
        private KryptonPage _pageDocumentTree;
        private KryptonPage _pageDataSources;
        private KryptonPage _pageErrorList;
        private BorderKryptonRibbonGroupButton _borderRibbonGroupButton;
        private FillKryptonRibbonGroupButton _fillRibbonGroupButton;
        private FillKryptonRibbonGroupClusterButton _textFillRibbonGroupClasterTextButton;
        private ZoomSlider _zoomSlider;
        private LocalizationWrap _lwNoStyles;

        /// <summary>The change shown while a value is tracked (not on the undo stack); undone by ResetPreview.</summary>
        private CompositeCommand _previewCommand;

        /// <summary>
        /// Builds the form of an unregistered copy (CreateUnlicenseDesignerForm): its designer is
        /// the unlicensed one, and no licence is asked for. The type only tells this constructor apart.
        /// </summary>
        private RibbonDesignerForm(Type unlicensed)
        {
            InitializeComponent();
            // The designer fills the middle of the form, which the tool windows dock around.
            _reportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;

            _saveStyle = new KryptonContextMenuItem();
            _selectSameStyleStyle = new KryptonContextMenuItem();
            _useStyleOnlyStyle = new KryptonContextMenuItem();
            _customReportControls = new KryptonRibbonGroup();
            _localizer.Add(_customReportControls, "Reporting.Designer.RibbonUI.RibbonDesignerForm", "CustomControls", "TextLine1", "Custom", true);
            _rtInsert.Groups.Add(_customReportControls);

            _rgCbFontName.TrackingIndex += _rgCbFontName_TrackingIndex;
            _rgCbFontSize.TrackingIndex += _rgCbFontSize_TrackingIndex;
            _contextMenuRotate.TrackingMenuItem += _contextMenuRotate_TrackingMenuItem;

            Designer.Tools.Add(this);
            InitializeRibbonButtons();
            InitializeDockWindows();
            InitializeActions();
            foreach (string name in new string[] { "Save", "Undo", "Redo" })
            {
                KryptonRibbonQATButton button = new KryptonRibbonQATButton();
                _QATButtons.Buttons.Add(name, button);
                BindAction(name, null, null, button);
            }
            InitializeQAT();
            Localize();
            LoadSettings();
            SetDesignerCaption();
        }

        /// <summary>Undoes the change shown while a value was tracked, if any.</summary>
        private void ResetPreview()
        {
            if (_previewCommand != null)
            {
                _previewCommand.Undo();
                _previewCommand = null;
            }
        }

        /// <summary>
        /// Sets a property of every selected control that has it, as one undoable change or, in
        /// preview mode, as a change shown only until ResetPreview.
        /// </summary>
        private void SetSelectionPropertyValue(string propertyName, object value, bool previewMode)
        {
            ResetPreview();
            if (Designer == null || Designer.Document == null || Designer.Selection.Selection.Count == 0)
                return;
            CompositeCommand composite = new CompositeCommand();
            foreach (ReportControl control in Designer.Selection.Selection)
            {
                PropertyDescriptor pd = GetPropertyDescriptor(control.GetType(), propertyName);
                if (pd == null || pd.IsReadOnly)
                    continue;
                object oldValue = pd.GetValue(control);
                pd.SetValue(control, value);
                composite.Commands.Add(new ChangePropertyCommand(control, pd.Name, pd.GetValue(control), oldValue));
            }
            if (composite.Commands.Count == 0)
                return;
            if (previewMode)
            {
                _previewCommand = composite;
                Designer.UpdateView(new DesignerToolArgs { UpdateView = true });
            }
            else
            {
                Designer.AddCommand(composite);
                Designer.UpdateView(new DesignerToolArgs { DocumentChanged = true });
            }
        }

        /// <summary>
        /// The buttons of the quick access toolbar by the name of the action each runs, and which
        /// of them the user shows (kept with the form's settings as "name=1;name=0").
        /// </summary>
        private class QuickAccessButtons
        {
            private readonly Dictionary<string, KryptonRibbonQATButton> buttons = new Dictionary<string, KryptonRibbonQATButton>();

            public Dictionary<string, KryptonRibbonQATButton> Buttons
            {
                get { return buttons; }
            }

            public string SaveSettins()
            {
                StringBuilder settings = new StringBuilder();
                foreach (KeyValuePair<string, KryptonRibbonQATButton> pair in buttons)
                    settings.Append(pair.Key).Append('=').Append(pair.Value.Visible ? '1' : '0').Append(';');
                return settings.ToString();
            }

            public void LoadSettings(string settings)
            {
                if (string.IsNullOrEmpty(settings))
                    return;
                foreach (string entry in settings.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = entry.Split('=');
                    KryptonRibbonQATButton button;
                    if (pair.Length == 2 && buttons.TryGetValue(pair[0], out button))
                        button.Visible = pair[1] == "1";
                }
            }
        }
    }
}
