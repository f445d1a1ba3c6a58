using System.Collections.Generic;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.PDF417;
using ZXing.PDF417.Internal;

namespace SysaVel.Framework.Drawing.PDF417BarCode
{
	/// <summary>
	/// Encodes data as a PDF417 symbol (through the ZXing.Net writer): set the data and the
	/// compaction mode, call EncodeData, then read the module matrix, true for a black module.
	/// Changing the mode after encoding makes the matrix be encoded again when it is read.
	/// </summary>
	public class PDF417NetEncoder
	{
		private const int ErrorCorrectionLevel = 2;
		private static readonly Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");

		private byte[] dataMatrix = new byte[0];
		private TypeBarCode typeBarCode = TypeBarCode.TextMode;
		private bool keepBinaryString;
		private bool[,] barcodeMatrix;

		/// <summary>The data to encode, one byte per character (ISO-8859-1).</summary>
		public byte[] DataMatrix
		{
			get { return dataMatrix; }
			set { dataMatrix = value ?? new byte[0]; barcodeMatrix = null; }
		}

		/// <summary>True to encode the bytes as they are (byte compaction) whatever the mode.</summary>
		public bool KeepBinaryString
		{
			get { return keepBinaryString; }
			set { keepBinaryString = value; barcodeMatrix = null; }
		}

		public TypeBarCode TypeBarCode
		{
			get { return typeBarCode; }
			set
			{
				if (typeBarCode != value)
					barcodeMatrix = null;
				typeBarCode = value;
			}
		}

		/// <summary>The modules, [row, column], true for black.</summary>
		public bool[,] BarcodeMatrix
		{
			get
			{
				if (barcodeMatrix == null)
					EncodeData();
				return barcodeMatrix;
			}
		}

		public void EncodeData()
		{
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.PDF417_COMPACTION] = GetCompaction();
			hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel;
			hints[EncodeHintType.PDF417_ASPECT_RATIO] = PDF417AspectRatio.A1;
			hints[EncodeHintType.MARGIN] = 0;
			hints[EncodeHintType.CHARACTER_SET] = "ISO-8859-1";
			// At a requested size of 1 x 1 the writer gives one pixel per module and row.
			BitMatrix bits = new PDF417Writer().encode(latin1.GetString(dataMatrix), BarcodeFormat.PDF_417, 1, 1, hints);
			// A symbol with more rows than modules per row comes back turned a quarter; the turn
			// is found by the start pattern that begins every row.
			for (int turn = 0; turn < 3; turn++)
			{
				int rows = turn == 0 ? bits.Height : bits.Width;
				int cols = turn == 0 ? bits.Width : bits.Height;
				bool[,] matrix = new bool[rows, cols];
				for (int r = 0; r < rows; r++)
					for (int c = 0; c < cols; c++)
						matrix[r, c] = turn == 0 ? bits[c, r] : turn == 1 ? bits[rows - 1 - r, c] : bits[r, cols - 1 - c];
				if (turn == 2 || StartsWithStartPattern(matrix))
				{
					barcodeMatrix = matrix;
					return;
				}
			}
		}

		private static bool StartsWithStartPattern(bool[,] matrix)
		{
			const string start = "11111111010101000";
			if (matrix.GetLength(1) < start.Length)
				return false;
			for (int c = 0; c < start.Length; c++)
				if (matrix[0, c] != (start[c] == '1'))
					return false;
			return true;
		}

		private Compaction GetCompaction()
		{
			if (keepBinaryString)
				return Compaction.BYTE;
			switch (typeBarCode)
			{
				case TypeBarCode.ByteMode:
					return Compaction.BYTE;
				case TypeBarCode.NumericMode:
					return Compaction.NUMERIC;
				default:
					return Compaction.TEXT;
			}
		}
	}
}
