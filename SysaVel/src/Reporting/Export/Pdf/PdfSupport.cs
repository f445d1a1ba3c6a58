using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf.Writer;
using Font = iTextSharp.text.Font;
using Image = System.Drawing.Image;
using PdfWriter = SysaVel.Reporting.Export.Pdf.Writer.PdfWriter;
using Rectangle = iTextSharp.text.Rectangle;

namespace SysaVel.Reporting.Export.Pdf
{
	/// <summary>The protection of a PDF file.</summary>
	public enum SecurityLevel
	{
		None = 0,
		Low40RC4 = 1,
		High128RC4 = 2
	}

	/// <summary>The options a PDF export runs with.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PdfExportOptions
	{
		public PdfExportOptions()
		{
			EmbedFonts = true;
			EmbedPrivateCharacters = true;
			ImageQuality = 100;
			ImageResolution = 96;
			KeepOriginalImageResolutionAndQuality = true;
			UserPassword = string.Empty;
			ChangePermissionsPassword = string.Empty;
			PagesRange = string.Empty;
		}

		public bool Compress { get; set; }
		public bool EmbedFonts { get; set; }
		public bool EmbedPrivateCharacters { get; set; }
		public int ImageResolution { get; set; }
		public int ImageQuality { get; set; }
		public bool KeepOriginalImageResolutionAndQuality { get; set; }
		public SecurityLevel SecurityLevel { get; set; }
		public bool AllowPrinting { get; set; }
		public bool AllowCommenting { get; set; }
		public bool AllowChangingDocument { get; set; }
		public bool AllowCopyingContent { get; set; }
		public string UserPassword { get; set; }
		public string ChangePermissionsPassword { get; set; }
		public string PagesRange { get; set; }
		/// <summary>Whether equal pictures share one image resource in the file.</summary>
		public bool ReuseImage { get; set; }
	}

	/// <summary>Makes PDF export filters.</summary>
	public class PdfExportFilterFactory : ExportFilterFactory
	{
		public static readonly PdfExportFilterFactory Factory = new PdfExportFilterFactory();

		public override string Name
		{
			get { return "PDF"; }
		}

		public override string FileExtension
		{
			get { return "pdf"; }
		}

		public override ExportFilter CreateFilter()
		{
			return new PdfExportFilter();
		}
	}

	/// <summary>The options dialog of the PDF export: the options in a property grid.</summary>
	public class PdfOptionsDialog : Form
	{
		public PdfOptionsDialog(PdfExportOptions options)
		{
			Text = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Export.Pdf.PdfOptionsDialog", "Caption", "PDF options");
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(400, 420);
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = options;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 36;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			Button cancel = new Button();
			cancel.Text = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Reporting.Export.Pdf.PdfOptionsDialog", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(grid);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}

	/// <summary>
	/// Writes a control of a rendered page into the PDF document. The base draws the control as
	/// a picture (painted through GDI+); adapters of the known controls draw them as PDF content.
	/// </summary>
	public abstract class PdfAdapter : IDisposable
	{
		/// <summary>The resolution a control drawn as a picture is drawn at.</summary>
		private const float RasterDpi = 200f;

		protected readonly ReportControl _control;

		protected PdfAdapter(ReportControl control)
		{
			_control = control;
		}

		/// <summary>The control's corner in points from the page's top left corner.</summary>
		protected PointF Location
		{
			get
			{
				return new PointF((float)Unit.Convert(_control.Location.X, Unit.InternalUnit, Unit.Point),
					(float)Unit.Convert(_control.Location.Y, Unit.InternalUnit, Unit.Point));
			}
		}

		/// <summary>The control's box in PDF coordinates (from the page's bottom left corner, in points).</summary>
		protected Rectangle GetPdfRectangle(PdfContentByte cb, VectorRectangle area)
		{
			float pageHeight = cb.PdfDocument.PageSize.Height;
			float x = (float)Unit.Convert(_control.Location.X + area.X, Unit.InternalUnit, Unit.Point);
			float top = pageHeight - (float)Unit.Convert(_control.Location.Y + area.Y, Unit.InternalUnit, Unit.Point);
			float width = (float)Unit.Convert(area.Width, Unit.InternalUnit, Unit.Point);
			float height = (float)Unit.Convert(area.Height, Unit.InternalUnit, Unit.Point);
			return new Rectangle(x, top - height, x + width, top);
		}

		/// <summary>Writes the control: what lies under its content, the content, what lies over it.</summary>
		public void Render(PdfWriter writer, PdfExportOptions options)
		{
			if (!_control.Visible)
				return;
			RenderBackground(writer, options);
			RenderContent(writer, options);
			RenderForeground(writer, options);
		}

		protected virtual void RenderBackground(PdfWriter writer, PdfExportOptions options)
		{
		}

		protected virtual void RenderForeground(PdfWriter writer, PdfExportOptions options)
		{
		}

		/// <summary>Draws the control as a picture of what it paints.</summary>
		public virtual void RenderContent(PdfWriter writer, PdfExportOptions options)
		{
			RenderRaster(writer, new VectorRectangle(Vector.Empty, _control.Size), delegate(PaintArguments args) { _control.Paint(args); }, true);
		}

		/// <summary>Paints the area of the control into a picture and places it on the page.</summary>
		protected void RenderRaster(PdfWriter writer, VectorRectangle area, Action<PaintArguments> paint, bool translate)
		{
			int width = (int)Math.Ceiling(Unit.Convert(area.Width, Unit.InternalUnit, Unit.Inch) * RasterDpi);
			int height = (int)Math.Ceiling(Unit.Convert(area.Height, Unit.InternalUnit, Unit.Inch) * RasterDpi);
			if (width <= 0 || height <= 0)
				return;
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				bitmap.SetResolution(RasterDpi, RasterDpi);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					GDIPlusStream stream = new GDIPlusStream(graphics);
					using (Matrix matrix = new Matrix())
					{
						matrix.Translate((float)(-area.X - (translate ? _control.Location.X : 0)), (float)(-area.Y - (translate ? _control.Location.Y : 0)));
						stream.Transform(matrix);
					}
					paint(new PaintArguments(stream, new VectorRectangle(area.X, area.Y, area.Width, area.Height)));
				}
				PdfContentByte cb = writer.Writer.DirectContent;
				Rectangle r = GetPdfRectangle(cb, area);
				iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(ToPng(bitmap));
				image.ScaleAbsolute(r.Width, r.Height);
				image.SetAbsolutePosition(r.Left, r.Bottom);
				cb.AddImage(image);
			}
		}

		private static byte[] ToPng(Image image)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				image.Save(stream, ImageFormat.Png);
				return stream.ToArray();
			}
		}

		/// <summary>The picture as a PDF image: as it is, or as a JPEG of the options' quality when the original is not to be kept.</summary>
		protected iTextSharp.text.Image ConvertImage(Image image, PdfExportOptions options)
		{
			if (options.KeepOriginalImageResolutionAndQuality)
				return iTextSharp.text.Image.GetInstance(ToPng(image));
			ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), delegate(ImageCodecInfo codec) { return codec.FormatID == ImageFormat.Jpeg.Guid; });
			using (MemoryStream stream = new MemoryStream())
			using (EncoderParameters parameters = new EncoderParameters(1))
			{
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)options.ImageQuality);
				image.Save(stream, jpeg, parameters);
				return iTextSharp.text.Image.GetInstance(stream.ToArray());
			}
		}

		public virtual void Dispose()
		{
		}
	}

	/// <summary>Writes any report control, as a picture of what it paints.</summary>
	public class ReportControlPdfAdapter : PdfAdapter
	{
		public ReportControlPdfAdapter(ReportControl control)
			: base(control)
		{
		}
	}

	/// <summary>Writes a box: its fill and border as PDF content, then its content (by default as a picture).</summary>
	public class BoxPdfAdapter : PdfAdapter
	{
		public BoxPdfAdapter(ReportControl control)
			: base(control)
		{
		}

		/// <summary>A solid fill as a filled rectangle, other fills as a picture.</summary>
		protected override void RenderBackground(PdfWriter writer, PdfExportOptions options)
		{
			Box box = _control as Box;
			Fill fill = box == null ? null : box.GetActualFill();
			if (Fill.IsNullOrEmpty(fill))
				return;
			VectorRectangle bounds = new VectorRectangle(Vector.Empty, _control.Size);
			SolidFill solid = fill as SolidFill;
			if (solid == null)
			{
				RenderRaster(writer, bounds, delegate(PaintArguments args) { args.Stream.FillRectangle(fill, bounds); }, false);
				return;
			}
			PdfContentByte cb = writer.Writer.DirectContent;
			Rectangle r = GetPdfRectangle(cb, bounds);
			cb.SaveState();
			SetFillColor(cb, solid.Color);
			cb.Rectangle(r.Left, r.Bottom, r.Width, r.Height);
			cb.Fill();
			cb.RestoreState();
		}

		internal static void SetFillColor(PdfContentByte cb, System.Drawing.Color color)
		{
			cb.SetColorFill(new BaseColor(color.R, color.G, color.B));
			if (color.A < 255)
			{
				PdfGState state = new PdfGState();
				state.FillOpacity = color.A / 255f;
				cb.SetGState(state);
			}
		}

		/// <summary>The lines of the border.</summary>
		protected override void RenderForeground(PdfWriter writer, PdfExportOptions options)
		{
			Box box = _control as Box;
			Border border = box == null ? null : box.GetActualBorder();
			if (border == null)
				return;
			PdfContentByte cb = writer.Writer.DirectContent;
			Rectangle r = GetPdfRectangle(cb, new VectorRectangle(Vector.Empty, _control.Size));
			DrawLine(cb, border.TopLine, r.Left, r.Top, r.Right, r.Top);
			DrawLine(cb, border.BottomLine, r.Left, r.Bottom, r.Right, r.Bottom);
			DrawLine(cb, border.LeftLine, r.Left, r.Top, r.Left, r.Bottom);
			DrawLine(cb, border.RightLine, r.Right, r.Top, r.Right, r.Bottom);
		}

		private static void DrawLine(PdfContentByte cb, BorderLine line, float x1, float y1, float x2, float y2)
		{
			if (line == null || line.Style == LineStyle.None || line.Width <= 0)
				return;
			cb.SaveState();
			SetStroke(cb, line.Style, line.Color, line.Width);
			cb.MoveTo(x1, y1);
			cb.LineTo(x2, y2);
			cb.Stroke();
			cb.RestoreState();
		}

		/// <summary>Sets the colour, width (given in document units) and dash pattern lines are drawn with.</summary>
		internal static void SetStroke(PdfContentByte cb, LineStyle style, System.Drawing.Color color, double width)
		{
			float points = (float)Unit.Convert(width, Unit.InternalUnit, Unit.Point);
			cb.SetLineWidth(points);
			cb.SetColorStroke(new BaseColor(color.R, color.G, color.B));
			switch (style)
			{
				case LineStyle.Dash:
					cb.SetLineDash(3 * points, 1 * points, 0);
					break;
				case LineStyle.Dot:
					cb.SetLineDash(points, points, 0);
					break;
				case LineStyle.DashDot:
				case LineStyle.DashDotDot:
					cb.SetLineDash(new float[] { 3 * points, points, points, points }, 0);
					break;
			}
		}

		public override void RenderContent(PdfWriter writer, PdfExportOptions options)
		{
			Box box = _control as Box;
			if (box == null)
			{
				base.RenderContent(writer, options);
				return;
			}
			RenderBoxContent(writer, box, options);
		}

		/// <summary>Draws the content of a box not known to any adapter as a picture of it.</summary>
		protected virtual void RenderBoxContent(PdfWriter writer, Box box, PdfExportOptions options)
		{
			RenderRaster(writer, box.ContentRectangle, delegate(PaintArguments args) { box.PaintContentTo(args); }, false);
		}
	}
}
