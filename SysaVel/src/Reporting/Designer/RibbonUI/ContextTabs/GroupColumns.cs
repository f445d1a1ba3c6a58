/*
 * Builds the Columns ribbon group, with count and gap spinners, for a control type that has both
 * ColumnsCount and ColumnsGap. Each spinner's ValueChanged saves its property to the selection,
 * converting the gap from the document's metric unit to the internal unit. Update reads both
 * properties back, converts the gap the other way, and writes both into the spinners while
 * componentInit is raised.
 */
using System;
using System.Text;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Framework.Drawing;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Unit = SysaVel.Framework.Drawing.Unit;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    class GroupColumns : GroupBase
    {
        private int _columnsCount = 0;
        /// <summary>
        /// Gap in the document's metric unit, as shown in the spinner, not the internal-unit value
        /// that is saved.
        /// </summary>
        private double _columnsGap = 0;
        KryptonRibbonGroupNumericUpDown _udColumnsCount;
        KryptonRibbonGroupNumericUpDown _udColumnsGap;

        string propertyColumnsCount = "ColumnsCount";
        string propertyColumnsGap = "ColumnsGap";

        public GroupColumns(ReportDesigner designer, Type type)
            : base(designer, type)
        { }

        protected override KryptonRibbonGroup Create()
        {
            KryptonRibbonGroup rg = null;
            // Both properties are required, so for a type with only one of them Create returns
            // null and no group is built.
            if (HasProperty(propertyColumnsCount)
                && HasProperty(propertyColumnsGap))
            {
                rg = new KryptonRibbonGroup();
                rg.KeyTipGroup = "С";
                rg.Image = RibbonResources.Columns16;
                Localizer.Add(rg, "Columns", "TextLine1", "Columns");
                Localizer.Add(rg, "Columns", "TextLine2", "");
                rg.DialogBoxLauncher = false;

                // Two stacks side by side: the first holds the two labels, the second the matching
                // spinners in the same order.
                KryptonRibbonGroupLines gt1 = new KryptonRibbonGroupLines();
                rg.Items.Add(gt1);
                KryptonRibbonGroupLabel labels = new KryptonRibbonGroupLabel();
                Localizer.Add(labels, "Columns.ColumnsCount", "TextLine1", "Columns");
                Localizer.Add(labels, "Columns.ColumnsCount", "TextLine2", "Count");
                Localizer.Add(labels, "Columns.ColumnsCount", "ToolTipBody", "Columns Count");
                gt1.Items.Add(labels);
                labels = new KryptonRibbonGroupLabel();
                Localizer.Add(labels, "Columns.ColumnsGap", "TextLine1", "Columns");
                Localizer.Add(labels, "Columns.ColumnsGap", "TextLine2", "Gap");
                Localizer.Add(labels, "Columns.ColumnsGap", "ToolTipBody", "Columns Gap");
                gt1.Items.Add(labels);

                gt1 = new KryptonRibbonGroupLines();
                rg.Items.Add(gt1);

                _udColumnsCount = new KryptonRibbonGroupNumericUpDown();
                _udColumnsCount.KeyTip = "CC";
                // The count is capped only at Int32.MaxValue, while the gap spinner below stops at
                // 100000 with three decimals and steps by 0.1.
                _udColumnsCount.Maximum = Int32.MaxValue;
                _udColumnsCount.Increment = 1;
                _udColumnsCount.ValueChanged += new EventHandler(_udColumnsCount_ValueChanged);
                gt1.Items.Add(_udColumnsCount);

                _udColumnsGap = new KryptonRibbonGroupNumericUpDown();
                _udColumnsGap.KeyTip = "CG";
                _udColumnsGap.Maximum = 100000;
                _udColumnsGap.DecimalPlaces = 3;
                _udColumnsGap.Increment = (decimal)0.1;
                _udColumnsGap.ValueChanged += new EventHandler(_udColumnsGap_ValueChanged);
                gt1.Items.Add(_udColumnsGap);
            }
            return rg;
        }

        /// <summary>
        /// Keeps the shown value in _columnsGap but saves the converted one, so the two numbers
        /// differ whenever the metric unit is not the internal unit.
        /// </summary>
        void _udColumnsGap_ValueChanged(object sender, EventArgs e)
        {
            _columnsGap = Convert.ToDouble(_udColumnsGap.Value);
            this.SaveValue(propertyColumnsGap, Unit.Convert(Convert.ToDouble(_udColumnsGap.Value), _designer.Document.MetricUnit, Unit.InternalUnit));
        }

        void _udColumnsCount_ValueChanged(object sender, EventArgs e)
        {
            _columnsCount = Convert.ToInt32(_udColumnsCount.Value);
            this.SaveValue(propertyColumnsCount, _columnsCount);
        }

        /// <summary>
        /// Each flag from GetOnlyPropertyValue decides whether the read value is used; when it is
        /// false the spinner shows 0. The casts need a boxed int for the count and a boxed double
        /// for the gap.
        /// </summary>
        public override void Update()
        {
            componentInit = true;
            bool IsMultiselected;

            Object value = GetOnlyPropertyValue(propertyColumnsCount, out IsMultiselected);
            if (IsMultiselected)
            {
                _columnsCount = (int)value;
            }
            else
            {
                _columnsCount = 0;
            }

            value = GetOnlyPropertyValue(propertyColumnsGap, out IsMultiselected);
            if (IsMultiselected)
            {
                _columnsGap = Unit.Convert((double)value, Unit.InternalUnit, _designer.Document.MetricUnit);
            }
            else
            {
                _columnsGap = 0;
            }
            // These assignments run while componentInit is still raised, and that holds for any
            // ValueChanged handler they trigger.
            _udColumnsCount.Value = _columnsCount;
            _udColumnsGap.Value = (decimal)_columnsGap;

            componentInit = false;
        }
    }
}
