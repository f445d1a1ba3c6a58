/*
 * Defines the legend and title elements of a chart area. A Legend builds its rows on demand from
 * the parent ChartArea's series and measures their texts to size itself. It then paints a framed
 * box with one badge and caption per row; LegendItem supplies each row's text and leaves the badge
 * to the series' view. Both elements are IDockable: the area asks GetSize for the strip thickness
 * along the docked side, then calls SetBounds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Charts.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>A row of a legend: a series, with its name and the badge its view paints.</summary>
	public class LegendItem
	{
		private Legend legend;
		private Series series;

		/// <summary>
		/// Leaves legend and series null; Text then yields an empty string and PaintBadge draws
		/// nothing, and subclasses can set both through the protected setters.
		/// </summary>
		public LegendItem()
		{
		}

		public LegendItem(Legend legend, Series series)
		{
			this.legend = legend;
			this.series = series;
		}

		public Legend Legend
		{
			get { return legend; }
			protected set { legend = value; }
		}

		public Series Series
		{
			get { return series; }
			protected set { series = value; }
		}

		public virtual string Text
		{
			get { return series != null ? series.Caption : string.Empty; }
		}

		public virtual void PaintBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			if (series != null && series.View != null)
				series.View.PaintLegendBadge(graphicStream, area);
		}
	}

	/// <summary>
	/// The legend of a chart area: one row per series (or per value, as each series'
	/// DisplayingInLegendType says), a badge and a text. Docked at a side of the area
	/// (DockingType) it is centred in the strip the area gives it; otherwise it stays at Center.
	/// </summary>
	[ToolboxImage(typeof(Legend))]
	[Designer(typeof(LegendDesigner), typeof(ElementDesigner))]
	public class Legend : Element, IDockable, IChartElement
	{
		/// <summary>
		/// Used until the area docks the legend; SetBounds overwrites it with the centre of the
		/// strip.
		/// </summary>
		private Vector center = new Vector(100, 100);
		private FontDescriptor font = new FontDescriptor("Arial", 8);
		private Fill textFill = new SolidFill(Color.Black);
		/// <summary>
		/// X is the badge width; Y is its height and also the minimum row height.
		/// </summary>
		private Vector badgeSize = new Vector(60, 40);
		private double padding = 10;
		private DockingStyle dockingStyle = DockingStyle.Outside;
		private DockingType dockingType = DockingType.Right;

		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[ControlPoint(PointMode.Move, true)]
		public Vector Center
		{
			get { return center; }
			set
			{
				if (center != value)
				{
					center = value;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public FontDescriptor Font
		{
			get { return font; }
			set
			{
				// A null font is ignored and the old one kept, since measuring and painting call
				// Font.GetFont() without a check.
				if (value != null)
				{
					font = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public Fill TextFill
		{
			get { return textFill; }
			set
			{
				textFill = value;
				Invalidate();
			}
		}

		[XSerializable]
		[Category("Geometry")]
		public Vector BadgeSize
		{
			get { return badgeSize; }
			set
			{
				badgeSize = value;
				Recalculate();
				Invalidate();
			}
		}

		[XSerializable]
		[DefaultValue(10d)]
		[Category("Geometry")]
		public double Padding
		{
			get { return padding; }
			set
			{
				padding = value;
				Recalculate();
				Invalidate();
			}
		}

		[XSerializable]
		[DefaultValue(DockingStyle.Outside)]
		[Category("Geometry")]
		public DockingStyle DockingStyle
		{
			get { return dockingStyle; }
			set
			{
				dockingStyle = value;
				RecalculateArea();
			}
		}

		[XSerializable]
		[DefaultValue(DockingType.Right)]
		[Category("Geometry")]
		public DockingType DockingType
		{
			get { return dockingType; }
			set
			{
				dockingType = value;
				RecalculateArea();
			}
		}

		/// <summary>
		/// Docking changes alter how much room the legend takes from the area, so the parent
		/// ChartArea must redo its layout; without a ChartArea parent only a repaint happens.
		/// </summary>
		private void RecalculateArea()
		{
			ChartArea area = Parent as ChartArea;
			if (area != null)
				area.Recalculate();
			Invalidate();
		}

		/// <summary>The rows: the series of the parent chart area, or their values.</summary>
		public LegendItem[] GetItems()
		{
			ArrayList items = new ArrayList();
			ChartArea area = Parent as ChartArea;
			if (area != null)
				foreach (Series series in area.GetSeries())
				{
					if (series.DisplayingInLegendType == DisplayingInLegendType.None)
						continue;
					// Per-value rows need both the Values setting and a view that supports them;
					// otherwise the series gets a single row.
					if (series.DisplayingInLegendType == DisplayingInLegendType.Values && series.View != null && series.View.IsValueLegendItemSupported)
						for (int i = 0; i < series.Values.Count; i++)
							items.Add(new LegendValuesItem(this, i, series));
					else
						items.Add(new LegendItem(this, series));
				}
			return (LegendItem[])items.ToArray(typeof(LegendItem));
		}

		private double GetRowHeight(LegendItem[] items)
		{
			// Every row gets the same height, the taller of the badge and the tallest caption; a
			// badge 40 high with captions 13 high gives 40.
			double height = BadgeSize.Y;
			foreach (LegendItem item in items)
				height = Math.Max(height, GraphicsUtilites.MeasureText(item.Text, Font.GetFont()).Height);
			return height;
		}

		/// <summary>The size the rows take, with the padding round and between them.</summary>
		public Vector GetLegendSize()
		{
			LegendItem[] items = GetItems();
			double textWidth = 0;
			foreach (LegendItem item in items)
				textWidth = Math.Max(textWidth, GraphicsUtilites.MeasureText(item.Text, Font.GetFont()).Width);
			// Width is padding, badge, padding, widest text, padding; height is each row plus the
			// padding below it, plus the top padding. With defaults, two rows 40 high and text 70
			// wide give 60+70+30 = 160 by 2*(40+10)+10 = 110. With no rows: BadgeSize.X +
			// 3*Padding by Padding.
			return new Vector(BadgeSize.X + textWidth + Padding * 3, items.Length * (GetRowHeight(items) + Padding) + Padding);
		}

		double IDockable.GetSize()
		{
			Vector size = GetLegendSize();
			// Thickness across the docked side: the width for Left or Right, the height otherwise.
			return DockingType == DockingType.Left || DockingType == DockingType.Right ? size.X : size.Y;
		}

		void IDockable.SetBounds(VectorRectangle bounds)
		{
			// Only the centre is taken; the legend keeps its measured size, so it sits centred in
			// the strip and may be smaller or larger than it.
			Center = bounds.Center;
		}

		public override VectorRectangle GetBoundedBox()
		{
			Vector size = GetLegendSize();
			// Centre (100,100) and size 160 by 110 give a box whose top-left is (20,45).
			return new VectorRectangle(Center - size / 2, size);
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			LegendItem[] items = GetItems();
			VectorRectangle box = GetBoundedBox();
			args.Stream.BeginGroup();
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.FillRectangle(fill, box);
			args.Stream.DrawRectangle(stroke, box);
			// The same row height GetLegendSize used, so the painted rows fill the measured box.
			double rowHeight = GetRowHeight(items);
			Font gdiFont = Font.GetFont();
			double y = box.Top + Padding;
			foreach (LegendItem item in items)
			{
				// The badge sits Padding from the left edge and is centred vertically in its row.
				VectorRectangle badge = new VectorRectangle(box.Left + Padding, y + (rowHeight - BadgeSize.Y) / 2, BadgeSize.X, BadgeSize.Y);
				item.PaintBadge(args.Stream, badge);
				// The text takes the rest of the row, ending Padding before the right edge.
				VectorRectangle text = new VectorRectangle(badge.Right + Padding, y, box.Right - badge.Right - Padding * 2, rowHeight);
				args.Stream.DrawText(item.Text, gdiFont, TextFill, text, ContentAlignment.MiddleLeft);
				y += rowHeight + Padding;
			}
			args.Stream.EndGroup();
		}

		public void PaintLayer(PaintArguments args, ChartLayer layer)
		{
			// Painted only for the foreground layer, so a pass over several layers draws the
			// legend once.
			if (layer == ChartLayer.Foreground)
				Paint(args);
		}

		public IElement GetElementAtLayer(Vector point, ChartLayer layer)
		{
			// Hit testing follows painting: only the foreground layer can report the legend.
			return layer == ChartLayer.Foreground ? GetElementAt(point) : null;
		}
	}

	/// <summary>The title of a chart area, docked at its top (or another side).</summary>
	[ToolboxImage(typeof(Title))]
	public class Title : Element, IDockable
	{
		private string text = string.Empty;
		private FontDescriptor font = new FontDescriptor("Arial", 12);
		private Fill textFill = new SolidFill(Color.Black);
		private VectorRectangle bounds = new VectorRectangle(0, 0, 300, 60);
		private DockingStyle dockingStyle = DockingStyle.Outside;
		private DockingType dockingType = DockingType.Top;

		[XSerializable]
		[DefaultValue("")]
		[Calculable]
		[Category("Appearance")]
		public string Text
		{
			get { return text; }
			set
			{
				text = value ?? string.Empty;
				Recalculate();
				Invalidate();
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public FontDescriptor Font
		{
			get { return font; }
			set
			{
				if (value != null)
				{
					font = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public Fill TextFill
		{
			get { return textFill; }
			set
			{
				textFill = value;
				Invalidate();
			}
		}

		/// <summary>Where the title is when not docked; docking sets it to the strip it gets.</summary>
		[XSerializable]
		[Category("Geometry")]
		public VectorRectangle Bounds
		{
			get { return bounds; }
			set
			{
				bounds = value;
				Invalidate();
			}
		}

		[XSerializable]
		[DefaultValue(DockingStyle.Outside)]
		[Category("Geometry")]
		public DockingStyle DockingStyle
		{
			get { return dockingStyle; }
			// Only repaints; unlike Legend, the title's docking setters do not ask the area to lay
			// out again.
			set { dockingStyle = value; Invalidate(); }
		}

		[XSerializable]
		[DefaultValue(DockingType.Top)]
		[Category("Geometry")]
		public DockingType DockingType
		{
			get { return dockingType; }
			set { dockingType = value; Invalidate(); }
		}

		double IDockable.GetSize()
		{
			Vector size = GraphicsUtilites.MeasureText(Text, Font.GetFont());
			// For Left or Right the strip is the text width; otherwise it is 1.5 times the text
			// height, leaving room around the line.
			return DockingType == DockingType.Left || DockingType == DockingType.Right ? size.X : size.Y * 1.5;
		}

		void IDockable.SetBounds(VectorRectangle value)
		{
			// Writes the field directly, so unlike the Bounds setter it does not invalidate.
			bounds = value;
		}

		public override VectorRectangle GetBoundedBox()
		{
			return bounds;
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.FillRectangle(fill, bounds);
			args.Stream.DrawRectangle(stroke, bounds);
			// The text is centred in the whole bounds, so a docked title centres itself in its
			// strip.
			args.Stream.DrawText(Text, Font.GetFont(), TextFill, bounds, ContentAlignment.MiddleCenter);
		}
	}
}
