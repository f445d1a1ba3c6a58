/*
 * Cell record with only row, column and format index, no value.
 */
namespace SysaVel.Writers.Excel.BiffRecords
{
	internal class BlankCellRecord : CellRecord
	{
		public override int IdRecord 
		{
			// Record type identifier; 513 is 0x0201.
			get { return 513; }
		}

		public BlankCellRecord( int row, int col, int formatIndex ) : base( row, col, formatIndex )
		{
		}
	}
}
