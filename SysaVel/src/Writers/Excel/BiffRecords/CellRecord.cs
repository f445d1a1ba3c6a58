namespace SysaVel.Writers.Excel.BiffRecords
{
	/// <summary>A BIFF record about one cell: its type code, its row and column, and its format.</summary>
	internal abstract class CellRecord
	{
		private readonly int row;
		private readonly int col;
		private readonly int formatIndex;

		protected CellRecord(int row, int col, int formatIndex)
		{
			this.row = row;
			this.col = col;
			this.formatIndex = formatIndex;
		}

		/// <summary>The BIFF record type code.</summary>
		public abstract int IdRecord { get; }

		public int Row { get { return row; } }
		public int Col { get { return col; } }
		public int FormatIndex { get { return formatIndex; } }
	}
}
