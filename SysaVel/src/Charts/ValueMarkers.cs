using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Charts.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using ExcludeDocumentation=SysaVel.Framework.ExcludeDocumentationAttribute;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents markers displays near values of a series.
	/// </summary>
	[ToolboxImage(typeof(ValueMarkers))]
	[Designer(typeof(ValueMarkersDesigner), typeof(ElementDesigner))]
	public class ValueMarkers : Element, ICloneable, IChartElement
	{
		#region Private fields

		/// <summary>
		/// <see cref="Distance"/> property.
		/// Determines indent from a marker from a value.
		/// </summary>
		private double distance;
		/// <summary>
		/// <see cref="Shift"/> property.
		/// </summary>
		private Vector shift = Vector.Empty;
		/// <summary>
		/// <see cref="Position"/> property.
		/// Determines marker position relative to a series value.
		/// </summary>
		private LabelsPosition position;
		/// <summary>
		/// <see cref="Size"/> property.
		/// Determines marker's size.
		/// </summary>
		private Vector size = new Vector(20,20);
		/// <summary>
		/// <see cref="Shape"/> property.
		/// Determines the displayed shape.
		/// </summary>
		private ShapeBase shape;

		/// <summary>
		/// Determines markers points list.
		/// </summary>
		private ArrayList points = new ArrayList();

		#endregion

		#region Properties

		/// <summary>
		/// Determines indent of a marker from a series.
		/// </summary>
		[Category("Geometry")]
		[LocalizableDescription("Charts.Description", "ValueMarkers.Distance", "Determines indent of a marker from a series.")]
		[XSerializable]
		[DefaultValue(0)]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		public double Distance
		{
			get
			{
				return distance;
			}
			set
			{
				if (distance != value)
				{
					// Only values from 0 to 1000 inclusive are accepted; an out-of-range value
					// throws before the field changes, so a failed set leaves the old distance in
					// place.
					if ((value < 0d) || (value > 1000d))
					{
						throw ExceptionBuilder.ArgumentOutOfSpecificRange("Distance", 0, 1000);
					}
					distance = value;
					// Distance feeds the cached marker points, so they must be rebuilt before the
					// repaint or markers would still sit at the old indent.
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines intdent of a marker from point position.
		/// </summary>
		[XSerializable]
		[LocalizableDescription("Charts.Description", "ValueMarkers.Shift", "Determines marker shift.")]
		[DefaultValue(typeof(Vector), "0;0")]
		[Category("Geometry")]
		public Vector Shift
		{
			get
			{
				return shift;
			}
			set
			{
				if (shift != value)
				{
					// Shift is applied inside Calculate, so the cached points are rebuilt before
					// repainting.
					shift = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines marker position relative to a series value.
		/// </summary>
		[XSerializable]
		[LocalizableDescription("Charts.Description", "ValueMarkers.Position", "Determines marker position relative to a series value.")]
		[DefaultValue(LabelsPosition.Top)]
		[Category("Behaviour")]
		public LabelsPosition Position
		{
			get
			{
				return position;
			}
			set
			{
				if (position != value)
				{
					position = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines the displayed shape.
		/// </summary>
		[LocalizableDescription("Charts.Description", "ValueMarkers.Shape", "Determines the displayed shape.")]
		[XSerializable]
		[DefaultValue((ShapeBase) null)]
		[Category("Appearance")]
		public ShapeBase Shape
		{
			get
			{
				return shape;
			}
			set
			{
				shape = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Determines marker's size.
		/// </summary>
		[DefaultValue((ShapeBase) null)]
		[LocalizableDescription("Charts.Description", "ValueMarkers.Size", "Determines marker size.")]
		[XSerializable]
		[Category("Geometry")]
		public Vector Size
		{
			get
			{
				return size;
			}
			set
			{
				if (size != value)
				{
					// Size is subtracted from every cached point to centre the marker, so the
					// points are rebuilt before repainting.
					size = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Gets a series base of the element.
		/// </summary>
		protected SeriesBase SeriesBase
		{
			get
			{
				return Parent as SeriesBase;
			}
		}

		/// <summary>
		/// Recalculates the element.
		/// </summary>
		protected override void Calculate()
		{
			// A fresh list replaces the old one so markers of removed series or values never
			// survive a recalculation.
			this.points = new ArrayList();
			SeriesBase seriesBase = SeriesBase;
			if (seriesBase != null)
			{
				Series[] seriesArray = seriesBase.GetSeries();
				if (seriesArray != null)
				{
					for (int i = 0; i < seriesArray.Length; i++)
					{
						// Series without a view add no entry at all, so indexes in points can
						// drift from indexes in the series array once one view is null.
						if (seriesArray[i].View != null)
						{
							int num2 = seriesArray[i].Values.Count;
							ArrayList list = new ArrayList();
							for(int j = 0; j < num2; j++)
							{
								try
								{
									// Each point is the label position plus Shift, minus half of
									// Size so the marker is centred there; with Size 20x20 the
									// top-left corner lands 10 units left of and 10 above that
									// spot.
									list.Add(seriesArray[i].View.GetLabelPosition(seriesArray[i].Values[j], Position, Vector.Empty, Distance) + Shift - Size / 2);
								}
								catch (InvalidOperationException)
								{}
							}
							// One Vector[] is stored per series, possibly empty; Paint and
							// GetHitTest rely on that element type.
							points.Add(list.ToArray(typeof(Vector)) as Vector[]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Called when the element is about to be painted on a stream.
		/// </summary>
		/// <param name="args">An <see cref="PaintArguments"/> object that contains the event data.</param>
		/// <param name="fill">An active fill.</param>
		/// <param name="stroke">An active stroke.</param>
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			Paint(args.Stream, fill, stroke, false);
		}

		/// <summary>
		/// Called when the element is about to be painted in the stream.
		/// </summary>
		/// <param name="args">An <see cref="PaintArguments"/> object that contains the event data.</param>
		public override void OnPaint(PaintArguments args)
		{
			Paint(args.Stream, Fill, Stroke, true);
		}

		private Palette GetPalette()
		{
			Palette palette = null;
			SeriesBase seriesBase = SeriesBase;
			if (seriesBase != null)
			{
				palette = seriesBase.Palette;
				if (palette == null)
				{
					ChartArea area = seriesBase.ChartArea;
					if (area != null)
					{
						palette = area.Palette;
					}
				}
			}
			return palette;
		}

		private void Paint(GraphicStream stream, Fill fill, Stroke stroke, bool usePalette)
		{
			Palette palette = GetPalette();
			for(int i = 0; i < points.Count; i++)
			{
				Vector[] pts = points[i] as Vector[];
				
				// The shape is chosen per series index, so with no explicit Shape each series
				// takes its own palette shape.
				ShapeBase shape = GetShape(i, GetPalette());
				if (shape != null)
				{
					for(int j = 0; j < pts.Length; j++)
					{
						Fill f = fill;
						// The palette fill is used only when painting through the element's own
						// fill and stroke and that fill is null, and it is indexed per value, not
						// per series.
						if (usePalette && (fill == null) && (palette != null))
						{
							f = palette.GetFill(j);
						}
						VectorRectangle rect = new VectorRectangle(pts[j], Size);
						shape.FillShape(stream, f, rect);
						shape.DrawShape(stream, stroke, rect);
					}
				}
			}
		}

		private ShapeBase GetShape(int index, Palette palette)
		{
			// An explicit Shape overrides the palette for every series; with neither, nothing is
			// drawn.
			if (Shape != null) return Shape;
			if (palette != null) return palette.GetShape(index);
			return null;
		}

		/// <summary>
		/// Determines whether the specifed point is within this element.
		/// </summary>
		/// <param name="point">A point for the probe.</param>
		/// <returns><b>true</b> if this element contains the specified point; <b>false</b> if this element does not contain the specified point.</returns>
		public override bool GetHitTest(Vector point)
		{
			foreach(Vector[] pts in this.points)
			{
				foreach(Vector p in pts)
				{
					// Strict comparisons leave the marker border outside the hit area, and a zero
					// or negative Size never hits.
					if ((point.X > p.X) && (point.X < p.X + size.X) && (point.Y > p.Y) && (point.Y < p.Y + size.Y))
					{
						return true;
					}
				}
			}
			return base.GetHitTest (point);
		}

		/// <summary>
		///	Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ValueMarkers"/> that is a copy of this instance.</returns>
		public object Clone()
		{
			ValueMarkers vm = new ValueMarkers();
			if (this.Fill != null)
			{
				vm.Fill = Fill.Clone() as Fill;
			}
			if (this.Stroke != null)
			{
				vm.Stroke = Stroke.Clone() as Stroke;
			}
			vm.Distance = Distance;
			vm.Shift = Shift;
			vm.Position = Position;
			vm.Size = Size;
			// The shape is shared with the copy rather than cloned, unlike Fill and Stroke.
			vm.Shape = Shape;
			vm.Name = Name;
			return vm;
		}

		#endregion

		internal void PaintInLegend(GraphicStream graphicStream, Vector legendSize, Vector center, int seriesIndex)
		{
			Vector v = Size;
			// Infinity stands for "no limit" on an axis of zero size, so such an axis never forces
			// shrinking.
			double legendScale = double.PositiveInfinity;
			if (v.X != 0d)
			{
				legendScale = Math.Abs(legendSize.X / v.X);
			}
			if (v.Y != 0d)
			{
				// The smaller ratio keeps the marker's proportions and fits both axes; a 40x20
				// marker in a 20x20 legend gives min(0.5, 1) = 0.5 and becomes 20x10.
				legendScale = Math.Min(legendScale, Math.Abs(legendSize.Y / v.Y));
			}
			// Markers are only shrunk to fit the legend, never enlarged.
			if (legendScale < 1d) v *= legendScale;

			Palette palette = GetPalette();
		
			ShapeBase shape = GetShape(seriesIndex, palette);
			if (shape != null)
			{
				Fill f = Fill;
				if ((f == null) && (palette != null))
				{
					f = palette.GetFill(seriesIndex);
				}
				// Subtracting half the size centres the marker on the legend point.
				shape.FillShape(graphicStream, f, new VectorRectangle(center - v / 2, v));
				shape.DrawShape(graphicStream, Stroke, new VectorRectangle(center - v / 2, v));
			}
		}

		#region IChartElement Members

		/// <summary>
		/// Paints this instance in the <see cref="ChartViewForm"/>.
		/// </summary>
		/// <param name="args">Stream and guiconfig, which used to paint</param>
		/// <param name="layer"><see cref="ChartLayer"/> to paint.</param>
		public void PaintLayer(PaintArguments args, ChartLayer layer)
		{
			if (layer == ChartLayer.SeriesValues)
			{
				Paint(args);
			}
		}

		/// <summary>
		/// Gets the element which occupies specified position.
		/// </summary>
		/// <param name="point">The position to find.</param>
		/// <param name="layer">Searches the element in the specified layer.</param>
		/// <returns><see cref="IElement"/> implementation which occupies specified position.</returns>
		public IElement GetElementAtLayer(Vector point, ChartLayer layer)
		{
			if ((layer == ChartLayer.SeriesValues) && (GetHitTest(point)))
			{
				return this;
			}
			return null;
		}

		#endregion
	}
}
