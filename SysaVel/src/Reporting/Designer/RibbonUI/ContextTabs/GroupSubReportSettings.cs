/*
 * Builds and drives a ribbon group that edits a sub-report's shift, parameter collection and
 * template name. Create builds the controls only when all three properties exist, and returns null
 * otherwise. Update reads the property values into the fields and controls while componentInit is
 * set. The event handlers write user changes back through SaveValue. The shift is shown in the
 * document's metric unit but saved in the internal unit, and each Update refills the template list
 * from the report source's manager.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Designer.RibbonUI;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Rendering;
using SysaVel.Framework.Windows.Forms.Design;
using System.Collections.Specialized;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    internal class GroupSubReportSettings : GroupBase
    {
        private KryptonRibbonGroupNumericUpDown _udShift;
        private KryptonRibbonGroupComboBox _cbTemplateName;
        private KryptonRibbonGroupButton _btParameters;

        /// <summary>
        /// Holds the shift in the document's metric unit, as shown in _udShift, not in the internal
        /// unit that is saved to the property.
        /// </summary>
        private double _shift;
        /// <summary>
        /// Update replaces this with the value read from the property when it is found, so this
        /// initial instance serves only until then.
        /// </summary>
        SubReportParameterCollection _parameters = new SubReportParameterCollection();
        private string _templateName;

        private string propertyShift = "Shift";
        private string propertyParameters = "Parameters";
        private string propertyTemplateName = "TemplateName";

        public GroupSubReportSettings( ReportDesigner designer, Type type )
            : base( designer, type )
        {
        }

        protected override KryptonRibbonGroup Create()
        {
            KryptonRibbonGroup group = null;

			// The controls below are created only on this path; when any of the three properties
			// is missing the group stays null.
			if (HasProperty(propertyShift) && HasProperty(propertyParameters) && HasProperty(propertyTemplateName))
			{
				group = new KryptonRibbonGroup();
				group.KeyTipGroup = "S";
				group.Image = RibbonResources.InsertSubReport16;
				Localizer.Add(group, "SubReportSettings", "TextLine1", "SubReport");
				Localizer.Add(group, "SubReportSettings", "TextLine2", "Settings");
				group.DialogBoxLauncher = false;

				KryptonRibbonGroupTriple triple = new KryptonRibbonGroupTriple();
				triple.MaximumSize = GroupItemSize.Large;
				group.Items.Add(triple);

				_btParameters = new KryptonRibbonGroupButton();
				_btParameters.KeyTip = "SP";
				Localizer.Add(_btParameters, "SubReportSettings.Parameters", "TextLine1", "Parameters");
				Localizer.Add(_btParameters, "SubReportSettings.Parameters", "TextLine2", "");
				Localizer.Add(_btParameters, "SubReportSettings.Parameters", "ToolTipBody", "Parameters");
				_btParameters.ImageLarge = RibbonResources.Parameters32;
				_btParameters.ImageSmall = RibbonResources.Parameters16;
				_btParameters.Click += new EventHandler(_btParameters_Click);
				triple.Items.Add(_btParameters);
				
				group.Items.Add(new KryptonRibbonGroupSeparator());

				KryptonRibbonGroupLines lines = new KryptonRibbonGroupLines();
				group.Items.Add(lines);

				KryptonRibbonGroupLabel _lbTemplateName = new KryptonRibbonGroupLabel();
				Localizer.Add(_lbTemplateName, "SubReportSettings.TemplateName", "TextLine1", "Template");
				Localizer.Add(_lbTemplateName, "SubReportSettings.TemplateName", "TextLine2", "Name");
				Localizer.Add(_lbTemplateName, "SubReportSettings.TemplateName", "ToolTipBody", "Template Name");
				lines.Items.Add(_lbTemplateName);

				KryptonRibbonGroupLabel _lbShift = new KryptonRibbonGroupLabel();
				Localizer.Add(_lbShift, "SubReportSettings.Shift", "TextLine1", "Shift");
				Localizer.Add(_lbShift, "SubReportSettings.Shift", "TextLine2", "");
				Localizer.Add(_lbShift, "SubReportSettings.Shift", "ToolTipBody", "Shift");
				lines.Items.Add(_lbShift);

				lines = new KryptonRibbonGroupLines();
				group.Items.Add(lines);

				_cbTemplateName = new KryptonRibbonGroupComboBox();
				_cbTemplateName.KeyTip = "ST";
				_cbTemplateName.TextUpdate += new EventHandler(_cbTemplateName_TextUpdate);
				_cbTemplateName.KeyUp += new KeyEventHandler(_cbTemplateName_KeyUp);
				_cbTemplateName.LostFocus += new EventHandler(_cbTemplateName_LostFocus);
				_cbTemplateName.SelectedIndexChanged += new EventHandler(_cbTemplateName_SelectedIndexChanged);
				lines.Items.Add(_cbTemplateName);

				_udShift = new KryptonRibbonGroupNumericUpDown();
				_udShift.KeyTip = "SH";
				// No Minimum is set here, so the control's default lower limit applies; values
				// step by 0.1 and show three decimals.
				_udShift.Maximum = int.MaxValue;
				_udShift.Increment = 0.1m;
				_udShift.DecimalPlaces = 3;
				_udShift.ValueChanged += new EventHandler(_udShift_ValueChanged);
				lines.Items.Add(_udShift);
			}

			return group;
        }

        void _btParameters_Click(object sender, EventArgs e)
        {

            CollectionEditorForm parametersForm = new CollectionEditorForm(_designer);
            parametersForm.SetList(_parameters);
            if (parametersForm.ShowDialog() == DialogResult.OK)
            {
                // The undo command is built from the old and edited lists before _parameters is
                // cleared, because the old contents are gone after the Clear.
                CompositeCommand command = GenerateUndoCommandOnLists(_parameters, parametersForm.GetList());
                // The current collection object is refilled in place rather than replaced, then
                // saved together with the undo command.
                _parameters.Clear();
                foreach (SubReportParameter param in parametersForm.GetList())
                    _parameters.Add(param);

                SaveValue(propertyParameters, _parameters, command);
            }
        }

        void _cbTemplateName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A picked item is saved at once, unlike typed text, and is then written back to the
            // box with componentInit set around the assignment.
            _templateName = _cbTemplateName.Text;
            SaveValue(propertyTemplateName, _templateName);

            componentInit = true;
            _cbTemplateName.Text = _templateName;
            componentInit = false;
        }        

        void _cbTemplateName_LostFocus(object sender, EventArgs e)
        {
            SaveValue(propertyTemplateName, _templateName);
        }

        void _cbTemplateName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SaveValue(propertyTemplateName, _templateName);
            }
        }

        /// <summary>
        /// Typed text is only cached here; it is saved when focus leaves the box or when Return is
        /// released.
        /// </summary>
        void _cbTemplateName_TextUpdate(object sender, EventArgs e)
        {
            _templateName = _cbTemplateName.Text;
        }

        /// <summary>
        /// Fills the combo box with the manager's template names, leaving out empty names and the
        /// current report's own name. When the report source is not a ReportSlot or has no manager,
        /// the list stays empty.
        /// </summary>
        private void UpdateTemplateNameList()
        {
            _cbTemplateName.Items.Clear();

            ReportSlot reportSourceAsSlot = ((IReportDesignerService)_designer).ReportSource as ReportSlot;

            if (reportSourceAsSlot != null && reportSourceAsSlot.Manager != null)
            {
                // The manager must implement IResolveSubReport, since this cast throws
                // InvalidCastException otherwise.
                StringCollection templateList = ((IResolveSubReport) reportSourceAsSlot.Manager).GetAvailableTemplateNames();
                foreach (string templateName in templateList)
                    if (templateName.Length != 0 && templateName != reportSourceAsSlot.ReportName)
                        _cbTemplateName.Items.Add(templateName);
            }
        }

        void _udShift_ValueChanged(object sender, EventArgs e)
        {
            _shift = Convert.ToDouble(_udShift.Value);
            // The control's value is in the metric unit and is converted to the internal unit for
            // saving, the reverse of the conversion in Update.
            SaveValue(propertyShift, Unit.Convert(Convert.ToDouble(_udShift.Value), _designer.Document.MetricUnit, Unit.InternalUnit));
        }

        public override void Update()
        {
            componentInit = true;
            bool found = false;
            object value = GetOnlyPropertyValue(propertyShift, out found);
            // A shift property that is not found shows as 0.
            if (found)
                _shift = Unit.Convert(Convert.ToDouble(value), Unit.InternalUnit, _designer.Document.MetricUnit);
            else
                _shift = 0;
            _udShift.Value = (decimal)_shift;

            found = false;
            value = GetOnlyPropertyValue(propertyParameters, out found);
            // The Parameters button is enabled only when the property was found; otherwise
            // _parameters keeps its previous collection.
            if (found)
            {
                _parameters = (SubReportParameterCollection)value;
                _btParameters.Enabled = true;
            }
            else
                _btParameters.Enabled = false;

            found = false;
			value = GetOnlyPropertyValue(propertyTemplateName, out found);
			// A missing template name shows as empty text in the combo box.
			if (found)
				_templateName = (string)value;
			else
				_templateName = "";

			// The item list is refilled before the text is set.
			UpdateTemplateNameList();
			_cbTemplateName.Text = _templateName;

            componentInit = false;
        }
    }
}
