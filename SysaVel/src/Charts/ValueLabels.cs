/*
 * Holds series value labels, a contrast colour palette and two pseudo-3D bar shapes. ValueLabels
 * walks the series under its parent SeriesBase and turns each value into text, through Formula
 * evaluated against the value's properties or through the value's representation. It measures each
 * text and asks the series view where to place it. Painting and hit testing both rebuild that
 * label list every time, and the chart reaches them only through the series-values layer.
 * PseudoBar and PseudoCylinder paint a bar's rectangle as a box or a cylinder, shading its faces
 * with modified colours.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

using SysaVel.Charts.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// The texts of the values of its parent series, at the Position of each value's element and
	/// the Distance from it: the value itself, or what the Formula gives from the value's
	/// properties (Argument, Value...).
	/// </summary>
	[ToolboxImage(typeof(ValueLabels))]
	[Designer(typeof(ValueLabelsDesigner), typeof(ElementDesigner))]
	public class ValueLabels : Element, IChartElement
	{
		private LabelsPosition position = LabelsPosition.Top;
		private double distance = 10;
		private FontDescriptor font = new FontDescriptor("Arial", 8);
		private Fill textFill = new SolidFill(Color.Black);
		private string formula = string.Empty;

		[XSerializable]
		[DefaultValue(LabelsPosition.Top)]
		[Category("Geometry")]
		public LabelsPosition Position
		{
			get { return position; }
			set { position = value; Invalidate(); }
		}

		[XSerializable]
		[DefaultValue(10d)]
		[Category("Geometry")]
		public double Distance
		{
			get { return distance; }
			set { distance = value; Invalidate(); }
		}

		[XSerializable]
		[Category("Appearance")]
		public FontDescriptor Font
		{
			get { return font; }
			set
			{
				// A null font is ignored, so Font.GetFont() in painting never meets a null
				// descriptor.
				if (value != null)
				{
					font = value;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public Fill TextFill
		{
			get { return textFill; }
			set { textFill = value; Invalidate(); }
		}

		/// <summary>An expression of the value's properties giving the text; empty shows the value.</summary>
		[XSerializable]
		[DefaultValue("")]
		[Category("Data")]
		public string Formula
		{
			get { return formula; }
			// Null is stored as empty, so the Trim in GetText never meets null.
			set { formula = value ?? string.Empty; Invalidate(); }
		}

		/// <summary>Gives an expression the properties of one series value.</summary>
		private class ValueSite : IExpressionSite
		{
			private readonly SeriesValueBase value;

			public ValueSite(SeriesValueBase value)
			{
				this.value = value;
			}

			public object GetObject(string name)
			{
				// Looks the name up among the value's properties, ignoring case, so "argument"
				// finds Argument. An unknown name gives null rather than an error.
				PropertyDescriptor property = TypeDescriptor.GetProperties(value).Find(name, true);
				return property != null ? property.GetValue(value) : null;
			}

			public IFunction GetFunction(string name)
			{
				// No functions are offered to the expression.
				return null;
			}
		}

		public string GetText(SeriesValueBase value)
		{
			// A formula of only blanks counts as empty. Evaluation asks for a string result, which
			// the current culture then formats.
			if (Formula.Trim().Length > 0)
				return Convert.ToString(new Expression(Formula).Evaluate(typeof(string), new ValueSite(value)), CultureInfo.CurrentCulture);
			// Without a formula the value's representation object is shown, or the value itself
			// when that is null.
			object representation = value.GetRepresentationObject();
			return Convert.ToString(representation ?? value, CultureInfo.CurrentCulture);
		}

		/// <summary>The texts with the rectangles they are painted in.</summary>
		private ArrayList GetLabels()
		{
			ArrayList result = new ArrayList();
			// Labels exist only under a SeriesBase. Any other parent gives an empty list, so
			// nothing is painted or hit.
			SeriesBase seriesBase = Parent as SeriesBase;
			if (seriesBase == null)
				return result;
			Font gdiFont = Font.GetFont();
			foreach (Series series in seriesBase.GetSeries())
			{
				// A series without a view has nowhere to place labels and is skipped.
				if (series.View == null)
					continue;
				foreach (SeriesValueBase value in series.Values)
				{
					string text = GetText(value);
					Vector size = GraphicsUtilites.MeasureText(text, gdiFont);
					try
					{
						// A view that cannot place a value throws InvalidOperationException. That
						// value gets no label, and the remaining values go on.
						Vector location = series.View.GetLabelPosition(value, Position, size, Distance);
						// Each entry is a two-item array, text first and rectangle second. OnPaint
						// and GetHitTest cast the items in that order.
						result.Add(new object[] { text, new VectorRectangle(location, size) });
					}
					catch (InvalidOperationException)
					{
					}
				}
			}
			return result;
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			Font gdiFont = Font.GetFont();
			args.Stream.SetSmoothMode(Smooth);
			// Each label paints its box with the element's fill and stroke, then its text centred
			// in the box with TextFill.
			foreach (object[] label in GetLabels())
			{
				VectorRectangle rectangle = (VectorRectangle)label[1];
				args.Stream.FillRectangle(fill, rectangle);
				args.Stream.DrawRectangle(stroke, rectangle);
				args.Stream.DrawText((string)label[0], gdiFont, TextFill, rectangle, ContentAlignment.MiddleCenter);
			}
		}

		public override bool GetHitTest(Vector point)
		{
			// A point is on the element when it lies inside any label's box. The label list is
			// rebuilt for each test.
			foreach (object[] label in GetLabels())
				if (((VectorRectangle)label[1]).Contains(point))
					return true;
			return false;
		}

		public void PaintLayer(PaintArguments args, ChartLayer layer)
		{
			// Paints only in the series-values layer; other layers draw nothing of the labels.
			if (layer == ChartLayer.SeriesValues)
				Paint(args);
		}

		public IElement GetElementAtLayer(Vector point, ChartLayer layer)
		{
			return layer == ChartLayer.SeriesValues && GetHitTest(point) ? this : null;
		}
	}

	/// <summary>Strong, clearly different colours.</summary>
	public class PaletteContrast : ColoredPalette
	{
		/// <summary>
		/// Ten colours, returned as this one shared array from every GetColors call.
		/// </summary>
		private static readonly Color[] colors = new Color[]
		{
			Color.FromArgb(0, 90, 200), Color.FromArgb(220, 40, 30), Color.FromArgb(40, 160, 40),
			Color.FromArgb(250, 180, 0), Color.FromArgb(130, 50, 170), Color.FromArgb(0, 170, 190),
			Color.FromArgb(240, 110, 20), Color.FromArgb(120, 120, 120), Color.FromArgb(150, 90, 40),
			Color.FromArgb(230, 80, 160)
		};

		protected override Color[] GetColors()
		{
			return colors;
		}
	}

	/// <summary>A bar drawn as a box: the front face and, offset by the depth, its top and right faces, darker.</summary>
	internal class PseudoBar : PseudoElement
	{
		private readonly double depthX;
		private readonly double depthY;

		public PseudoBar(VectorRectangle area, Color color, double depthX, double depthY)
		{
			Area = area.GetPositiveRectangle();
			Color = color;
			this.depthX = depthX;
			this.depthY = depthY;
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			VectorRectangle a = Area;
			// The depth goes right by depthX and up by depthY, since y grows downward. The top and
			// side faces therefore lean back from the front rectangle.
			Vector d = new Vector(depthX, -depthY);
			Vector[] top = { a.TopLeft, a.TopLeft + d, a.TopRight + d, a.TopRight };
			Vector[] side = { a.TopRight, a.TopRight + d, a.BottomRight + d, a.BottomRight };
			// With no fill, the front face is a solid fill in the element's Color.
			Fill face = fill ?? new SolidFill(Color);
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.FillRectangle(face, a);
			// The top and side faces take the face colour modified by 0.8 and 0.6. They are filled
			// after the front so they sit on its edges.
			args.Stream.FillPolygon(new SolidFill(GetModifiedColor(face, 0.8)), top, FillMode.Alternate);
			args.Stream.FillPolygon(new SolidFill(GetModifiedColor(face, 0.6)), side, FillMode.Alternate);
			args.Stream.DrawRectangle(stroke, a);
			args.Stream.DrawPolygon(GetModifiedStroke(stroke, 0.8), top);
			args.Stream.DrawPolygon(GetModifiedStroke(stroke, 0.8), side);
		}

		public override VectorRectangle GetBoundedBox()
		{
			VectorRectangle a = Area;
			// The box grows up by depthY and right by depthX. Area (0, 10, 20, 30) with depths 5
			// and 4 gives (0, 6, 25, 34).
			return new VectorRectangle(a.Left, a.Top - depthY, a.Width + depthX, a.Height + depthY);
		}
	}

	/// <summary>A bar drawn as a cylinder standing on the value axis: an ellipse at each end, shaded across.</summary>
	internal class PseudoCylinder : PseudoElement
	{
		private readonly bool vertical;

		public PseudoCylinder(VectorRectangle area, Color color, bool vertical)
		{
			Area = area.GetPositiveRectangle();
			Color = color;
			this.vertical = vertical;
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			VectorRectangle a = Area;
			// A given fill lends its replacement colour; otherwise the element's Color is used.
			Color color = fill != null ? fill.GetReplaceColor() : Color;
			args.Stream.SetSmoothMode(Smooth);
			// The gradient runs across the cylinder, at angle 0 when vertical and 90 when
			// horizontal. It goes from the colour modified by 0.6 to the colour itself.
			Fill body = new LinearGradientFill(GetModifiedColor(color, 0.6), color, vertical ? 0 : 90);
			Fill end = new SolidFill(GetModifiedColor(color, 0.85));
			if (vertical)
			{
				// The end ellipses are h tall: a quarter of the width, but at most half the
				// height. Width 40 and height 100 give h = 10, so the body starts at Top + 5 and
				// runs for 90, and the ellipses take the top and bottom 10.
				double h = Math.Min(a.Width / 4, a.Height / 2);
				args.Stream.FillRectangle(body, new VectorRectangle(a.Left, a.Top + h / 2, a.Width, a.Height - h));
				args.Stream.FillEllipse(body, new VectorRectangle(a.Left, a.Bottom - h, a.Width, h));
				// The top ellipse is painted last, in the end colour, and it is the only outline
				// drawn.
				args.Stream.FillEllipse(end, new VectorRectangle(a.Left, a.Top, a.Width, h));
				args.Stream.DrawEllipse(stroke, new VectorRectangle(a.Left, a.Top, a.Width, h));
			}
			else
			{
				// Mirrors the vertical case: ellipses w wide sit at the left and right, and the
				// right one is the visible, outlined end.
				double w = Math.Min(a.Height / 4, a.Width / 2);
				args.Stream.FillRectangle(body, new VectorRectangle(a.Left + w / 2, a.Top, a.Width - w, a.Height));
				args.Stream.FillEllipse(body, new VectorRectangle(a.Left, a.Top, w, a.Height));
				args.Stream.FillEllipse(end, new VectorRectangle(a.Right - w, a.Top, w, a.Height));
				args.Stream.DrawEllipse(stroke, new VectorRectangle(a.Right - w, a.Top, w, a.Height));
			}
		}

		public override VectorRectangle GetBoundedBox()
		{
			// The ellipses lie within Area, so the box needs no extra room.
			return Area;
		}
	}
}
