/*
 * Draws its text code as a barcode image, made by the ZXing BarcodeWriter at the size of the box's
 * content area. CodeType picks the symbology. PaintContent converts the content size to pixels and
 * asks CreateImage for a bitmap. PopulateProperties copies the code and the type into produced
 * copies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using ZXing;
using ZXing.Common;

namespace SysaVel.Reporting.DOM
{
	/// <summary>The symbologies a <see cref="BarCode"/> draws.</summary>
	public enum BarCodeType
	{
		QRCode = 0,
		PDF417 = 1,
		Code128 = 2,
		Code39 = 3,
		EAN13 = 4,
		DataMatrix = 5
	}

	/// <summary>A box drawing its code (usually bound to data) as a barcode image.</summary>
	[DefaultBindingProperty("Code")]
	[ToolboxImage(typeof(BarCode))]
	public class BarCode : Box
	{
		/// <summary>
		/// Never null: the setter turns null into an empty string, which CreateImage treats as
		/// nothing to draw.
		/// </summary>
		private string code = string.Empty;
		private BarCodeType codeType = BarCodeType.QRCode;

		[XSerializable]
		[DefaultValue("")]
		[Category("Data")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "BarCode.Code", "Determines the text the barcode encodes.")]
		public string Code
		{
			get { return code; }
			set { code = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue(BarCodeType.QRCode)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "BarCode.CodeType", "Determines the symbology of the barcode.")]
		public BarCodeType CodeType
		{
			get { return codeType; }
			set { codeType = value; }
		}

		/// <summary>The barcode as an image of about the given size in pixels, or null when there is no code.</summary>
		public Bitmap CreateImage(int width, int height)
		{
			if (code.Length == 0)
				return null;
			BarcodeWriter writer = new BarcodeWriter();
			// Each BarCodeType maps to the writer's format by name; any value not listed,
			// DataMatrix included, becomes DATA_MATRIX.
			writer.Format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), codeType == BarCodeType.QRCode ? "QR_CODE"
				: codeType == BarCodeType.PDF417 ? "PDF_417" : codeType == BarCodeType.Code128 ? "CODE_128"
				: codeType == BarCodeType.Code39 ? "CODE_39" : codeType == BarCodeType.EAN13 ? "EAN_13" : "DATA_MATRIX");
			// Sizes below 1 are raised to 1 and the margin is 0, so the symbol fills the requested
			// area.
			writer.Options = new EncodingOptions { Width = Math.Max(1, width), Height = Math.Max(1, height), Margin = 0 };
			return writer.Write(code);
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			// The content size is converted to pixels and truncated; the bitmap is stretched back
			// over the content rectangle and disposed after drawing.
			Vector pixels = ((Vector)contentRectangle.Size).ConvertUnits(Unit.InternalUnit, Unit.Pixel);
			using (Bitmap image = CreateImage((int)pixels.X, (int)pixels.Y))
			{
				if (image != null)
					args.Stream.DrawImage(image, contentRectangle, new VectorRectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
			}
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			BarCode barCode = (BarCode)production;
			barCode.code = code;
			barCode.codeType = codeType;
		}
	}
}
