/*
 * Turns the text controls of each selected page into cells of an NPOI HSSF workbook and writes the
 * workbook out. ExportDocument passes each page to WritePage with a row offset. In DocumentOnSheet
 * mode the pages stack down one sheet, while PagePerSheet starts a new sheet at row zero.
 * WritePage maps control edges to rows and columns within Accuracy, and SetValue sets each cell's
 * type from the control's value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Tracing;
using Document = SysaVel.Reporting.DOM.Document;

namespace SysaVel.Reporting.Export.Excel
{
	/// <summary>
	/// Writes a rendered document as an Excel workbook (.xls): the text controls of the pages
	/// become cells, a row for each line of controls and a column for each left edge, on a sheet
	/// per page or all on one sheet. Numbers and dates stay numbers and dates.
	/// </summary>
	[ToolboxBitmap(typeof(ExcelExportFilter))]
	public class ExcelExportFilter : ExportFilter
	{
		/// <summary>Controls whose edges lie closer than this (in document units) share a row or column.</summary>
		private const double Accuracy = 15;

		private ExportMode exportMode = ExportMode.DocumentOnSheet;

		/// <summary>
		/// Registers the factory when the type is first used.
		/// </summary>
		static ExcelExportFilter()
		{
			ExportFilters.Add(ExcelExportFilterFactory.Factory);
		}

		public ExcelExportFilter()
		{
		}

		public ExcelExportFilter(IContainer container)
			: this()
		{
			container.Add(this);
		}

		[DefaultValue(ExportMode.DocumentOnSheet)]
		[Category("Filter Options")]
		public ExportMode ExportMode
		{
			get { return exportMode; }
			set { exportMode = value; }
		}

		protected override void ExportDocument(Document document, string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				ExportDocument(document, stream);
		}

		protected override void ExportDocument(Document document, Stream stream)
		{
			HSSFWorkbook workbook = new HSSFWorkbook();
			// Made once and shared by every date cell of the workbook.
			ICellStyle dateStyle = workbook.CreateCellStyle();
			dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("dd.mm.yyyy");
			ISheet sheet = null;
			int rowOffset = 0;
			int pageNumber = 0;
			foreach (Page page in SelectPages(document.Pages))
			{
				pageNumber++;
				// pageNumber counts selected pages, not document pages: with PagesRange "3-4" the
				// sheets are named "Page 1" and "Page 2".
				if (sheet == null || exportMode == ExportMode.PagePerSheet)
				{
					sheet = workbook.CreateSheet(exportMode == ExportMode.PagePerSheet ? "Page " + pageNumber : (document.Name.Length > 0 ? document.Name : "Report"));
					rowOffset = 0;
				}
				rowOffset = WritePage(sheet, page, rowOffset, dateStyle);
			}
			// With no page selected, an empty sheet is still added so the workbook holds one.
			if (sheet == null)
				workbook.CreateSheet("Report");
			workbook.Write(stream);
		}

		/// <summary>Writes the page's cells from the row offset on; returns the next free row.</summary>
		private int WritePage(ISheet sheet, Page page, int rowOffset, ICellStyle dateStyle)
		{
			List<Cell> cells = Cell.GetCells(page.Controls, Accuracy);
			// A left edge within Accuracy of one already listed joins that column, and sorting
			// makes the column indexes run left to right.
			List<double> columns = new List<double>();
			foreach (Cell cell in cells)
				if (!columns.Exists(delegate(double left) { return Math.Abs(left - cell.Bounds.Left) <= Accuracy; }))
					columns.Add(cell.Bounds.Left);
			columns.Sort();
			// A row opens when a cell's top is more than Accuracy below the first top of the
			// current row: tops 0, 10 and 30 fill rows rowOffset, rowOffset and rowOffset + 1.
			int row = rowOffset - 1;
			double top = double.MinValue;
			foreach (Cell cell in cells)
			{
				if (cell.Bounds.Top - top > Accuracy)
				{
					row++;
					top = cell.Bounds.Top;
				}
				int column = columns.FindIndex(delegate(double left) { return Math.Abs(left - cell.Bounds.Left) <= Accuracy; });
				// Cells in one row reuse its IRow, and two controls mapped to the same row and
				// column share a cell, with the later value winning.
				IRow sheetRow = sheet.GetRow(row) ?? sheet.CreateRow(row);
				ICell sheetCell = sheetRow.GetCell(column) ?? sheetRow.CreateCell(column);
				SetValue(sheetCell, (DOM.TextBox)cell.Control, dateStyle);
				// Width is in 1/256 of a character, taken as 7 pixels (70 pixels gives 2560), and
				// is capped at 255 characters; a column only ever widens.
				int width = (int)Math.Min(255 * 256, Unit.Convert(cell.Bounds.Width, Unit.InternalUnit, Unit.Pixel) * 256 / 7);
				if (sheet.GetColumnWidth(column) < width)
					sheet.SetColumnWidth(column, width);
			}
			return row + 1;
		}

		private static void SetValue(ICell cell, DOM.TextBox textBox, ICellStyle dateStyle)
		{
			// Dates keep the date style and the listed numeric types become doubles; any other
			// value is written as the text box's text.
			object value = textBox.Value;
			if (value is DateTime)
			{
				cell.SetCellValue((DateTime)value);
				cell.CellStyle = dateStyle;
			}
			else if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
				cell.SetCellValue(Convert.ToDouble(value));
			else
				cell.SetCellValue(textBox.GetText());
		}

		public override ExportFilterFactory GetFactory()
		{
			return ExcelExportFilterFactory.Factory;
		}
	}

	/// <summary>Makes Excel export filters.</summary>
	public class ExcelExportFilterFactory : ExportFilterFactory
	{
		public static readonly ExcelExportFilterFactory Factory = new ExcelExportFilterFactory();

		public override string Name
		{
			get { return "Excel"; }
		}

		public override string FileExtension
		{
			get { return "xls"; }
		}

		public override ExportFilter CreateFilter()
		{
			return new ExcelExportFilter();
		}
	}
}
