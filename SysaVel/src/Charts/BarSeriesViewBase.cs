/*
 * Turns chart series into column-shaped drawing elements. CreateElements(ChartArea) collects the
 * unpainted series of this view's runtime type and clears their stored value rectangles. It groups
 * the series by argument axis, registers each one with the area's paint context, and passes an
 * ArgumentValuesMap per group to the subclass's abstract CreateElements. Subclasses call
 * GetElement, which picks a shape by ViewType, applies palette fill and stroke, and wraps the
 * shape with a picture when ColumnImage is set. Legend badges are built through the same
 * GetElement path.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using Rectangle = SysaVel.Instrumentation.Model.Rectangle;
using Paint = SysaVel.Framework.Drawing.Fill;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Charts
{
	/// <summary>
	/// Defines base class for views, which functions as columns.
	/// </summary>
	public abstract class BarSeriesViewBase : AxisSeriesView
	{
		/// <summary>
		/// Defaults to Auto; the setter compares with != so only a real change raises
		/// OnSeriesViewChanged.
		/// </summary>
		private SmartValue startValue = SmartValue.Auto;

		protected BarSeriesViewBase() { }

		/// <summary>
		/// Called once per argument-axis group by CreateElements(ChartArea), with a map built only
		/// from that group's series.
		/// </summary>
		protected abstract void CreateElements(ArgumentValuesMap map, ChartArea area);

		[TypeConverter(typeof (SmartValueAxisMaxValueConverter))]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[Category("Geometry")]
		[Calculable]
		[LocalizableDescription("Charts.Description", "BarSeriesViewBase.StartValue", "A value from which the bar should be build.")] 
		[XSerializable]
		public SmartValue StartValue
		{
			get	{return this.startValue;}
			set
			{ 
				// Reassigning the current value is a no-op, so no redraw is requested.
				if (this.startValue != value)
				{
					this.startValue = value; 
					this.OnSeriesViewChanged(EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Fraction of an argument slot that the element covers, so 0.8 leaves a 0.2 gap. In
		/// LevelSeriesView, argument 3 with width 0.8 spans 2.6 to 3.4.
		/// </summary>
		private double areaWidth = 0.8;
		
		[ DefaultValue(0.8)]
		[ XSerializable]
		[ LocalizableDescription("Charts.Description", "BarSeriesViewBase.AreaWidth", "Determines the relative width of an element.")] 
		[ Category("Geometry") ]
		public double AreaWidth
		{ 
			get {return this.areaWidth;} 
			set 
			{
				if (this.areaWidth != value)
				{
					// Both bounds are inclusive. An out-of-range value throws before the field
					// changes, so the old width stays and no event fires. The check only runs when
					// the value differs.
					if (value < 0 || value > 1)
						throw ExceptionBuilder.ArgumentOutOfSpecificRange("AreaWidth", 0, 1);
					this.areaWidth = value;
					this.OnSeriesViewChanged(EventArgs.Empty);
				}
			} 
		}

		private Image columnImage;

		[Category("Appearance")]
		[XSerializable]
		[Editor(typeof(ImageEditor), typeof(UITypeEditor))]
		[LocalizableDescription("Charts.Description", "BarSeriesViewBase.ColumnImage", "Determines the image that is displayed in the series element.")]
		public Image ColumnImage
		{
			get	{return this.columnImage;}
			set	
			{
				// There is no equality check, so every assignment raises OnSeriesViewChanged, even
				// with the same image.
				this.columnImage = value; 
				OnSeriesViewChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Has no initializer, so it starts at the enum's default value, while DefaultValue
		/// declares Bar.
		/// </summary>
		private ViewType viewType; 
		
		[ XSerializable]
		[ LocalizableDescription ("Charts.Description", "BarSeriesViewBase.ViewType", "Determines a type of displaying element.") ]
		[ DefaultValue(ViewType.Bar)]
		[ Category("Appearance") ]
		public ViewType ViewType
		{
			get	{return viewType;}
			set
			{
				if (viewType != value)
				{
					viewType = value; 
					OnSeriesViewChanged(EventArgs.Empty);
				}
			}
		}

		private ImageSizeMode imageSizeMode = ImageSizeMode.Scale;

		/// <summary>
		/// Gets or sets a zoom mode of the picture displayed.
		/// </summary>
		/// <value>
		/// The <see cref="ImageSizeMode"/> type value that determines how a picture is displayed in the picture box.
		/// The default value is <see cref="ImageSizeMode.Scale"/>.
		/// </value>
		[ XSerializable]
		[ LocalizableDescription ("Charts.Description", "BarSeriesViewBase.ImageSizeMode", "Determines zoom mode of the picture that is displayed in the series element.") ]
		[ DefaultValue(ImageSizeMode.Scale)]
		[ Category("Appearance") ]
		public ImageSizeMode ImageSizeMode
		{
			get	{return imageSizeMode;}
			set
			{
				// Only stores the mode; it is read by CreatePicture the next time an element with
				// ColumnImage is built.
				if (imageSizeMode != value)
				{
					imageSizeMode = value; 
				}
			}
		}
		/// <summary>
		/// Returns true, so the legend may show one badge per value, drawn by
		/// PaintLegendValueBadge.
		/// </summary>
		public override bool IsValueLegendItemSupported
		{
			get { return true; }
		}	

		public override void CreateElements(ChartArea area)
		{
			if (area == null)
				return;
			// Passes its own runtime type, so only series shown by this exact view class are
			// gathered.
			Series[] series = GetNotPaintedSeries(area, GetType());
			// Each collected series' view drops its value rectangles before the elements are
			// rebuilt below.
			foreach (Series seria in series)
			{
				((BarSeriesViewBase)seria.View).ClearSeriesValueRectangles();			
			}
			Hashtable argumentsHashtable = CreateSeriesHashtable(series);
			foreach (DictionaryEntry entry in argumentsHashtable)
			{
				ArrayList axisSeries = (ArrayList)entry.Value;
				// The map is built from the series of the current axis group only.
				ArgumentValuesMap map = CreateArgumentValuesMap((Series[])axisSeries.ToArray(typeof(Series)));
				// Every series in the group is added to the paint context before its elements are
				// created.
				foreach (Series seria in axisSeries)
					area.PaintContext.AddSeries(seria);
				CreateElements(map, area);
			}
		}
		/// <summary>
		/// Maps each ArgumentAxis to an ArrayList of its series in input order. Series with a null
		/// axis are skipped, and a null array yields an empty table. For example, A and B on X1
		/// plus C on X2 give {X1:[A,B], X2:[C]}. Hashtable enumeration order is unspecified, so
		/// groups may be processed in any order.
		/// </summary>
		private Hashtable CreateSeriesHashtable(Series[] series)
		{
			Hashtable hashtable = new Hashtable();
			if (series != null)
				for (int i = 0; i < series.Length; i++)
				{
					Series seria = series[i];
					Axis axis = seria.ArgumentAxis;
					if (axis != null)
						if (hashtable.ContainsKey(axis))
						{
							ArrayList seriesList = hashtable[axis] as ArrayList;
							seriesList.Add(seria);
						}
						else
						{
							ArrayList seriesList = new ArrayList();
							seriesList.Add(seria);
							hashtable.Add(axis, seriesList);
						}
				}
			return hashtable;
		}

		/// <summary>
		/// GetPositiveRectangle turns an area with negative size (for example a bar below zero)
		/// into one with positive size before any shape is built. paletteIndex selects the color,
		/// fill and stroke.
		/// </summary>
		protected virtual SysaVel.Instrumentation.Model.Element GetElement(VectorRectangle area, double value, int paletteIndex)
		{
			area = area.GetPositiveRectangle();
			int	index = paletteIndex;
			SysaVel.Instrumentation.Model.Element	element = null;
			switch (this.ViewType)
			{
				case ViewType.Bar:
					SysaVel.Instrumentation.Model.Rectangle rect = new Rectangle();
					rect.Center = area.Center;
					rect.Size = area.Size;
					element = rect;
					break;
				case ViewType.RoundedBar:
					SysaVel.Instrumentation.Model.RoundedRectangle roundRect = new RoundedRectangle();
					roundRect.Center = area.Center;
					roundRect.Size = area.Size;
					// The radius is one sixth of the bar's thickness: the width for a vertical or
					// missing value axis, else the height. A width of 30 gives a radius of 5.
					if (Series.ValueAxis == null || Series.ValueAxis.Direction == AxisDirection.Y)
						roundRect.Radius = area.Size.Width / 6;
					else
						roundRect.Radius = area.Size.Height / 6;
					element = roundRect;
					break;
				case ViewType.Bar3D:
					// Uses a fixed depth of 20 in both directions.
					element = new PseudoBar(area, GetPaletteColor(index), 20, 20);
					break;
				// With no value axis the cylinder is drawn upright, as the Fill assignment below
				// needs an element to exist.
				case ViewType.Cylinder:
					element = new PseudoCylinder(area, GetPaletteColor(index), Series.ValueAxis == null || Series.ValueAxis.Direction == AxisDirection.Y);
					break;
				case ViewType.Brick:
					element = CreateBrick(area, value);
					break;
				case ViewType.Pyramide:
					element = CreatePyramide(area, value);
					break;
			}
			// Palette fill and stroke are set after the switch, whichever shape was chosen.
			element.Fill = GetPaletteFill(paletteIndex);
			element.Stroke = GetPaletteStroke(paletteIndex);
			// With an image, the result is a Group holding the shape followed by the picture.
			if (ColumnImage != null)
			{
				Group group = new Group();
				group.Elements.Add(element);
				group.Elements.Add(this.CreatePicture(area, value));
				return group;
			}
			return element;
		}
		/// <summary>
		/// The clone lets rotation leave ColumnImage itself untouched. On a Y value axis, a
		/// negative value turns the image 180 degrees. On an X value axis, it turns 270 degrees
		/// when negative and 90 degrees otherwise. With no series or value axis, the image is not
		/// rotated.
		/// </summary>
		private Picture CreatePicture(VectorRectangle area, double value)
		{
			Picture picture = new Picture();
			picture.Center = area.Center;
			Image cloneImage = (Image)columnImage.Clone();
			if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.Y && value < 0)
				cloneImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
			if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.X && value < 0)
				cloneImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
			if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.X && value >= 0)
				cloneImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
			picture.Image = cloneImage;
			// Normal stretches the image to the area. Other modes keep the aspect ratio and fit
			// the image to the bar's length.
			if (ImageSizeMode == ImageSizeMode.Normal)
				picture.Size = area.Size;
			else
			{
				Vector imageSize = new Vector();
				if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.Y)
				{
					Vector size = area.Size;
					imageSize.Height = size.Height;
					// Scales the unrotated image to the area height. A 40x80 image in a bar 200
					// high scales by 2.5, giving a width of 100.
					imageSize.Width = columnImage.Width * (area.Size.Height / columnImage.Height);
				}
				else
				{
					// The image was turned 90 or 270 degrees, so its height is the scale axis. A
					// 40x80 image (80x40 after rotation) in a bar 160 wide scales by 2, giving a
					// height of 80.
					imageSize.Height = columnImage.Width * (area.Size.Width / columnImage.Height);
					imageSize.Width = area.Size.Width;
				}
				picture.Size = imageSize;
			}
			return picture;
		}
		/// <summary>
		/// The effect offset is one seventh of the thickness, capped by the length and truncated to
		/// int. A 35x10 area gives min(5, 10) = 5. The sign of the value picks which end face is
		/// drawn. At zero, the end flags keep Brick's own defaults.
		/// </summary>
		private Brick CreateBrick(VectorRectangle area, double value)
		{
			Brick brick = new Brick();
			brick.Center = area.Center;
			brick.Size = area.Size;
			if (this.Series.ValueAxis == null || this.Series.ValueAxis.Direction == AxisDirection.Y)
			{				
				brick.EffectOffset = (int)Math.Min(area.Size.Width / 7, area.Size.Height);
				brick.DrawRight = true;
				brick.DrawLeft = true;
				if (value < 0)
				{
					brick.DrawTop = false;
					brick.DrawBottom = true;
				}
				if (value > 0)
				{
					brick.DrawTop = true;
					brick.DrawBottom = false;
				}
			}
			else
			{
				brick.EffectOffset = (int)Math.Min(area.Size.Height / 7, area.Size.Width);
				brick.DrawTop = true;
				brick.DrawBottom = true;
				if (value < 0)
				{
					brick.DrawRight = false;
					brick.DrawLeft = true;
				}
				if (value > 0)
				{
					brick.DrawRight = true;
					brick.DrawLeft = false;
				}
			}
			return brick;
		}
		/// <summary>
		/// Builds a triangle whose base lies on the zero side and whose apex is at the value end,
		/// centered across the bar. A null series or value axis takes the horizontal branch here,
		/// unlike Brick and RoundedBar.
		/// </summary>
		private PolygonElement CreatePyramide(VectorRectangle area, double value)
		{
			Vector[] vertices = new Vector[3];
			if (value >= 0)
				if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.Y)
				{
					vertices[0] = area.BottomLeft;
					vertices[1] = area.TopCenter;
					vertices[2] = area.BottomRight;
				}
				else
				{
					vertices[0] = area.BottomLeft;
					vertices[1] = area.RightCenter;
					vertices[2] = area.TopLeft;
				}
			else
				if (this.Series != null && this.Series.ValueAxis != null && this.Series.ValueAxis.Direction == AxisDirection.Y)
				{
					vertices[0] = area.TopLeft;
					vertices[1] = area.BottomCenter;
					vertices[2] = area.TopRight;
				}
				else
				{
					vertices[0] = area.TopRight;
					vertices[1] = area.LeftCenter;
					vertices[2] = area.BottomRight;
				}
			return new PolygonElement(vertices);
		}
		/// <summary>
		/// Each call takes the next palette index, so consecutive elements get consecutive palette
		/// entries.
		/// </summary>
		protected virtual SysaVel.Instrumentation.Model.Element GetElement(VectorRectangle area, double value)
		{
			int	index = GetNextElementIndex();
			return GetElement(area, value, index);
		}
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			// The series badge uses palette index 0 and value 0.
			PaintBadge(graphicStream, area, 0, 0);
		}
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			SeriesValue seriesValue = this.Series.Values[seriesValueIndex] as SeriesValue;
			// Passes the value's sign through, so the badge's shape direction matches the plotted
			// element.
			PaintBadge(graphicStream, area, seriesValueIndex, seriesValue.Value);
		}
		private void PaintBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex, double value)
		{
			if (graphicStream != null)
			{
				SysaVel.Instrumentation.Model.Element element = null;
				// Without an image, a Bar3D badge gets a depth of one tenth of its smaller side
				// instead of 20. A 16x12 badge gets a depth of 1.2. Only the fill is set here; the
				// other paths go through GetElement for fill and stroke.
				if (columnImage == null)
					switch (ViewType)
					{
						case ViewType.Bar3D:
						{
							double depth = Math.Min(area.Width, area.Height) / 10;
							element = new PseudoBar(area, GetPaletteColor(seriesValueIndex), depth, depth);
							element.Fill = this.GetPaletteFill(seriesValueIndex);
							break;
						}
						default:
						{
							element = this.GetElement(area, value, seriesValueIndex);
							break;
						}
					}
				else
					element = this.GetElement(area, value, seriesValueIndex);
				element.Paint(new PaintArguments(graphicStream, area));
			}
		}
		public override double GetSideIndent()
		{
			// A constant that does not depend on AreaWidth.
			return 0.5;
		}
	}
}
