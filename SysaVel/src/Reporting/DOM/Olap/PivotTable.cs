/*
 * Builds an OLAP-style pivot table as a report band and lays it out on report pages. Render calls
 * CreateTable, which serializes Layout to a string, feeds it to a DataCube whose data site calls
 * back into ByPass and Calculate, recalculates the cube and turns it into a Table through
 * TableCreator. AutoSize then measures cell text and adjusts row heights and column widths, and
 * Render splits the table into page-sized windows both down and across. RenderPage and
 * RenderTableFragment place those windows as TextBoxes by moving the engine's UsedWidth and
 * UsedHeight cursor. GetScripts turns FilterExpression and the layout's field expressions into
 * generated handlers for the Filter and CalculateFields events, which ByPass and Calculate raise
 * while the cube reads records.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Text;
using System.CodeDom;

using System.Collections;

using SysaVel.Framework.Serialization;
using SysaVel.Framework;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Reporting;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Data.Olap;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.DOM.Olap.Design;
using SysaVel.Reporting.Rendering;



namespace SysaVel.Reporting.DOM.Olap
{

    #region class PivotTable

    /// <summary>
    /// Report band that accepts no child controls. At design time it is drawn by PivotTablePainter;
    /// at render time it emits one TextBox per visible table cell onto the production page.
    /// </summary>
    [ToolboxImage(typeof (PivotTable))]
    public class PivotTable : RegularBandBase
    {
        #region variables

        /// <summary>
        /// Horizontal offset that Render assigns to Engine.UsedWidth before drawing each page
        /// fragment, so every cross page starts at this x position.
        /// </summary>
        private double shift;
        /// <summary>
        /// When false, header rows and header columns are drawn only on the first band and the
        /// first cross page; Render copies this value into outXDimension and outYDimension for
        /// later pages.
        /// </summary>
        private bool dimensionOnEveryPage;
        /// <summary>
        /// Copied into DataCube.ShowSingleFact in CreateTable before the cube is recalculated.
        /// </summary>
        private bool showSingleFact;
        /// <summary>
        /// Copied into DataCube.ShowZeroValues in CreateTable before the cube is recalculated.
        /// </summary>
        private bool showZeroValues;
        /// <summary>
        /// Passed to TableCreator in CreateTable; the property setter rejects null, so CreateTable
        /// always has a styles object to pass.
        /// </summary>
        private PivotTableStyles styles = new PivotTableStyles();

        /// <summary>
        /// Initial height given to TableCreator for each row; AutoSize replaces it with measured
        /// heights unless AutoRowHeight is None.
        /// </summary>
        private double rowHeight = 30d;
        /// <summary>
        /// Similar makes every row as tall as the tallest measured row; see AutoSize.
        /// </summary>
        private AutoRowHeightMode autoRowHeight = AutoRowHeightMode.Similar;
        /// <summary>
        /// When true, AutoSize shrinks every column to 1 and widens it to the widest measured text,
        /// and also regroups the column-heading row.
        /// </summary>
        private bool autoColumnWidth = true;
        /// <summary>
        /// Controls whether a cell that continues a span cut by a page edge repeats the span's
        /// text; see CreateTextBox.
        /// </summary>
        private bool showRepeatText = true;

        /// <summary>
        /// Copied into DataCube.Caption; whether it appears is decided by showTableCaption through
        /// TableCreator.
        /// </summary>
        private string tableCaption = string.Empty;
        /// <summary>
        /// Besides being passed to TableCreator, this shifts the row AutoSize treats as the
        /// column-heading row from 0 to 1.
        /// </summary>
        private bool showTableCaption = true;

        /// <summary>
        /// Backing delegates for the explicit events declared below; each add and remove combines
        /// into or removes from its field.
        /// </summary>
        private CellCreatingEventHandler cellCreating;
        private PivotFilterEventHandler filter;
        private CalculateFieldsEventHandler calculateFields;

        /// <summary>
        /// Name of the data source, passed to DataCubeDataSite at render time and resolved through
        /// DataSourceManager in the layout dialog.
        /// </summary>
        private string dataSource = string.Empty;
        /// <summary>
        /// Serialized to a string both for the DataCube in CreateTable and for the layout editor;
        /// its XDimensions, YDimensions and Facts also drive the generated CalculateFields script.
        /// </summary>
        private DataCubeLayout layout = new DataCubeLayout();
        /// <summary>
        /// Passed to DataCubeDataSite and to the layout editor alongside DataSource.
        /// </summary>
        private NestedFieldCollection nestedFields = new NestedFieldCollection();
        /// <summary>
        /// Inserted verbatim as a C# expression on the right side of e.PassBy = ... in the
        /// generated Filter handler; empty means no Filter script is generated.
        /// </summary>
        private string filterExpression = string.Empty;
        
        /// <summary>
        /// Used only by OnPaint to draw the design-time look of the band.
        /// </summary>
        private PivotTablePainter painter = new PivotTablePainter();

        #endregion variables

        #region props

        /// <summary>
        /// Gets or sets a shift on x-axis.
        /// </summary>
        [LocalizableDescription("Reporting.Descriptions",
         "PivotTable.Shift", "Determines the shift on x-axis.")]
        [Category("Appearance")]
        [TypeConverter(typeof (MeasuredDoubleConverter))]
        [XSerializable]
        [DefaultValue(0f)]
        public double Shift
        {
            get
            {
                return shift;
            }
            set
            {
                // Read only at render time, so changing it affects layout only on the next Render.
                shift = value;
                
            }
        }

        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
         "PivotTable.DimensionOnEveryPage", "Indicates whether the dimension will be displayed on each page.")]
        [XSerializable]
        [DefaultValue(false)]
        public bool DimensionOnEveryPage
        {
            get
            {
                return dimensionOnEveryPage;
            }
            set
            {
                // Read at the end of each inner and outer loop in Render to decide whether headers
                // repeat on the next page.
                dimensionOnEveryPage = value;
                
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a single fact caption should be visible.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.ShowSingleFact", "Indicates whether a single fact caption should be visible.")]
        [XSerializable]
        [DefaultValue(false)]
        public bool ShowSingleFact
        {
            get
            {
                return showSingleFact;
            }
            set
            {
                showSingleFact = value;
                
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a zero values should be visible.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.ShowZeroValues",
        "PivotTable.ShowZeroValues", "Indicates whether a zero values should be visible.")]
        [XSerializable]
        [DefaultValue(false)]
        public bool ShowZeroValues
        {
            get
            {
                return showZeroValues;
            }
            set
            {
                showZeroValues = value;
                
            }
        }

        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.Styles", "Determines styles for each part of a resulting table.")]
        [XSerializable]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PivotTableStyles Styles
        {
            get
            {
                return styles;
            }
            set
            {
                // Rejecting null keeps CreateTable from handing TableCreator a missing styles
                // object.
                if (value == null)
                    throw ExceptionBuilder.ArgumentNull("Styles");

                styles = value;
            }
        }

        /// <summary>
        /// Gets or sets a default row height.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.RowHeight", "Determines default row height.")]
        [XSerializable]
        [DefaultValue(30f)]
        public double RowHeight
        {
            get
            {
                return rowHeight;
            }
            set
            {
                // When AutoRowHeight is not None, AutoSize first resets every row to 1 and then
                // grows it to measured text, so this value is overridden.
                rowHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets a aligment mode of row height.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
         "PivotTable.AutoRowHeight", "Determines row height aligment mode.")]
        [XSerializable]
        [DefaultValue(AutoRowHeightMode.Similar)]
        public AutoRowHeightMode AutoRowHeight
        {
            get
            {
                return autoRowHeight;
            }
            set
            {
                // None leaves heights as TableCreator set them, Similar equalizes them and
                // Dissimilar keeps each row's own measured height.
                autoRowHeight = value;
            }
        }

        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
         "PivotTable.AutoColumnWidth", "Indicates whether the column width was aligned by cell content.")]
        [XSerializable]
        [DefaultValue(true)]
        public bool AutoColumnWidth
        {
            get
            {
                return autoColumnWidth;
            }
            set
            {
                // Also selects unwrapped text measurement in AutoSize; when false, text is wrapped
                // at the existing column width.
                autoColumnWidth = value;
            }
        }

        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
         "PivotTable.ShowRepeatText", "Indicates whether the endurable text was displayed.")]
        [XSerializable]
        [DefaultValue(true)]
        public bool ShowRepeatText
        {
            get
            {
                return showRepeatText;
            }
            set
            {
                // Only affects continuation cells that start a fragment; a span's first cell
                // always shows its text.
                showRepeatText = value;
            }
        }

        /// <summary>
        /// Gets or sets a caption of table.
        /// </summary>
        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.TableCaption", "Determines the table caption.")]
        [XSerializable]
        [DefaultValue("")]
        public string TableCaption
        {
            get
            {
                return tableCaption;
            }
            set
            {
                tableCaption = value;
                
            }
        }

        [Category("Appearance")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.ShowTableCaption", "Indicates whether the pivot table caption will be displayed.")]
        [XSerializable]
        [DefaultValue(true)]
        public bool ShowTableCaption
        {
            get
            {
                return showTableCaption;
            }
            set
            {
                // TableCreator receives this flag too, and AutoSize uses it to pick row 1 instead
                // of row 0 as the heading row it regroups.
                showTableCaption = value;
            }
        }

		/// <summary>
		/// Gets or sets a source for the data displayed in this PivotTable.
		/// </summary>
		[Category("Data")]
		[Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.DataSource", "Determines the data source.")]
        [XSerializable]
        [DefaultValue("")]
        public string DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				// Not validated here; an unknown name surfaces only when the cube or the designer
				// tries to resolve it.
				dataSource = value;
			}
		}

        /// <summary>
        /// Gets or sets a layout.
        /// </summary>
        [MergableProperty(false)]
        [Category("Data")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.Layout", "Determines the pivot table layout settings.")]
        [XSerializable]
        [Editor(typeof(LayoutEditor), typeof(UITypeEditor))]
        public DataCubeLayout Layout
        {
            get
            {
                return layout;
            }
            set
            {
                // Rejecting null keeps the serialization in CreateTable and RunPropertyDesigner
                // working on a real object.
                if (value == null)
                    throw ExceptionBuilder.ArgumentNull("Layout");

                layout = value;
            }
        }

        [Editor(typeof(DesignerCollectionEditor), typeof(UITypeEditor))]
        [MergableProperty(false)]
        [Category("Data")]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.NestedFields", "Determines the list of nested data sources.")]
        [XSerializable]
        public NestedFieldCollection NestedFields
        {
            get
            {
                return nestedFields;
            }
            set
            {
                nestedFields = value;
            }
        }

        /// <summary>
        /// Gets or sets a code for the filter expression.
        /// </summary>
        [Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
        [LocalizableDescription("Reporting.Descriptions",
        "PivotTable.FilterExpression", "Determines the code for the script that will be invoked during filtering.")]
        [XSerializable]
        public string FilterExpression
        {
            get
            {
                return filterExpression;
            }
            set
            {
                // Compiled into the Filter handler by GetScripts, so its syntax is checked only
                // when report scripts are generated and compiled.
                filterExpression = value;
            }
        }

        #endregion props

        /// <summary>
        /// Empty override, so this hook copies nothing onto the production control; output comes
        /// from the TextBoxes that Render adds.
        /// </summary>
        protected override void PopulateProperties(ReportControl production)
        {
        }

        /// <summary>
        /// Occurs when the report is about to create a cell. 
        /// </summary>
        public event CellCreatingEventHandler CellCreating
        {
            add
            {
                cellCreating = (CellCreatingEventHandler)
                               Delegate.Combine(cellCreating, value);
            }
            remove
            {
                cellCreating = (CellCreatingEventHandler)
                               Delegate.Remove(cellCreating, value);
            }
        }

        /// <summary>
        /// Handed to TableCreator as its cell-creating callback; it re-raises CellCreating with
        /// this PivotTable as sender instead of the original sender.
        /// </summary>
        private void DoCellCreating(object sender, CellCreatingEventArgs e)
        {
            OnCellCreating(e);
        }

        /// <summary>
        /// No-op when no handler is attached.
        /// </summary>
        protected void OnCellCreating(CellCreatingEventArgs e)
        {
            if (cellCreating != null)
                cellCreating(this, e);
        }

        /// <summary>
        /// Builds the TextBox for one cell, or returns null when the cell is invalid and does not
        /// begin the current fragment. For an invalid cell that does begin a fragment, k is -1, so
        /// negative stored spans turn positive; a ColSpan of -2 becomes 2. Spans are clipped to
        /// maxRow and maxCol, the rows and columns left in the fragment, so a span of 5 starting 3
        /// columns before the fragment's right edge is sized to 3 columns.
        /// </summary>
        private TextBox CreateTextBox(Table table, int row, int col,
                                      int maxRow, int maxCol, bool isStart)
        {
            CellInfo cellInfo = table[row, col];
            if (!cellInfo.IsValid && !isStart)
                return null;

            int k = (!cellInfo.IsValid && isStart) ? -1 : 1;
            int colSpan = Math.Min(cellInfo.ColSpan*k, maxCol);
            int rowSpan = Math.Min(cellInfo.RowSpan*k, maxRow);

            TextBox textBox = new TextBox();
            textBox.Size = new Vector(table.GetColumnsWidth(col, colSpan), table.GetRowsHeight(row, rowSpan));
            // A cell reached by flipping its spans shows text only when ShowRepeatText is set;
            // otherwise the box is drawn empty but keeps its style.
            if (k == 1 || ShowRepeatText)
                textBox.Text = cellInfo.Text;
            textBox.StyleName = cellInfo.Style;
            // Every generated cell carries the band's own tooltip.
            textBox.ToolTip = ToolTip;
            return textBox;
        }

        /// <summary>
        /// Counts how many whole rows, starting at startRow, fit into freeHeight. With row heights
        /// 30, 30, 30 and freeHeight 70, the sum reaches 60 after two rows and 90 on the third, so
        /// it returns 2; if the first row alone is too tall it returns 0.
        /// </summary>
        private int GetFreeRowCount(Table table, int startRow, double freeHeight)
        {
            double currentHeight = 0;
            int count = 0;
            for (int i = startRow; i < table.RowCount; i++)
            {
                currentHeight += table.GetRowHeight(i);
                if (currentHeight > freeHeight)
                    break;
                count += 1;
            }
            return count;
        }

        /// <summary>
        /// Column counterpart of GetFreeRowCount: counts how many whole columns from startColumn
        /// fit into the given free width, returning 0 when the first column does not fit.
        /// </summary>
        private int GetFreeColumnCount(Table table, int startColumn, double freeWidht)
        {
            double currentWidth = 0;
            int count = 0;
            for (int i = startColumn; i < table.ColumnCount; i++)
            {
                currentWidth += table.GetColumnWidth(i);
                if (currentWidth > freeWidht)
                    break;
                count += 1;
            }
            return count;
        }

        /// <summary>
        /// Draws one page window of the table: the top-left corner, the column-heading strip, the
        /// row-heading strip and the data block, each placed by resetting the engine cursor from
        /// the saved origin. startRow and startColumn count data rows and columns only, so each is
        /// offset by the header counts. Returns the number of data columns and rows placed, as
        /// Width and Height, which Render uses as counters and not as sizes.
        /// </summary>
        private Size RenderPage(Table table, int startRow, int startColumn, bool outYDimension, bool outXDimension)
        {
            // A header strip that is not drawn takes no space, so the data block moves up or left
            // to the page edge.
            int rowHeaders = outXDimension ? table.HeaderRowCount : 0;
            int colHeaders = outYDimension ? table.HeaderColumnCount : 0;

            double headerRowsHeight = table.GetRowsHeight(0, rowHeaders);
            double headerColumnsWidth = table.GetColumnsWidth(0, colHeaders);

            // The available height and width already exclude the header strips drawn on this page.
            int rowCounts = GetFreeRowCount(table, startRow + table.HeaderRowCount, Engine.FreeHeight - headerRowsHeight);
            int columnCounts = GetFreeColumnCount(table, startColumn + table.HeaderColumnCount, Engine.FreeWidth - headerColumnsWidth);

            // Forcing at least one row and column makes Render advance even when a single row or
            // column is larger than the free area; that cell then overflows the page.
            rowCounts = Math.Max(rowCounts, 1);
            columnCounts = Math.Max(columnCounts, 1);

            // Origin of this page window; each strip is placed relative to it.
            Vector point = new Vector(Engine.UsedWidth, Engine.UsedHeight);

            // The corner block of header rows by header columns is drawn only when both header
            // strips are drawn.
            if (outXDimension && outYDimension)
                RenderTableFragment(table, 0, rowHeaders, 0, colHeaders);

            // RenderTableFragment moves UsedHeight to the fragment's bottom, so the cursor is
            // restored before the next strip.
            Engine.UsedWidth = point.X;
            Engine.UsedHeight = point.Y;
            Engine.UsedWidth += headerColumnsWidth;

            // Column headings cover the same data columns as the body so they line up above it.
            if (outXDimension)
                RenderTableFragment(table, 0, rowHeaders, startColumn + table.HeaderColumnCount, columnCounts);
            Engine.UsedWidth = point.X;
            Engine.UsedHeight = point.Y + headerRowsHeight;
            // Row headings sit below the column-heading strip and cover the same data rows as the
            // body.
            if (outYDimension)
                RenderTableFragment(table, startRow + table.HeaderRowCount, rowCounts, 0, colHeaders);

            // The data block starts to the right of the row headings and below the column
            // headings, whether or not those strips were drawn.
            Engine.UsedWidth = point.X + headerColumnsWidth;
            Engine.UsedHeight = point.Y + headerRowsHeight;

            RenderTableFragment(table, startRow + table.HeaderRowCount, rowCounts, startColumn + table.HeaderColumnCount, columnCounts);
            return new Size(columnCounts, rowCounts);
        }

        /// <summary>
        /// Places rowsCount by columnsCount cells starting at the given absolute row and column,
        /// one row at a time. Each row restarts at the saved x position, and the cursor advances by
        /// every column's width even when no TextBox is made, so covered cells keep later cells
        /// aligned. It leaves UsedHeight at the bottom of the fragment.
        /// </summary>
        private void RenderTableFragment(Table table, int startRow, int rowsCount, int startColumn, int columnsCount)
        {
            double usedWidth = Engine.UsedWidth;
            for (int i = 0; i < rowsCount; i++)
            {
                Engine.UsedWidth = usedWidth;
                for (int j = 0; j < columnsCount; j++)
                {
                    // isStart marks a cell that continues a span cut off by the fragment's left or
                    // top edge, so CreateTextBox draws it even though it is not valid.
                    bool isStart = false;

                    // On the left edge of a fragment that does not begin at column 0, the cell to
                    // the left spanning more than one column means the span crosses into this
                    // fragment. This holds only when the cell above does not itself span rows, or
                    // the row is row 0.
                    if (j == 0 && startColumn != 0)
                    {
                        CellInfo cellInfo = table[startRow + i, startColumn + j - 1];
                         isStart = Math.Abs(cellInfo.ColSpan) > 1 &&
                                      (startRow + i == 0 || Math.Abs(table[startRow+i-1, startColumn+j].RowSpan) <= 1);
                    }

                    // On the top edge of a fragment that does not begin at row 0, the same test is
                    // made against the cell above. For the top-left cell this result replaces the
                    // left-edge one.
                    if (i == 0 && startRow != 0)
                    {
                        CellInfo cellInfo = table[startRow + i - 1, startColumn + j];
                        isStart = Math.Abs(cellInfo.RowSpan) > 1 &&
                                      (startColumn + j == 0 || Math.Abs(table[startRow + i, startColumn + j - 1].ColSpan) <= 1);
                    }

                    // The rows and columns remaining in the fragment are the limits used to clip
                    // this cell's spans.
                    TextBox textBox = CreateTextBox(table, i + startRow, j + startColumn, rowsCount - i, columnsCount - j, isStart);
                    if (textBox != null)
                    {
                        // Cursor positions are relative to the render area, so the page's
                        // render-area offset is added.
                        textBox.Location = new Vector(Engine.UsedWidth + Engine.PageRenderArea.Left,
                                                      Engine.UsedHeight + Engine.PageRenderArea.Top);
                        Engine.ProductionPage.Controls.Add(textBox);
                        // Marks the page as holding content once any cell is placed.
                        Engine.IsClearPage = false;
                    }
                    Engine.UsedWidth += table.GetColumnWidth(j + startColumn);
                }
                Engine.UsedHeight += table.GetRowHeight(i + startRow);
            }
        }

        /// <summary>
        /// Returns one more than the number of columns from col whose running width stays within
        /// width. With column widths 50, 50, 50 and width 80, the first column fits (50) and the
        /// second does not (100), so it returns 2; with width 100 both fit and it returns 3.
        /// </summary>
        private int GetSpan(Table table, int col, double width)
        {
            int res = 1;
            double currentWidth = 0;
            for (int i = col; i < table.ColumnCount; i++)
            {
                currentWidth += table.GetColumnWidth(i);
                if (currentWidth > width)
                    break;
                res += 1;
            }
            return res;
        }

        /// <summary>
        /// Resizes the table to its text before paging. Row and column sizes are reset to 1 and
        /// grown to the largest measured cell. The column-heading row is then regrouped so each
        /// label spans as many data columns as its text needs. With AutoRowHeight Similar, all rows
        /// are finally equalized.
        /// </summary>
        private void AutoSize(Table table)
        {
            // Nothing is automatic, so sizes stay as TableCreator produced them.
            if (!AutoColumnWidth && AutoRowHeight == AutoRowHeightMode.None)
                return;

            StyleSheet styleSheet = Document.StyleSheet;
            // The font of a new TextBox is the fallback for cells whose style name is not in the
            // document's style sheet.
            FontDescriptor curFont = new TextBox().Font, cellFont = null;

            if (AutoRowHeight != AutoRowHeightMode.None)
                for (int i = 0; i < table.RowCount; i++)
                    table.SetRowHeight(i, 1);

            if (AutoColumnWidth)
                for (int i = 0; i < table.ColumnCount; i++)
                    table.SetColumnWidth(i, 1);

            // Rows below this index count toward column widths; the caption row and the heading
            // row are measured for height but never widen a column.
            int captionFirstRows = ShowTableCaption ? 2 : 1;

            // Text is measured with the engine's Graphics so sizes match the output device.
            Graphics g = Engine.GetGraphics();
            for (int i = 0; i < table.RowCount; i++)
                for (int j = 0; j < table.ColumnCount; j++)
                {
                    CellInfo cellInfo = table[i, j];
                    // Invalid cells are skipped, so cells covered by another cell's span do not
                    // affect sizes.
                    if (!cellInfo.IsValid)
                        continue;
                    Style style = styleSheet.Styles[cellInfo.Style];
                    if (style != null)
                        cellFont = style.Font;
                    else
                        cellFont = curFont;
                    using (Font f = cellFont.GetFont())
                    {
                        SizeF size;
                        // With automatic widths the text is measured on one line; otherwise it
                        // wraps at the current column width, so only the row height reflects long
                        // text.
                        if (AutoColumnWidth)
                            size = g.MeasureString(cellInfo.Text, f);
                        else
                            size = g.MeasureString(cellInfo.Text, f, (int) table.GetColumnWidth(j));
                        if ((AutoRowHeight != AutoRowHeightMode.None) && (
                                size.Height > table.GetRowHeight(i)
                        ))
                            table.SetRowHeight(i, size.Height);

                        if (AutoColumnWidth && (
                                (size.Width > table.GetColumnWidth(j)) && (i >= captionFirstRows)
                        ))
                            table.SetColumnWidth(j, size.Width);
                    }
                }

            if (AutoColumnWidth)
            {
                // Arrays sized to the number of data columns; only the first cellInfosIndex
                // entries get filled, one per valid heading cell.
                CellInfo[] cellInfos = new CellInfo[table.ColumnCount - table.HeaderColumnCount];
                int[] spans = new int[table.ColumnCount - table.HeaderColumnCount];
                int cellInfosIndex = 0;

                for (int j = table.HeaderColumnCount; j < table.ColumnCount; j++)
                {
                    // The heading row is row 1 when a caption row sits above it, otherwise row 0.
                    CellInfo cellInfo = table[ShowTableCaption ? 1 : 0, j];
                    if (!cellInfo.IsValid)
                        continue;
                    Style style = styleSheet.Styles[cellInfo.Style];

                    if (style != null)
                        cellFont = style.Font;
                    else
                        cellFont = curFont;

                    using (Font f = cellFont.GetFont())
                    {
                        SizeF size = g.MeasureString(cellInfo.Text, f);
                        // The label's measured width is turned into a number of columns starting
                        // at its own column.
                        spans[cellInfosIndex] = GetSpan(table, j, size.Width);
                    }
                    cellInfos[cellInfosIndex++] = cellInfo;
                }
                int col = 0;
                for (int i = 0; i < cellInfosIndex; i++)
                {
                    CellInfo cellInfo = cellInfos[i];
                    int span = spans[i];
                    // The last label always spans the remaining data columns, so the heading row
                    // ends exactly at the table's right edge.
                    if (i == cellInfosIndex - 1)
                        span = table.ColumnCount - table.HeaderColumnCount - col;
                    // Guard against earlier wide labels having already pushed col past the last
                    // data column.
                    if (col + table.HeaderColumnCount < table.ColumnCount)
                        table[ShowTableCaption ? 1 : 0, table.HeaderColumnCount + col] =
                            new CellInfo(cellInfo.Text, cellInfo.Style, 1, span);
                    // Covered columns receive negative spans counting down the remaining width. A
                    // span of 3 at column c writes (1, 3) at c, (-1, -2) at c+1 and (-1, -1) at
                    // c+2; these are the values CreateTextBox flips when a page begins inside the
                    // label.
                    for (int k = 1; k < span && table.HeaderColumnCount + col + k < table.ColumnCount; k++)
                        table[ShowTableCaption ? 1 : 0, table.HeaderColumnCount + col + k] =
                            new CellInfo(cellInfo.Text, cellInfo.Style, -1, -(span - k));
                    col += spans[i];
                }
            }

            // Equalizes rows to the tallest one; Dissimilar skips this and keeps each row's own
            // height.
            if (AutoRowHeight == AutoRowHeightMode.Similar)
            {
                double rowHeight = 0;
                for (int i = 0; i < table.RowCount; i++)
                {
                    if (table.GetRowHeight(i) > rowHeight)
                        rowHeight = table.GetRowHeight(i);
                }
                for (int i = 0; i < table.RowCount; i++)
                    table.SetRowHeight(i, rowHeight);
            }
        }

        /// <summary>
        /// Builds the Table for one rendering. The layout reaches the cube as serialized text, and
        /// the data site gets ByPass and Calculate as its per-record filter and field callbacks. On
        /// a cube error it reports through Engine.Handle, prefixed with this band's Name, and
        /// returns null instead of a table.
        /// </summary>
        private Table CreateTable()
        {
            DataCube cube = new DataCube();
            StringBuilder sb = new StringBuilder();
            XSerializationManager.Write(Layout, new System.IO.StringWriter(sb));
            cube.Layout = sb.ToString();
            cube.DataSource = new DataCubeDataSite(NestedFields, DataSource, Engine.DataNavigationManager, new ByPassRecordDelegate(ByPass), new CalculateRecordDelegate(Calculate));
            cube.ShowSingleFact = ShowSingleFact;
            cube.ShowZeroValues = ShowZeroValues;
            cube.Caption = TableCaption;

            // Recalculate must run before the error check below, since the cube's PivotTable.Error
            // is only inspected after it.
            cube.Recalculate();

            TableCreator tableCreator = new TableCreator(cube, Styles,
                new CellCreatingEventHandler(DoCellCreating), RowHeight, ShowTableCaption);

            if (cube.PivotTable.Error != null)
            {
                Engine.Handle(new Exception(Name+" "+cube.PivotTable.Error.Message));
                return null;
            }

            // Gives the engine a chance to cancel between the cube calculation and building the
            // table.
            Engine.CheckCancel();
            return tableCreator.Create();
        }

        /// <summary>
        /// Render a PivotTable. 
        /// </summary>
        public override void Render()
        {
            // An invisible band produces no output and no page breaks.
            if (!Visible)
                return;

            // The table is built before the page break, and the break is still taken when
            // CreateTable returns null.
            Table table = CreateTable();
            if (NewPageBefore) {
                Engine.IsClearPage = false;
                Engine.NewPage(true);
                Engine.IsClearPage = true;
            }

            if (table == null) return;

            Engine.CheckCancel();

            // Sizes must be final before paging, because GetFreeRowCount and GetFreeColumnCount
            // read them.
            AutoSize(table);

            // Iterators count data rows and columns, excluding header rows and columns.
            int rowIterator = 0;
            bool outYDimension = true, outXDimension = true;
            int startPageNumber = Engine.PageNumber;
            // pageToNumber stays at the first page of the table, while startPageNumber is updated
            // to the first page of each row band.
            int pageToNumber = Engine.PageNumber;

            // Outer loop walks row bands down the table; the inner loop walks column windows
            // across for the current band, each on its own cross page.
            while (rowIterator < table.RowCount - table.HeaderRowCount)
            {
                int colIterator = 0;
                int rowCount = 0;

                outYDimension = true;
                startPageNumber = Engine.PageNumber;
                while (colIterator < (table.ColumnCount - table.HeaderColumnCount))
                {
                    // Every page window starts at x = Shift.
                    Engine.UsedWidth = Shift;
                    Size size = RenderPage(table, rowIterator, colIterator, outYDimension, outXDimension);
                    colIterator += size.Width;
                    // Rows placed by the last window of the band decide how far the band advances.
                    rowCount = size.Height;

                    // More columns remain, so a cross page is opened at the top, and row headings
                    // repeat only when DimensionOnEveryPage is set.
                    if (colIterator < table.ColumnCount - table.HeaderColumnCount)
                    {
                        Engine.NewCrossPage();
                        Engine.UsedHeight = 0;
                        outYDimension = DimensionOnEveryPage;
                    }
                }
                rowIterator += rowCount;
                // After a band, a new cross page at the top is opened when more data rows remain.
                if ((colIterator < (table.ColumnCount - table.HeaderColumnCount)) ||
                    (rowIterator < (table.RowCount - table.HeaderRowCount)))
                {
                    Engine.NewCrossPage();
                    Engine.UsedHeight = 0;
                }
                // Column headings repeat on later bands only when DimensionOnEveryPage is set.
                outXDimension = DimensionOnEveryPage;
            }
            // The argument is the page offset of the last band from the table's first page; a
            // table starting on page 5 whose last band began on page 7 passes 2.
            if (!NewPageAfter)
                Engine.ResetCrossToLastLine(startPageNumber - pageToNumber);
            else
            {
                // With NewPageAfter, cross paging is reset and a new page is started, which is
                // then marked as not clear.
                Engine.ResetCross();
                Engine.NewPage(true);
                Engine.IsClearPage = false;
            }
            Engine.ResetCross();
        }

        /// <summary>
        /// A pivot table cannot host other report controls.
        /// </summary>
        public override bool IsValidChild(ReportControl c)
        {
            return false;
        }

        public override void InitNew()
        {
        }

        /// <summary>
        /// Design-time drawing: the painter is clipped to the band's own size, and the graphics
        /// state is restored in finally so the clip does not leak into later painting even if the
        /// painter throws.
        /// </summary>
        protected override void OnPaint(PaintArguments args)
        {
            base.OnPaint(args);
            System.Drawing.Drawing2D.GraphicsState state =
                args.Graphics.Save();
            try
            {
                args.Graphics.Clip = new Region(new RectangleF(
                                                    PointF.Empty, Size));
                painter.Draw(args, this);
            }
            finally
            {
                args.Graphics.Restore(state);
            }
        }

        /// <summary>
        /// Filter event.
        /// </summary>
        public event PivotFilterEventHandler Filter
        {
            add
            {
                filter = (PivotFilterEventHandler)
                               Delegate.Combine(filter, value);
            }
            remove
            {
                filter = (PivotFilterEventHandler)
                               Delegate.Remove(filter, value);
            }
        }

        /// <summary>
        /// Raises the Filter event.
        /// </summary>
        /// <param name="e">A PivotFilterEventArgs that contains the event data.</param>
        protected virtual void OnFilter(PivotFilterEventArgs e)
        {
            if (filter != null)
                filter(this, e);
        }

        /// <summary>
        /// Per-record filter handed to the data site. PassBy starts true, so with no Filter handler
        /// every record passes; a handler, including the one generated from FilterExpression, can
        /// set it false.
        /// </summary>
        private bool ByPass()
        {
            PivotFilterEventArgs args = new PivotFilterEventArgs();
            args.PassBy = true;
            OnFilter(args);
            return args.PassBy;
        }

        public override void GetScripts(ScriptInfoCollection scripts)
        {
            base.GetScripts(scripts);

            if (filterExpression != string.Empty)
            {
                ScriptInfo scriptInfo = new ScriptInfo();
                scriptInfo.Control = this;
                scriptInfo.EventArgType = typeof(PivotFilterEventArgs);
                scriptInfo.EventDelegateType = typeof(PivotFilterEventHandler);
                scriptInfo.EventName = "Filter";

                CodeStatementCollection statements = new CodeStatementCollection();
                CodeAssignStatement statement = new CodeAssignStatement();
                statement.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma("FilterExpression");
                statement.Left = new CodePropertyReferenceExpression(
                    new CodeArgumentReferenceExpression("e"), "PassBy");
                statement.Right = new CodeSnippetExpression(filterExpression);
                statements.Add(statement);

                scriptInfo.Statements = statements;
                scripts.Add(scriptInfo);
            }

            // One AddFieldValue call is generated per field expression of the X dimensions, the Y
            // dimensions and the facts, in that order.
            if (Layout != null)
            {
                ScriptInfo scriptInfo = new ScriptInfo();
                scriptInfo.Control = this;
                scriptInfo.EventArgType = typeof(CalculateFieldsEventArgs);
                scriptInfo.EventDelegateType = typeof(CalculateFieldsEventHandler);
                scriptInfo.EventName = "CalculateFields";

                CodeStatementCollection statements = new CodeStatementCollection();
                AddCodeStatement(statements, Layout.XDimensions, "XDimensions");
                AddCodeStatement(statements, Layout.YDimensions, "YDimensions");
                AddCodeStatement(statements, Layout.Facts, "Facts");

                scriptInfo.Statements = statements;
                scripts.Add(scriptInfo);
            }
        }

        /// <summary>
        /// Always emits the field's Expression and emits DisplayExpression only when it is not
        /// blank. Each statement is tagged with a property path such as Layout.Facts[0].Expression
        /// for error reporting.
        /// </summary>
        private void AddCodeStatement(CodeStatementCollection statements, FieldsCollection fields, string collectionName)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                string expression = fields[i].Expression;
                statements.Add(GetStatement(expression,
                    string.Format("Layout.{0}[{1}].Expression", collectionName, i)));

                expression = fields[i].DisplayExpression;
                if (expression.Trim().Length != 0)
                    statements.Add(GetStatement(expression,
                    string.Format("Layout.{0}[{1}].DisplayExpression", collectionName, i)));
            }
        }

        /// <summary>
        /// Builds e.AddFieldValue("text", text), using the expression both as a string key and as
        /// compiled code; for Qty*Price it yields e.AddFieldValue("Qty*Price", Qty*Price).
        /// </summary>
        private CodeStatement GetStatement(string expression, string propName)
        {
            CodeMethodReferenceExpression reference =
                new CodeMethodReferenceExpression(
                new CodeArgumentReferenceExpression("e"), "AddFieldValue");

            CodeMethodInvokeExpression invokeExpression =
                new CodeMethodInvokeExpression(reference, new CodeExpression[] { 
                    new CodePrimitiveExpression(expression),
                    new CodeSnippetExpression(expression)
                });

            CodeStatement statement = new CodeExpressionStatement(invokeExpression);
            statement.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma(propName);

            return statement;
        }

        public event CalculateFieldsEventHandler CalculateFields
        {
            add
            {
                calculateFields = (CalculateFieldsEventHandler)
                                  Delegate.Combine(calculateFields, value);
            }
            remove
            {
                calculateFields = (CalculateFieldsEventHandler)
                                  Delegate.Remove(calculateFields, value);
            }
        }

        /// <summary>
        /// No-op when no handler is attached, in which case FieldValues is returned as the args
        /// created it.
        /// </summary>
        protected virtual void OnCalculateFields(CalculateFieldsEventArgs e)
        {
            if (calculateFields != null)
                calculateFields(this, e);
        }

        /// <summary>
        /// Per-record callback handed to the data site: raises CalculateFields with fresh arguments
        /// and returns the values the handlers added through AddFieldValue.
        /// </summary>
        private Hashtable Calculate()
        {
            CalculateFieldsEventArgs args = new CalculateFieldsEventArgs();
            OnCalculateFields(args);
            return args.FieldValues;
        }

        /// <summary>
        /// Gets the value indicating what mode of row height align use.
        /// </summary>
        public enum AutoRowHeightMode
        {
            /// <summary>
            /// Row-height modes used by AutoSize: None keeps the TableCreator heights, Similar
            /// makes all rows equal to the tallest, and Dissimilar keeps each row's measured
            /// height.
            /// </summary>
            None, Similar, Dissimilar
        }

        /// <summary>
        /// Opens the layout dialog on a serialized copy of Layout and reads a new layout back from
        /// the dialog's text only when it closes with OK. The change is reported to the designer
        /// service with old and new values before Layout is replaced.
        /// </summary>
        public override void RunPropertyDesigner(IReportDesignerService service)
        {
            using (LayoutEditorForm editor = new LayoutEditorForm(service))
            {
                StringBuilder sb = new StringBuilder();
                System.IO.StringWriter writer = new System.IO.StringWriter(sb);
                XSerializationManager.Write(Layout, writer);
                editor.NestedFields = NestedFields;
                if (service != null)
                {
                    // Starts from a navigator created without a source, replaced by one over the
                    // named data source when a DataSourceManager is available.
                    DataNavigator nv = DataNavigator.CreateNavigator(null);
                    if (service.DataSourceManager != null)
                        nv = DataNavigator.CreateNavigator(
                            service.DataSourceManager.GetDataSource(DataSource));
                    editor.DataNavigator = nv;
                    editor.DataSource = DataSource;
                }

                editor.DataCubeSettings = sb.ToString();
                if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DataCubeLayout newLayout = (DataCubeLayout)
                        XSerializationManager.Read
                        (new System.IO.StringReader(editor.DataCubeSettings));
                    if (service != null)
                        service.ObjectPropertyChanged(this, "Layout", Layout, newLayout);
                    Layout = newLayout;
                }
            }
        }

    }
    #endregion class PivotTable 

}
