/*
 * Turns a data cube's pivot result into a rectangular Table of CellInfo values. TableCreator walks
 * the X and Y item trees to their leaves, sizes the grid from the dimension, leaf and fact counts,
 * and writes headers, then data cells. Every cell passes through SetCell, which lets a
 * CellCreatingEventHandler rewrite its text and style before it is stored. Spanning captions are
 * stored once with a positive span, and the cells they cover hold negative offsets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Reporting.Data.Olap;

namespace SysaVel.Reporting.DOM.Olap
{
	/// <summary>
	/// A cell of a pivot table's grid: its text and style, and how far it spans. A cell covered by
	/// another one's span holds negative spans counting back to it and is not valid.
	/// </summary>
	public struct CellInfo
	{
		private readonly string text;
		private readonly string style;
		private readonly int rowSpan;
		private readonly int colSpan;

		/// <summary>
		/// A default-constructed CellInfo has zero spans and so is not valid; Table fills every
		/// cell with 1 by 1 spans.
		/// </summary>
		public CellInfo(string text, string style, int rowSpan, int colSpan)
		{
			this.text = text;
			this.style = style;
			this.rowSpan = rowSpan;
			this.colSpan = colSpan;
		}

		public string Text
		{
			// Null text or style reads as an empty string.
			get { return text ?? string.Empty; }
		}

		public string Style
		{
			get { return style ?? string.Empty; }
		}

		public int RowSpan
		{
			get { return rowSpan; }
		}

		public int ColSpan
		{
			get { return colSpan; }
		}

		public bool IsValid
		{
			get { return rowSpan > 0 && colSpan > 0; }
		}
	}

	/// <summary>The grid of a pivot table: cells, row heights and column widths, with header rows and columns.</summary>
	public class Table
	{
		private readonly CellInfo[,] cells;
		private readonly double[] rowHeights;
		private readonly double[] columnWidths;
		private readonly int headerRowCount;
		private readonly int headerColumnCount;

		public Table(int rowCount, int columnCount, int headerRowCount, int headerColumnCount)
		{
			// Row and column counts come from the height and width arrays, so the grid size is
			// fixed here.
			cells = new CellInfo[rowCount, columnCount];
			rowHeights = new double[rowCount];
			columnWidths = new double[columnCount];
			this.headerRowCount = headerRowCount;
			this.headerColumnCount = headerColumnCount;
			// Every cell starts empty and valid, spanning itself only.
			for (int i = 0; i < rowCount; i++)
				for (int j = 0; j < columnCount; j++)
					cells[i, j] = new CellInfo(string.Empty, string.Empty, 1, 1);
		}

		public CellInfo this[int row, int column]
		{
			get { return cells[row, column]; }
			set { cells[row, column] = value; }
		}

		public int RowCount
		{
			get { return rowHeights.Length; }
		}

		public int ColumnCount
		{
			get { return columnWidths.Length; }
		}

		public int HeaderRowCount
		{
			get { return headerRowCount; }
		}

		public int HeaderColumnCount
		{
			get { return headerColumnCount; }
		}

		public double GetRowHeight(int row)
		{
			return rowHeights[row];
		}

		public void SetRowHeight(int row, double height)
		{
			rowHeights[row] = height;
		}

		public double GetColumnWidth(int column)
		{
			return columnWidths[column];
		}

		public void SetColumnWidth(int column, double width)
		{
			columnWidths[column] = width;
		}

		public double GetRowsHeight(int row, int count)
		{
			double result = 0;
			// The range is cut at the last row: with heights 10, 20 and 30, GetRowsHeight(1, 5)
			// gives 20 + 30 = 50.
			for (int i = row; i < row + count && i < RowCount; i++)
				result += rowHeights[i];
			return result;
		}

		public double GetColumnsWidth(int column, int count)
		{
			double result = 0;
			for (int i = column; i < column + count && i < ColumnCount; i++)
				result += columnWidths[i];
			return result;
		}
	}

	/// <summary>
	/// Lays a cube's result out as a grid: the table caption row, the row of the X dimensions'
	/// captions (one cell over the data columns), a row per X dimension level (and the fact
	/// captions when there are several facts), a column per Y dimension level, then a column per
	/// X leaf and fact and a row per Y leaf.
	/// </summary>
	public class TableCreator
	{
		private readonly DataCube cube;
		private readonly PivotTableStyles styles;
		private readonly CellCreatingEventHandler cellCreating;
		private readonly double rowHeight;
		private readonly bool showCaption;

		public TableCreator(DataCube cube, PivotTableStyles styles, CellCreatingEventHandler cellCreating, double rowHeight, bool showCaption)
		{
			this.cube = cube;
			this.styles = styles;
			this.cellCreating = cellCreating;
			this.rowHeight = rowHeight;
			this.showCaption = showCaption;
		}

		private static void CollectLeaves(FieldItem item, List<FieldItem[]> paths, Stack<FieldItem> path)
		{
			// Only a null child list marks a leaf; an item with an empty child list adds no path.
			if (item.ChildItems == null)
			{
				FieldItem[] p = path.ToArray();
				// Stack.ToArray lists the top first, so the reversal puts the item nearest the
				// root first; the root itself is never pushed.
				Array.Reverse(p);
				paths.Add(p);
				return;
			}
			foreach (FieldItem child in item.ChildItems)
			{
				path.Push(child);
				CollectLeaves(child, paths, path);
				path.Pop();
			}
		}

		private static List<FieldItem[]> GetLeaves(FieldItem root)
		{
			List<FieldItem[]> paths = new List<FieldItem[]>();
			CollectLeaves(root, paths, new Stack<FieldItem>());
			return paths;
		}

		private string CellText(object value)
		{
			return value == null ? string.Empty : value.ToString();
		}

		public Table Create()
		{
			DataPivotTable pivot = cube.PivotTable;
			List<FieldItem[]> xLeaves = GetLeaves(pivot.XRoot);
			List<FieldItem[]> yLeaves = GetLeaves(pivot.YRoot);
			int factCount = cube.Facts.Count;
			// A single fact gets its own caption row only when the cube asks for it.
			bool factCaptions = factCount > 1 || cube.ShowSingleFact;
			// The X dimension caption row is always present; the table caption row is added only
			// when shown.
			int captionRows = (showCaption ? 1 : 0) + 1;
			int xLevels = Math.Max(1, cube.XDimensions.Count);
			// E.g. with the caption shown, two X dimensions and two facts: 2 + 2 + 1 = 5 header
			// rows.
			int headerRows = captionRows + xLevels + (factCaptions ? 1 : 0);
			int headerColumns = Math.Max(1, cube.YDimensions.Count);
			// One data column per X leaf and fact, grouped by leaf: one Y dimension, three X
			// leaves and two facts give 1 + 3 * 2 = 7 columns.
			int columns = headerColumns + xLeaves.Count * factCount;
			Table table = new Table(headerRows + yLeaves.Count, columns, headerRows, headerColumns);
			for (int i = 0; i < table.RowCount; i++)
				table.SetRowHeight(i, rowHeight);
			// Header columns take their Y dimension's width; a data column takes the width of its
			// fact, e.g. column 4 with one header column and two facts gives (4 - 1) % 2 = 1, the
			// second fact.
			for (int j = 0; j < table.ColumnCount; j++)
				table.SetColumnWidth(j, j < headerColumns && j < cube.YDimensions.Count ? cube.YDimensions[j].Width
					: cube.Facts[(j - headerColumns) % Math.Max(1, factCount)].Width);
			if (showCaption)
				SetSpanningCell(table, 0, 0, cube.Caption, styles.TableCaptionStyle);
			List<string> xCaptions = new List<string>();
			foreach (Field field in cube.XDimensions)
				xCaptions.Add(field.Caption);
			// The joined X dimension captions, e.g. "Year / Quarter", span all data columns in the
			// row just above the X levels.
			if (columns > headerColumns)
				SetSpanningCell(table, captionRows - 1, headerColumns, string.Join(" / ", xCaptions.ToArray()), styles.FieldCaptionStyle);
			for (int level = 0; level < cube.YDimensions.Count; level++)
				SetCell(table, headerRows - 1, level, cube.YDimensions[level].Caption, styles.FieldCaptionStyle);
			for (int x = 0; x < xLeaves.Count; x++)
				for (int f = 0; f < factCount; f++)
				{
					int column = headerColumns + x * factCount + f;
					FieldItem[] path = xLeaves[x];
					// A path shorter than the level count leaves the lower header cells empty; a
					// total leaf styles the whole header column as a total.
					for (int level = 0; level < xLevels; level++)
						SetCell(table, captionRows + level, column, level < path.Length ? CellText(path[level].DisplayValue) : string.Empty,
							path[path.Length - 1].Value is FieldItem.TotalValue ? styles.TotalStyle : styles.XDimensionStyle);
					if (factCaptions)
						SetCell(table, headerRows - 1, column, cube.Facts[f].Caption, styles.FieldCaptionStyle);
				}
			for (int y = 0; y < yLeaves.Count; y++)
			{
				int row = headerRows + y;
				FieldItem[] path = yLeaves[y];
				bool total = path[path.Length - 1].Value is FieldItem.TotalValue;
				for (int level = 0; level < headerColumns; level++)
					SetCell(table, row, level, level < path.Length ? CellText(path[level].DisplayValue) : string.Empty,
						total ? styles.TotalStyle : styles.YDimensionStyle);
				for (int x = 0; x < xLeaves.Count; x++)
					for (int f = 0; f < factCount; f++)
					{
						Field fact = cube.Facts[f];
						FieldItem[] xPath = xLeaves[x];
						// The value is read at the Y leaf's index and the X leaf's index in that
						// fact's table.
						object value = pivot.GetTable(fact).GetValue(path[path.Length - 1].Index, xPath[xPath.Length - 1].Index);
						bool anyTotal = total || xPath[xPath.Length - 1].Value is FieldItem.TotalValue;
						SetCell(table, row, headerColumns + x * factCount + f, fact.ValueToString(value, cube.ShowZeroValues),
							anyTotal ? styles.GroupTotalStyle : y % 2 == 0 ? styles.EvenRowFactStyle : styles.OddRowFactStyle);
					}
			}
			return table;
		}

		/// <summary>A cell from the column to the last one; the cells it covers count back to it.</summary>
		private void SetSpanningCell(Table table, int row, int column, string text, string style)
		{
			// Only the first cell passes through the event; the covered cells copy its final text
			// and style.
			SetCell(table, row, column, text, style);
			CellInfo cell = table[row, column];
			table[row, column] = new CellInfo(cell.Text, cell.Style, 1, table.ColumnCount - column);
			for (int j = column + 1; j < table.ColumnCount; j++)
				table[row, j] = new CellInfo(cell.Text, cell.Style, -1, -(j - column));
		}

		private void SetCell(Table table, int row, int column, string text, string style)
		{
			CellCreatingEventArgs e = new CellCreatingEventArgs(row, column, text, style);
			if (cellCreating != null)
				cellCreating(this, e);
			// Text and style come from the event arguments, as the handler may have changed them;
			// the spans are always 1 by 1 here.
			table[row, column] = new CellInfo(e.Text, e.Style, 1, 1);
		}
	}

	/// <summary>Draws a pivot table in the template: its frame and the captions of its fields.</summary>
	public class PivotTablePainter
	{
		public void Draw(PaintArguments args, PivotTable pivotTable)
		{
			// Design-time view only: a dotted gray frame over the table's size with one centered
			// line naming the table and its fields.
			VectorRectangle bounds = new VectorRectangle(Vector.Empty, pivotTable.Size);
			args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Dot, Color.Gray, 3), bounds);
			List<string> captions = new List<string>();
			// Captions are listed in X dimension, Y dimension, then fact order.
			foreach (FieldsCollection fields in new FieldsCollection[] { pivotTable.Layout.XDimensions, pivotTable.Layout.YDimensions, pivotTable.Layout.Facts })
				foreach (Field field in fields)
					captions.Add(field.Caption);
			using (Font font = new Font("Arial", 8))
				args.Stream.DrawText(pivotTable.Name + ": " + string.Join(", ", captions.ToArray()), font, new SolidFill(Color.Gray),
					bounds, ContentAlignment.MiddleCenter);
		}
	}

	/// <summary>Lets a script change the text and style of a cell as the pivot table is laid out.</summary>
	public class CellCreatingEventArgs : EventArgs
	{
		private readonly int row;
		private readonly int column;
		private string text;
		private string style;

		/// <summary>
		/// Row and column are fixed; a handler may replace only the text and style.
		/// </summary>
		public CellCreatingEventArgs(int row, int column, string text, string style)
		{
			this.row = row;
			this.column = column;
			this.text = text;
			this.style = style;
		}

		public int Row
		{
			get { return row; }
		}

		public int Column
		{
			get { return column; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string Style
		{
			get { return style; }
			set { style = value; }
		}
	}

	/// <summary>Lets the filter script leave a record out of the pivot table.</summary>
	public class PivotFilterEventArgs : EventArgs
	{
		/// <summary>
		/// Starts true, so a record stays in unless a handler clears the flag.
		/// </summary>
		private bool passBy = true;

		public bool PassBy
		{
			get { return passBy; }
			set { passBy = value; }
		}
	}

	/// <summary>Collects the values of the field expressions for the current record.</summary>
	public class CalculateFieldsEventArgs : EventArgs
	{
		private readonly Hashtable fieldValues = new Hashtable();

		public Hashtable FieldValues
		{
			get { return fieldValues; }
		}

		public void AddFieldValue(string expression, object value)
		{
			// Keyed by expression text, so a repeated expression overwrites the earlier value; a
			// null expression is rejected by Hashtable.
			fieldValues[expression] = value;
		}
	}
}
