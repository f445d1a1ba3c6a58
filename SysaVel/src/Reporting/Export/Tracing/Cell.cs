using System.Collections;
using System.Collections.Generic;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Export.Tracing
{
	/// <summary>A control of a rendered page seen as a cell of a grid: its box and what it shows.</summary>
	internal class Cell
	{
		private readonly VectorRectangle bounds;
		private readonly ReportControl control;

		public Cell(ReportControl control)
		{
			this.control = control;
			bounds = control.Bounds.GetPositiveRectangle();
		}

		public VectorRectangle Bounds
		{
			get { return bounds; }
		}

		public ReportControl Control
		{
			get { return control; }
		}

		/// <summary>The cells of the page's text controls, top to bottom and left to right.</summary>
		public static List<Cell> GetCells(IEnumerable controls, double accuracy)
		{
			ArrayList cells = new ArrayList();
			foreach (ReportControl control in controls)
				if (control.Visible && control is TextBox)
					cells.Add(new Cell(control));
			cells.Sort(new CellComparer(accuracy));
			List<Cell> result = new List<Cell>();
			foreach (Cell cell in cells)
				result.Add(cell);
			return result;
		}
	}
}
