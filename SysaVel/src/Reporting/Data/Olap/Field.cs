/*
 * Models a pivot (OLAP) cube: each Field describes one dimension or fact, with its expressions,
 * display settings and aggregate, and DataCube turns the rows of a DataCubeDataSite into a
 * DataPivotTable. The pivot table is built lazily on first read of PivotTable and is dropped by
 * Recalculate whenever the data source or layout changes. Building makes two passes over the same
 * unfiltered rows. The first pass groups each row into X and Y dimension trees and remembers the
 * row's path through both, then leaf positions are numbered. The second pass evaluates every fact
 * for each remembered path and adds it into one FactTable per fact. Errors are not thrown to
 * callers but stored in PivotTable.Error, which stops both passes.
 */
using System.ComponentModel;
using System.Text;
using System.Xml;

namespace SysaVel.Reporting.Data.Olap
{
    using SysaVel.Framework.Localization;
    using System.Collections;
    using System.Globalization;
    using Serialization = SysaVel.Framework.Serialization;

    /// <summary>
    /// A dimension or fact definition: Expression is evaluated against the current data row,
    /// DisplayExpression gives the shown label, and Aggregate supplies the function that FactTable
    /// uses to combine values.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// The empty caption makes Caption fall back to the expression, and the empty expression is
        /// what both then report.
        /// </summary>
        public Field()
            : this("", "", SortOrder.Ascending)
        {
        }

        private string caption = string.Empty;
        private string totalLabel = string.Empty;
        private float width = 100f;
        private string expression = string.Empty;
        private string displayExpression = string.Empty;
        private IFilter filter = EmptyFilter.Filter;
        private string format = string.Empty;
        private SortOrder sortOrder;
        private bool showPercent;
        /// <summary>
        /// Sum is the default aggregate; ShouldSerializeAggregate and ResetAggregate both rely on
        /// this default.
        /// </summary>
        private AggregateFunctionFactory aggregate = new AggregateFunctionFactory.Sum();

        /// <summary>
        /// The caption is stored as given, so passing an empty string keeps the Caption getter's
        /// fallback to the expression.
        /// </summary>
        public Field(string caption, string expression, SortOrder sortOrder)
        {
            this.caption = caption;
            Expression = expression;
            this.sortOrder = sortOrder;
        }

        public Field(string caption, string expression)
            : this(caption, expression, SortOrder.Ascending)
        {
        }

        [DefaultValue("")]
        [Serialization.XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Olap.Descriptions", "Field.Caption", "Determines the field caption.")]
        public string Caption
        {
            // An empty caption falls back to Expression, so a field built as ("", "Sales") shows
            // "Sales".
            get { return caption.Length == 0 ? Expression : caption; }
            set { caption = value; }
        }

		[Serialization.XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Olap.Descriptions", "Field.TotalLabel", "Determines the total value caption.")]
        [DefaultValue("")]
        public string TotalLabel
        {
            get { return totalLabel; }
            set { totalLabel = value; }
        }

        [Category("Appearance")]
        [DefaultValue(SortOrder.Ascending)]
        [Serialization.XSerializable]
        [LocalizableDescription("Olap.Descriptions", "Field.SortOrder", "Indicates the sorting order.")]
        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        [DefaultValue(false)]
        [Serialization.XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Olap.Descriptions", "Field.ShowPercent", "Determines whether the data will be displayed in percentage terms.")]
        public bool ShowPercent
        {
            get { return showPercent; }
            set { showPercent = value; }
        }

        [DefaultValue(100f)]
        [Serialization.XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Olap.Descriptions", "Field.Width", "Indicates the field column width.")]
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        [Category("Data")]
        [Serialization.XSerializable]
        [LocalizableDescription("Olap.Descriptions", "Field.Expression", "Determines the expression for calculating data of the given field.")]
        [Editor(typeof(DOM.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [Category("Data")]
        [Serialization.XSerializable]
        [LocalizableDescription("Olap.Descriptions", "Field.DisplayExpression", "Determines the expression for displaying data of the given field.")]
        [Editor(typeof(DOM.Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DisplayExpression
        {
            get { return displayExpression; }
            set { displayExpression = value; }
        }

        //
        // filter
        //
        [Browsable(false)]
        public IFilter Filter
        {
            get { return filter; }
            // Null is rejected; a field with no filter holds the shared EmptyFilter.Filter
            // instance instead.
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("Filter");
                filter = value;
            }
        }

        [DefaultValue("")]
        [Serialization.XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Olap.Descriptions", "Field.Format", "Determines the string format used for field data printing.")]
        public string Format
        {
            get { return format; }
            set
            {
                if (format == value)
                    return;
                format = value;
            }
        }

        [Category("Data")]
        [Serialization.XSerializable]
        [Description("Aggregate function")]
        [LocalizableDescription("Olap.Descriptions", "Field.Aggregate", "Determines the object which creates an aggregate function.")]
        public AggregateFunctionFactory Aggregate
        {
            get { return aggregate; }
            // Null is rejected, so callers of Aggregate never need a null check.
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("Aggregate");
                aggregate = value;
            }
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Framework.ExcludeDocumentation]
        public bool ShouldSerializeAggregate()
        {
            // Follows the ComponentModel ShouldSerialize naming pattern. Only the exact Sum type
            // counts as default, so a type derived from Sum is still written out.
            return Aggregate.GetType() != typeof(AggregateFunctionFactory.Sum);
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Framework.ExcludeDocumentation]
        public void ResetAggregate()
        {
            // Follows the ComponentModel Reset naming pattern and restores the same Sum default
            // that the field initializer sets.
            Aggregate = new AggregateFunctionFactory.Sum();
        }

        /// <summary>
        /// Formats one cell value. Values implementing IFormattable use Format with the current
        /// culture, and anything else uses plain ToString. Null gives an empty string.
        /// </summary>
        public string ValueToString(object value, bool showZeroValues)
        {
            if (value == null) return string.Empty;
            string str = value is System.IFormattable ? (value as System.IFormattable).ToString(this.Format, System.Globalization.CultureInfo.CurrentCulture) : value.ToString();
            // Only a boxed double is tested, so a zero of another numeric type is still printed
            // when showZeroValues is false.
            if (!showZeroValues && value is double && ((double)value == 0)) return "";
            // Only a "%" sign is appended and the number is not rescaled: 12.5 with ShowPercent
            // gives "12.5%" in a culture that uses a dot for decimals.
            if (this.ShowPercent) str += "%";
           return str;
        }

        /// <exclude/>
        [Framework.ExcludeDocumentation]
        public override string ToString()
        {
            // Because Caption falls back to Expression, the base type name is returned only when
            // both are empty.
            if (Caption.Length != 0)
                return Caption;
            return base.ToString();
        }
    }

    /// <summary>
    /// Holds the X and Y dimension fields and the fact fields, and builds a DataPivotTable from
    /// DataSource on demand.
    /// </summary>
    public class DataCube
    {
        private FieldsCollection xDimensions = new FieldsCollection();
        public FieldsCollection XDimensions
        {
            get { return xDimensions; }
        }

        private FieldsCollection yDimensions = new FieldsCollection();
        public FieldsCollection YDimensions
        {
            get { return yDimensions; }
        }

        private FieldsCollection facts = new FieldsCollection();
        public FieldsCollection Facts
        {
            get { return facts; }
        }


        private DataCubeDataSite dataSource;
        public DataCubeDataSite DataSource
        {
            get { return dataSource; }
            // The comparison is by reference; assigning the same site again keeps the built pivot
            // table.
            set
            {
                if (dataSource != value)
                {
                    dataSource = value;
                    Recalculate();
                }
            }
        }

        //
        // pivot table
        //
        private DataPivotTable pivotTable;
        public DataPivotTable PivotTable
        {
            // Reading this property builds the whole table, navigating the data source twice.
            get
            {
                if (pivotTable == null)
                    NewPivotTable();
                return pivotTable;
            }
        }

        private bool showSingleFact;
        public bool ShowSingleFact
        {
            get { return showSingleFact; }
            set { showSingleFact = value; }
        }

        private bool showZeroValues = true;
        public bool ShowZeroValues
        {
            get { return showZeroValues; }
            set { showZeroValues = value; }
        }

        private string caption = string.Empty;
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public string Layout
        {
            get
            {
                // Snapshots the current cube settings into a DataCubeLayout and returns it
                // serialized as XML text.
                StringBuilder builder = new StringBuilder();
                XmlTextWriter writer = new XmlTextWriter(new System.IO.StringWriter(builder));
                DataCubeLayout layout = new DataCubeLayout();
                layout.Update(this);
                Serialization.XSerializationManager.Write(layout, writer);
                return builder.ToString();
            }

            set
            {
                // The pivot table is dropped before the layout is applied, so the new fields never
                // pair with a table built for the old ones.
                pivotTable = null;
                XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(value));
                DataCubeLayout layout = (DataCubeLayout)Serialization.XSerializationManager.Read(reader);
                layout.UpdateDataCube(this);
                Recalculate();
            }
        }

        private void NewPivotTable()
        {
            // pivotTable is assigned before building, so the PivotTable reads in the helpers below
            // return this instance instead of starting another build.
            pivotTable = new DataPivotTable();
            if (Facts.Count == 0)
            {
                pivotTable.Error = ReportingExceptionBuilder.FactsCollectionIsEmpty();
                return;
            }
            BuildDimensionsTree();
            // BuildTable is skipped when the first pass failed, because records may then hold
            // fewer rows than the second pass would visit.
            if (PivotTable.Error == null)
                BuildTable(this.n, this.m);
        }

        /// <summary>
        /// Only the latest error is kept: each call overwrites PivotTable.Error, and the field and
        /// isFilter arguments are not used.
        /// </summary>
        private void AddError(Field field, System.Exception e, bool isFilter)
        {
            PivotTable.Error = e;
        }

        /// <summary>
        /// A DataNavigationException becomes an ErrorValue carrying a localized message, which then
        /// serves as the group key, and it also sets PivotTable.Error so the current pass stops
        /// after this row.
        /// </summary>
        private object GetValue(Field field)
        {
            object value;
            try
            {
                value = DataSource.GetFieldValue(field.Expression);
            }
            catch (DataNavigationException e)
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Data.Olap.DataCube", "ErrorFieldItemValue", "Error")+": " + e.Message;
                value = new FieldItem.ErrorValue(message);
                AddError(field, e, false);
            }
            return value;
        }

        private object GetDisplayValue(object defaultValue, Field field)
        {
            object value;
            try
            {
                value = DataSource.GetFieldValue(field.DisplayExpression);
            }
            catch (DataNavigationException e)
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Data.Olap.DataCube", "ErrorFieldItemValue", "Error") + ": " + e.Message;
                value = new FieldItem.ErrorValue(message);
                AddError(field, e, false);
            }
            // A null display value falls back to defaultValue, which BuildDims passes as the
            // field's own value.
            if (value == null) value = defaultValue;
            return value;
        }

        private object CastType(Field field, object value, System.Type type)
        {
            // Requesting a percentage from an aggregate that cannot give one is recorded as an
            // error, not thrown.
            if (field.ShowPercent && !field.Aggregate.CanGetPercent)
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Data.Olap.DataCube", "ErrorGetPercent", "fact '{0}' can not get percent.");
                System.Exception exp = new System.InvalidOperationException(string.Format(message, field.Caption));
                AddError(field, exp, false);
            }
            // Once any error is recorded, no conversion is attempted and the method returns 0.
            if (PivotTable.Error == null)
                try
                {
                    // The converted result is unboxed as double, so it must come back as a double.
                    // If it does not, the exception is caught below and recorded.
                    return (double)SysaVel.Framework.Expressions.AtomExp.CastType(value, type);
                }
                catch (System.Exception e)
                {
                    AddError(field, e, false);
                }
            // Every failure path yields 0d, so the caller's unbox to double still succeeds.
            return 0d;
        }

        /// <summary>
        /// Walks one path down the dimension tree for the current row, creating missing nodes. It
        /// fills items with the root at [0] and the node for dimension i at [i + 1].
        /// </summary>
        private void BuildDims(FieldsCollection dimensions, FieldItem root, FieldItem[] items)
        {
            FieldItem item = root;
            items[0] = root;
            for (int i = 0; i < dimensions.Count; i++)
            {
                Field field = dimensions[i];
                object value = GetValue(field);
                object display = GetDisplayValue(value, field);
                // Children are looked up by value, so rows with equal values share one node.
                FieldItem childItem = item.ChildItems[value];
                if (childItem == null)
                {
                    // A node for the last dimension is created through a different constructor.
                    // Inner nodes get a total child first, tagged with the next dimension, before
                    // any value children are added.
                    if (i == dimensions.Count - 1)
                        childItem = new FieldItem(value, display, 0, item);
                    else
                    {
                        childItem = new FieldItem(value, display, item);
                        childItem.ChildItems.Add(new FieldItem(new FieldItem.TotalValue(dimensions[i + 1]), 0, childItem));
                    }
                    item.ChildItems.Add(childItem);
                }
                // items has dimensions.Count + 1 slots, so with two X dimensions a row's XItems
                // holds root, first-level node and second-level node.
                items[i + 1] = childItem;
                item = childItem;
            }
        }

        private void AddRootTotal(FieldsCollection dimensions, FieldItem root)
        {
            // The root's total is added first, before any data rows, and is tagged with the first
            // dimension, or null when the axis has no dimensions.
            root.ChildItems.Add(new FieldItem(new FieldItem.TotalValue(dimensions.Count > 0 ? dimensions[0] : null), 0, root));
        }

        private ArrayList records;
        /// <summary>
        /// First pass: builds both trees and stores one RecordItem per unfiltered row. The second
        /// pass relies on this list, in this order.
        /// </summary>
        private void BuildDimensionsTree()
        {
            records = new ArrayList();
            AddRootTotal(XDimensions, PivotTable.XRoot);
            AddRootTotal(YDimensions, PivotTable.YRoot);
            try
            {
                DataSource.StartNavigation();
                while (DataSource.HasMoreItems)
                {
                    DataSource.MoveNext();
                    // Filtered rows get neither a record nor a tree node, which keeps records
                    // aligned with the same filter test in BuildTable.
                    if (!DataSource.IsFiltered())
                    {
                        RecordItem record = new RecordItem(DataSource.Navigator.Current, XDimensions.Count + 1, YDimensions.Count + 1);
                        records.Add(record);
                        BuildDims(XDimensions, PivotTable.XRoot, record.XItems);
                        BuildDims(YDimensions, PivotTable.YRoot, record.YItems);
                    }
                    // Stops after the first row that recorded an error.
                    if (PivotTable.Error != null)
                        break;
                }
                DataSource.EndNavigation();
            }
            catch (System.Exception e)
            {
                // Any other exception becomes the table error; in that case EndNavigation is not
                // reached.
                PivotTable.Error = e;
            }
            // counter is shared state for SetIndexes and must be reset before each axis. The X
            // count goes to m and the Y count to n.
            counter = 0;
            SetIndexes(PivotTable.XRoot);
            m = counter;
            counter = 0;
            SetIndexes(PivotTable.YRoot);
            n = counter;
        }

        /// <summary>
        /// n and m are the numbers of indexed Y and X positions; BuildTable receives them as the
        /// FactTable size.
        /// </summary>
        int n;
        int m;
        private int counter;
        /// <summary>
        /// Depth-first numbering: each item with null ChildItems gets the next counter value. Any
        /// other item takes its last child's index, which is the last leaf index in its subtree.
        /// </summary>
        private void SetIndexes(FieldItem item)
        {
            if (item.ChildItems == null)
            {
                item.Index = counter++;
                return;
            }
            for (int i = 0; i < item.ChildItems.Count; i++)
                SetIndexes(item.ChildItems[i]);
            // A parent has no slot of its own. For example, a root whose children are indexed 0, 1
            // and 2 also gets index 2.
            item.Index = item.ChildItems[item.ChildItems.Count - 1].Index;
        }

        private void BuildTable(int n, int m)
        {
            FactTable[] facts = new FactTable[Facts.Count];
            for (int i = 0; i < Facts.Count; i++)
            {
                // One FactTable per fact, sized n by m and using that fact's aggregate.
                facts[i] = new FactTable(Facts[i].Aggregate, n, m);
            }
            for (int i = 0; i < Facts.Count; i++)
            {
                // Each fact table is registered with the pivot table before it is filled.
                PivotTable.AddTable(Facts[i], facts[i]);
            }

            try
            {
            DataSource.StartNavigation();
            int count = 0;
            while (DataSource.HasMoreItems)
            {
                DataSource.MoveNext();
                if (!DataSource.IsFiltered())
                {
                    // Second pass: the row order and filter results must match the first pass,
                    // because records are read back by position.
                    RecordItem record = (RecordItem)records[count++];
                    for (int i = 0; i < Facts.Count; i++)
                    {
                        //
                        // add value
                        //
                        object o = GetValue(Facts[i]);
                        // Facts that fail to evaluate or convert contribute 0 for this row.
                        double value = (double)CastType(Facts[i], o, typeof(double));
                        for (int j = 0; j < record.XItems.Length; j++)
                        {
                            for (int k = 0; k < record.YItems.Length; k++)
                            {
                                // The value is added once for every pair of a row-path Y item and
                                // a row-path X item. With one X and one Y dimension, that is 2 × 2
                                // = 4 AddValue calls per fact per row, with the Y index first and
                                // the X index second.
                                facts[i].AddValue(record.YItems[k].Index, record.XItems[j].Index, value);
                            }
                        }
                    }
                }
                if (PivotTable.Error != null)
                    break;
            }

            DataSource.EndNavigation();
            }
            catch (System.Exception e)
            {
                PivotTable.Error = e;
            }
        }

        //
        // Recalculate
        //
        public void Recalculate()
        {
            // Only discards the table; the rebuild happens on the next read of PivotTable.
            pivotTable = null;
        }
    }
}
