using System;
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
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents collection of <see cref="SeriesValueBase"/> objects for <see cref="Series"/> collection.
	/// </summary>
	[ExcludeDocumentation]
	public class SeriesValueCollection : SwapCollectionBase
	{
		/// <summary>
		/// Adds <see cref="SeriesValueBase"/> to the SeriesValueCollection.
		/// </summary>
		/// <param name="value"><see cref="SeriesValueBase"/> to add to SeriesValueCollection.</param>
		/// <returns>Index <see cref="SeriesValueBase"/> which was added.</returns>
		public SeriesValueBase Add(SeriesValueBase value)
		{
			// The value itself is returned, not its index as the summary says, so calls can be
			// chained.
			this.List.Add(value);
			return value;
		}

		/// <summary>
		/// Adds array of <see cref="SeriesValueBase"/> to <see cref="SeriesValueCollection"/>.
		/// </summary>
		/// <param name="values">Array of <see cref="SeriesValue"/> to add.</param>
		public void AddRange(SeriesValueBase[] values)
		{
			foreach (SeriesValueBase item in values)
			{
				this.Add(item);
			}
		}

		/// <summary>
		/// Removes item <see cref="SeriesValueBase"/> from collection.
		/// </summary>
		/// <param name="value"><see cref="SeriesValueBase"/> to remow from <see cref="SeriesValueCollection"/>.</param>
		public void Remove(SeriesValueBase value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Inserts the specified <see cref="SeriesValueBase"/> instance to the <see cref="SeriesValueCollection"/>.
		/// </summary>
		/// <param name="index">Zero-based index to insert <see cref="SeriesValueBase"/>.</param>
		/// <param name="value"><see cref="SeriesValueBase"/> to insert.</param>
		public void Insert(int index, SeriesValueBase value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Determines whether specified <see cref="SeriesValueBase"/> instance exists in the <see cref="SeriesValueCollection"/>.
		/// </summary>
		/// <param name="value"><see cref="SeriesValueBase"/> to find in the <see cref="SeriesValueCollection"/>.</param>
		/// <returns><b>true</b> whether specified <see cref="SeriesValueBase"/> instance exists in the <see cref="SeriesValueCollection"/>; otherwise, <b>false</b>.</returns>
		public bool Contains(SeriesValueBase value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Gets index of specified <see cref="SeriesValueBase"/> instance in the <see cref="SeriesValueCollection"/>.
		/// </summary>
		/// <param name="value"><see cref="SeriesValueBase"/> to find in the <see cref="SeriesValueCollection"/>.</param>
		/// <returns>Zero-based index of specified <see cref="SeriesValueBase"/> in the <see cref="SeriesValueCollection"/>; <b>-1</b>, if specified <see cref="SeriesValueBase"/> does not exist..</returns>
		public int IndexOf(SeriesValueBase value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Gets or sets <see cref="SeriesValueBase"/> instance at the specified zero-based index.
		/// </summary>
		public SeriesValueBase this[int index]
		{
			get
			{
				return this.List[index] as SeriesValueBase;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Fires <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnInsertComplete(int index,object value)
		{
			// Listeners are notified before the base hook runs.
			OnCollectionChanged();
			base.OnInsertComplete(index, value);
		}

		/// <summary>
		/// Fires <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			OnCollectionChanged();
			base.OnRemoveComplete(index, value);
		}

		/// <summary>
		/// Occurs after <see cref="SeriesValueCollection"/> has been changed.
		/// </summary>
		public event EventHandler CollectionChanged;


		/// <summary>
		/// Fires <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnCollectionChanged()
		{
			// The field is copied nowhere, so a handler removed on another thread between the test
			// and the call is not guarded against.
			if (CollectionChanged != null)
			{
				CollectionChanged(this, new EventArgs());
			}
		}
	}

	
	/// <summary>
	/// Represents element, which draws series of line.
	/// </summary>
	public class PolylineElement : Element
	{
		#region Private fields

		/// <summary>
		/// Points of polyline.
		/// </summary>
		private Vector[] points;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PolylineElement"/> class.
		/// </summary>
		public PolylineElement():this(new Vector[0])
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="PolylineElement"/> class with polyline points.
		/// </summary>
		/// <param name="points">The points of polyline to display.</param>
		public PolylineElement(Vector[] points)
		{
			// The array is stored as given; later edits by the caller change what is drawn and
			// hit-tested.
			this.points = points;
		}

		#endregion
		#region Methods

		/// <summary>
		/// Called when the element must me painted on a stream before layout.
		/// </summary>
		/// <param name="args">An <see cref="PaintArguments"/> object that contains the event data.</param>
		/// <param name="fill">Current fill.</param>
		/// <param name="stroke">Current stroke.</param>
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.DrawLine(stroke, points);
		}

		/// <summary>
		/// Determines whether the point is include in a segment.
		/// </summary>
		/// <param name="point">Verifiable point.</param>
		/// <param name="startPoint">Start point of a segment.</param>
		/// <param name="endPoint">End point of a segment.</param>
		/// <returns><b>true</b> if the point is include; otherwise, <b>false</b>.</returns>
		protected bool IsIncludePoint(Vector point, Vector startPoint, Vector endPoint)
		{
			// Hit tolerance is at least 5 units; wider strokes use half their width plus 1, so a
			// 12-unit stroke gives 7.
			double width = 5;
			if (Stroke != null)
			{
				width = Math.Max(width, (Stroke.Width / 2)+1);
			}
			return GeometryUtilities.IsLineIncludePoint(point, startPoint, endPoint, width);
		}

		/// <summary>
		/// Determines whether the specifed point is within this element.
		/// </summary>
		/// <param name="point">A point for the probe.</param>
		/// <returns><b>true</b> if this element contains the specified point; <b>false</b> if this element does not contain the specified point.</returns>
		public override bool GetHitTest(Vector point)
		{
			// Fewer than two points form no segment, so only the base hit test applies.
			for (int i = 0; i < (points.Length-1); i++)
			{
				if (IsIncludePoint(point, points[i], points[i+1]))
				{
					return true;
				}
			}
			return base.GetHitTest (point);
		}


		/// <summary>
		/// Returns the bounding box element.
		/// </summary>
		/// <returns>The bounding box element.</returns>
		public override VectorRectangle GetBoundedBox()
		{
			return GeometryUtilities.GetPolygonBox(points);
		}

		#endregion
	}

	/// <summary>
	/// Represents a palette for black and white printing.
	/// </summary>
	public class PaletteBlackAndWhite : SimplePalette
	{
		/// <summary>
		/// Returns a color for the specified series index.
		/// </summary>
		/// <param name="index">The index of a series to get a color.</param>
		/// <returns>Color of <see cref="System.Drawing.Color.Black"/>.</returns>
		public override Color GetColor(int index)
		{
			return Color.Black;
		}


		/// <summary>
		/// Returns a new color for the specified series index.
		/// </summary>
		/// <param name="index">The index of a series to get a color.</param>
		/// <returns>A new <see cref="Fill"/> object.</returns>
		public override Fill GetFill(int index) 
		{
			Fill fill = null;
			Color backColor = Color.Black;
			Color foreColor = Color.White;
			
			// The pattern repeats every ten indexes; a negative index gives a negative remainder
			// in C# and falls to the default solid black.
			switch (index % 10)
			{
				case 0 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal);
					break;
				case 1 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.DiagonalCross);
					break;
				case 2 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal);
					break;
				case 3 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.Percent25);
					break;
				case 4 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.Percent75);
					break;
				case 5 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.ZigZag);
					break;
				case 6 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard);
					break;
				case 7 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.Sphere);
					break;
				case 8 :
					fill = new HatchFill(backColor, foreColor, System.Drawing.Drawing2D.HatchStyle.Plaid);
					break;
				case 9 :
					fill = new SolidFill(Color.Black);					
					break;
				default :
					fill = new SolidFill(Color.Black);					
					break;
			}

			return fill;
		}

	}

	/// <summary>
	/// Represents a line series view.
	/// </summary>
	public class LineSeriesView : LineSeriesViewBase
	{
		#region SeriesView Members

		/// <summary>
		/// Creates a clone of this instance.
		/// </summary>
		/// <returns>New <see cref="SeriesView"/> object.</returns>
		public override SeriesView Clone()
		{
			LineSeriesView series = new LineSeriesView();
			// The stored fill and stroke are copied by reference, not cloned.
			series.Fill = this.StoredFill;
			series.Stroke = this.StoredStroke;
			series.DefaultLineStyle = DefaultLineStyle;
			series.DefaultLineWidth = DefaultLineWidth;
			series.DefaultColor = DefaultColor;

			return series;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Creates a line points.
		/// </summary>
		/// <param name="series">SeriesView.</param>
		protected override void CreateElementsForSeries(Series series)
		{
			LineSeriesView lineSeries = series.View as LineSeriesView;
			
			// The view is read before series is checked for null, so a null series or a view of
			// another type throws here.
			lineSeries.ClearSeriesValueRectangles();

			// An empty series keeps cleared rectangles and creates no line element.
			if ((series != null) && (series.Values.Count > 0))
			{
				int numPoint = series.Values.Count;

				Vector[] points = new Vector[numPoint];
				
				if (lineSeries != null)
				{
					bool hasError = false;

					for (int num = 0; num < series.Values.Count; num++)
					{
						double argument = series.GetArgumentByIndex(num);
				
						SeriesValue value = series.Values[num] as SeriesValue;
						if (value == null)
						{
							throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
						}
					
						Vector point = Vector.Empty;
						try
						{
							point = series.GetPoint(argument, value.Value);
							// The segment from the zero line to the value point is what gets
							// recorded for this value.
							Vector point0 = series.GetPoint(argument, 0);
							lineSeries.AddSeriesValueSegment(series.Values[num], new Segment(point0,point));
						}
						catch (InvalidOperationException e)
						{
							// Only the last failure is kept on the series; the loop goes on so
							// every value is still tried.
							series.Error = e;
							hasError = true;
						}
						
						// A failed value leaves Vector.Empty here, which is why the line is
						// created only when no value failed.
						points[num] = point;
					}
					// A single failing value suppresses the whole line rather than drawing it with
					// a wrong point.
					if (!hasError)
					{
						CreateElement(series, points);
					}
				}
			}		
		}
	
		#endregion
	}
}
