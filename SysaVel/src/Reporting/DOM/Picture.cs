/*
 * Defines a report picture element that holds an image, an alignment and a size mode, and paints
 * it inside the element's content rectangle. In the designer, a file dialog, whose filter is built
 * from the image editors that are found, loads the chosen file into an image and hands the
 * property change to the designer service. Painting measures the image at 300 units per inch and
 * places it by alignment; a rotation that is not a multiple of 180 degrees swaps the content width
 * and height. Each size mode picks the target rectangle, and AutoSize resizes the element itself.
 * Rendering copies the three properties into a fresh Picture that is added to the production page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Designer;
using Math = System.Math;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// Represents a picture element.
	/// </summary>
	[DefaultBindingProperty("Image")]
	[ToolboxImage(typeof(Picture))]
	public class Picture : Box
	{
		#region Fields

		/// <summary>
		/// A null image makes PaintContent draw nothing and makes CalculateSize return
		/// ContentRectangle unchanged.
		/// </summary>
		private Image image;
		private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
		private PictureSizeMode sizeMode = PictureSizeMode.Stretch;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the image that is displayed by control.
		/// </summary>
		[XSerializable, ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "Picture.Image", "Determines the image.")]
		[Editor(typeof(ImageEditor), typeof(UITypeEditor)), Category("Appearance"), DefaultValue(null)]
		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		/// <summary>
		/// Gets or sets the image alignment.
		/// </summary>
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "Picture.ImageAlign", "Indicates the image alignment.")]
		[DefaultValue(ContentAlignment.MiddleCenter), ReportBindable, XSerializable]
		public ContentAlignment ImageAlign
		{
			get { return imageAlign; }
			set { imageAlign = value; }
		}

		/// <summary>
		/// Gets or sets how the image is scalend within the bounds of the picture.
		/// </summary>
		[Category("Appearance"), XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "Picture.SizeMode", "Indicates the picture scaling mode.")]
		[ReportBindable]
		[DefaultValue(PictureSizeMode.Stretch)]
		public PictureSizeMode SizeMode
		{
			get { return sizeMode; }
			set { sizeMode = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows a designer dialog for control settings customize.
		/// </summary>
		/// <param name="service">Designer services.</param>
		public override void RunPropertyDesigner(IReportDesignerService service)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = new FilterString().GetFilterString();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
					using (BinaryReader fr = new BinaryReader(fs))
					{
						// The whole file is copied into memory, so the file stream can close at
						// the end of the using block while the decoded image still has a stream to
						// read from.
						MemoryStream ms = new MemoryStream(fr.ReadBytes((int)fs.Length));
						try
						{
							// Any failure to decode the bytes lands in the catch below, and Image
							// keeps its previous value.
							Image img = Image.FromStream(ms);
							if (service != null)
								service.AddCommand(new ChangePropertyCommand(this, "Image", img, Image));
							Image = img;
						}
						catch (Exception)
						{
							 // The caption and message come from the current language, and each
							 // call falls back to its default text.
							 string caption = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ExceptionDialog", "Error", "Error");
							 string message = Language.CurrentLanguage.GetString("Common.Exceptions", "ArgumentHasInvalidFormat", "ArgumentHasInvalidFormat", "Image");
							 MessageBox.Show(message, caption,
								 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the image size, taking into account image resolution.
		/// </summary>
		public Vector GetImageSize()
		{
			// Requires Image to be non-null; PaintContent and CalculateSize check it first. The
			// physical size is divided by DPI to get inches, then scaled to 300 units per inch.
			// For example, 600x300 pixels at 96 DPI give 6.25x3.125 inches, which is 1875x937.5.
			Vector imageSize = (Vector)Image.PhysicalDimension;
			imageSize.X /= Image.HorizontalResolution;
			imageSize.Y /= Image.VerticalResolution;
			imageSize *= 300.0;
			return imageSize;
		}

		/// <summary>
		/// Returns the image position.
		/// </summary>
		public Vector GetImagePosition()
		{
			return GetImagePosition(1);
		}

		/// <summary>
		/// Returns the image position.
		/// </summary>
		public Vector GetImagePosition(double scale)
		{
			Vector pos = new Vector();
			Vector imageSize = GetImageSize();
			imageSize *= scale;
			// Example: with MiddleCenter, content at (0,0) of size 2000x1000 and an image of
			// 1875x937.5 at scale 1, the position is ((2000-1875)/2, (1000-937.5)/2) = (62.5,
			// 31.25).
			switch (ImageAlign)
			{
				case ContentAlignment.BottomCenter:
					// Any angle that is not a multiple of 180 takes the else branch, which
					// measures horizontal space against ContentRectangle.Height and vertical space
					// against Width.
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Width - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y + ContentRectangle.Height - imageSize.Height;
					}
					else
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Height - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y + ContentRectangle.Width - imageSize.Height;
					}
					break;

				case ContentAlignment.BottomLeft:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X;
						pos.Y = ContentRectangle.Y + ContentRectangle.Height - imageSize.Height;
					}
					else
					{
						pos.X = ContentRectangle.X;
						pos.Y = ContentRectangle.Y + ContentRectangle.Width - imageSize.Height;
					}
					break;

				case ContentAlignment.BottomRight:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + ContentRectangle.Width - imageSize.Width;
						pos.Y = ContentRectangle.Y + ContentRectangle.Height - imageSize.Height;
					}
					else
					{
						pos.X = ContentRectangle.X + ContentRectangle.Height - imageSize.Width;
						pos.Y = ContentRectangle.Y + ContentRectangle.Width - imageSize.Height;
					}
					break;

				case ContentAlignment.MiddleCenter:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Width - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Height - imageSize.Height) / 2;
					}
					else
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Height - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Width - imageSize.Height) / 2;
					}
					break;

				case ContentAlignment.MiddleLeft:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Height - imageSize.Height) / 2;
					}
					else
					{
						pos.X = ContentRectangle.X;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Width - imageSize.Height) / 2;
					}
					break;

				case ContentAlignment.MiddleRight:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + ContentRectangle.Width - imageSize.Width;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Height - imageSize.Height) / 2;
					}
					else
					{
						pos.X = ContentRectangle.X + ContentRectangle.Height - imageSize.Width;
						pos.Y = ContentRectangle.Y + (ContentRectangle.Width - imageSize.Height) / 2;
					}
					break;

				case ContentAlignment.TopCenter:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Width - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y;
					}
					else
					{
						pos.X = ContentRectangle.X + (ContentRectangle.Height - imageSize.Width) / 2;
						pos.Y = ContentRectangle.Y;
					}
					break;

				// TopLeft has no rotated branch because both layouts place the image at the
				// content origin.
				case ContentAlignment.TopLeft:
					pos.X = ContentRectangle.X;
					pos.Y = ContentRectangle.Y;
					break;

				case ContentAlignment.TopRight:
					if (Angle % 180 == 0)
					{
						pos.X = ContentRectangle.X + ContentRectangle.Width - imageSize.Width;
						pos.Y = ContentRectangle.Y;
					}
					else
					{
						pos.X = ContentRectangle.X + ContentRectangle.Height - imageSize.Width;
						pos.Y = ContentRectangle.Y;
					}
					break;
			}
			return pos;
		}

		/// <summary>
		/// Preserving aspect ratio image vector v to  bounuds.
		/// </summary>
		/// <param name="v">Vector desined scales.</param>
		/// <param name="bounnds">Bounuds to.</param>
		private Vector GetMaintainRatio(Vector v, Vector bounnds)
		{
			// Each axis ratio is bounds divided by size, and the smaller one is applied to both
			// axes. Example: v (400,200) in bounds (1000,1000) gives ratios 2.5 and 5, so the
			// result is (1000,500). A zero component leaves its ratio at 0, so the minimum is 0
			// whenever the other ratio is positive or zero, and the result collapses to a zero
			// vector.
			double ratioW = 0.0;
			if (v.X != 0.0)
				ratioW = bounnds.X/v.X;

			double ratioH = 0.0;
			if (v.Y != 0.0)
				ratioH = bounnds.Y / v.Y;

			double ratio = Math.Min(ratioW, ratioH);

			return new Vector(v.X*ratio , v.Y*ratio);
		}

		/// <summary>
		/// Returns the same minimum ratio as GetMaintainRatio without applying it. PaintContent
		/// passes it to GetImagePosition so the image is aligned at its scaled size.
		/// </summary>
		private double GetScaleRatio(Vector v, Vector bounnds)
		{
			double ratioW = 0.0;
			if (v.X != 0.0)
				ratioW = bounnds.X / v.X;

			double ratioH = 0.0;
			if (v.Y != 0.0)
				ratioH = bounnds.Y / v.Y;

			double ratio = Math.Min(ratioW, ratioH);

			return ratio;
		}

		/// <summary>
		/// Paints a <see cref="Picture"/>.
		/// </summary>
		/// <param name="args">Paint arguments.</param>
		/// <param name="contentRectangle">Bounding rectangle of the content.</param>
		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			// The field is checked here because GetImageSize and GetImagePosition read Image
			// without a null check.
			if (image == null)
				return;

			VectorRectangle rect = VectorRectangle.Empty;

			switch (sizeMode)
			{
				// Stretch fills the whole content rectangle, so the aspect ratio is not kept and
				// the alignment is ignored.
				case PictureSizeMode.Stretch:
					rect = (VectorRectangle)contentRectangle;
					break;

				// The position comes from the resolution-based size times the ratio, while the
				// drawn size comes from the pixel size converted to internal units and fitted to
				// the content size.
				case PictureSizeMode.Uniform:
					Vector v = new Vector(image.Size);
					v = v.ConvertUnits(Unit.Pixel, Unit.InternalUnit);
					double ratio = GetScaleRatio(v, (Vector)contentRectangle.Size);
					Vector imagePosition = GetImagePosition(ratio);

					Vector imageSize = new Vector(image.Size);
					imageSize = imageSize.ConvertUnits(Unit.Pixel, Unit.InternalUnit);
					Vector cvi = GetMaintainRatio(imageSize, (Vector)contentRectangle.Size);


					rect = new VectorRectangle(imagePosition, cvi);
					break;

				case PictureSizeMode.Normal:
					rect = new VectorRectangle(GetImagePosition(), GetImageSize());
					break;

				// The element Size becomes the image size plus the margins, with width and height
				// swapped at 90 or 270 degrees, and the rectangle is then computed again from the
				// resized element.
				case PictureSizeMode.AutoSize:
					rect = new VectorRectangle(GetImagePosition(), GetImageSize());
					if (Angle % 180 == 90)
						Size = new Vector(rect.Height + Margins.Left + Margins.Right, rect.Width + Margins.Top + Margins.Bottom);
					else
						Size = new Vector(rect.Width + Margins.Left + Margins.Right, rect.Height + Margins.Top + Margins.Bottom);
					rect = new VectorRectangle(GetImagePosition(), GetImageSize());
					contentRectangle = (RectangleF)ContentRectangle;
					break;
			}
			// A rectangle under 0.001 on either side is skipped. This covers a Uniform fit that
			// collapsed to zero.
			if (Math.Abs(rect.Width) > 0.001 && Math.Abs(rect.Height) > 0.001)
			{
				Graphics g = args.Graphics;
				// Only Stretch and Uniform are clipped to the intersection of the target rectangle
				// and the content rectangle; Normal and AutoSize draw the image at its full size
				// without clipping.
				if (sizeMode != PictureSizeMode.AutoSize && sizeMode != PictureSizeMode.Normal)
				{
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					path.AddRectangle((RectangleF)rect);
					g.SetClip(path);
					g.IntersectClip(contentRectangle);
				}
				// A clone is drawn and disposed afterwards, so the Image field itself is never
				// handed to DrawImage.
				using (Image viewImage = (Image)image.Clone())
				{
					// An ExternalException raised by GDI+ while drawing is swallowed, so painting
					// of the report goes on.
					try
					{
						g.DrawImage(viewImage, (RectangleF)rect);
						g.ResetClip();
					}
					catch(System.Runtime.InteropServices.ExternalException)
					{}
				}
			}
		}

		private VectorRectangle CalculateSize()
		{
			// This mirrors the AutoSize branch of PaintContent, so the element can be resized
			// without painting. In every other case, or with no image, the current
			// ContentRectangle is returned as it is.
			if (sizeMode == PictureSizeMode.AutoSize && image != null)
			{
				VectorRectangle retVal = new VectorRectangle(GetImagePosition(), GetImageSize());
				// As in PaintContent, width and height are swapped at 90 or 270 degrees.
				if (Angle % 180 == 90)
					Size = new Vector(retVal.Height + Margins.Left + Margins.Right,
									  retVal.Width + Margins.Top + Margins.Bottom);
				else
					Size = new Vector(retVal.Width + Margins.Left + Margins.Right,
									  retVal.Height + Margins.Top + Margins.Bottom);
				return retVal;
			}
			else
				return ContentRectangle;
		}

		/// <summary>
		/// Populates properties of the specified control according to the own properties.
		/// </summary>
		/// <param name="production">The control to populate.</param>
		protected override void PopulateProperties(ReportControl production)
		{
			// The production control gets the same Image instance, not a copy of the image.
			base.PopulateProperties(production);
			Picture p = production as Picture;
			p.Image = Image;
			p.ImageAlign = ImageAlign;
			p.SizeMode = SizeMode;
		}

		/// <summary>
		/// Renders this control to the production page.
		/// </summary>
		public override void Render()
		{
			// A blank Picture is filled with the properties, placed by RenderLocation, and then
			// added to the production page.
			Picture p = (Picture)CreateBlankControl();
			PopulateProperties(p);
			RenderLocation(p);
			Engine.ProductionPage.Controls.Add(p);
		}

		/// <summary>
		/// Creates a new instance of the element.
		/// </summary>
		/// <returns>A newly created element.</returns>
		protected override ReportControl CreateBlankControl()
		{
			return new Picture();
		}

		/// <summary>
		/// Calculates the height that will be after rendering.
		/// </summary>
		protected internal override void CalculateRenderHeight()
		{
			// The returned rectangle is not used; the call is made for its AutoSize resize, so the
			// Size read on the next line already includes the image height and the margins.
			CalculateSize();
			RenderHeight = Size.Height;
		}

		#endregion

		/// <summary>
		/// Derives from ImageEditor only to reach its protected filter helpers for the open-file
		/// dialog.
		/// </summary>
		class FilterString : ImageEditor
		{
			public string GetFilterString()
			{
				// The filter starts with this editor's own entry; each extender type adds one more
				// entry, joined with "|".
				string result = CreateFilterEntry(this);
				System.Type[] types = GetImageExtenders();
				for (int a = 0; a < types.Length; a++)
				{
					// Each extender type is created through reflection, which also allows
					// non-public constructors.
					ImageEditor editor = (ImageEditor)System.Activator.CreateInstance(types[a],
						BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance,
						null, null, null);
					System.Type type = typeof(UITypeEditor);
					System.Type type2 = editor.GetType();
					// An editor whose type is exactly UITypeEditor, or that is not a UITypeEditor
					// at all, adds no entry.
					if (!type.Equals(type2) && editor != null)
					{
						if (type.IsInstanceOfType(editor))
						{
							result = result + "|" + CreateFilterEntry(editor);
						}
					}
				}
				return result;
			}
		}
	}
}
