/*
 * Lays out and paints a chart region inside an instrument. Calculate runs only when no
 * BeginInit/EndInit pair is open. It sizes the area (filling the parent's docking bounds when
 * docked to Client), docks child elements to its edges, subtracts margins, gathers qualitative
 * arguments per argument axis, places the axes in two passes so their labels fit, and rebuilds the
 * series elements; any exception it throws is kept in Error. OnPaint walks eight chart layers over
 * the children and overlays area and series errors as red text, and GetElementAt hit-tests in
 * reverse paint order. The geometry, axis and palette setters and palette change events all call
 * Recalculate and Invalidate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SysaVel.Charts.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using Element=SysaVel.Instrumentation.Model.Element;
using SysaVel.Framework.Model.Design;

namespace SysaVel.Charts
{
	/// <summary>
	/// The base chart element. One or more of them should be places on the <see cref="Chart"/> surface.
	/// </summary>
	[Designer(typeof(ChartAreaDesigner), typeof(ElementDesigner))]
	[ToolboxImage(typeof(ChartArea))]
	public class ChartArea : RectangleComposite, ISupportInitialize
	{
		/// <summary>
		/// Shared drawing state for the series views; it is cleared at the start of each
		/// CreateSeriesElements pass.
		/// </summary>
		private ChartPaintContext paintContext = new ChartPaintContext();

		/// <summary>
		/// Gets the chart painting context for this <see cref="ChartArea"/>.
		/// </summary>
		[Browsable(false)]
		public ChartPaintContext PaintContext
		{
			[ExcludeDocumentation]
			get { return this.paintContext; }
		}

		/// <summary>
		/// Explicit argument axis; while null, the getter falls back to the first X axis among the
		/// children.
		/// </summary>
		private Axis primaryArgumentAxis;
		
		/// <summary>
		/// Gets or sets an <see cref="Axis"/> that will be used as an axis argument by default.
		/// </summary>
		/// <remarks>The property value MUST be an axis with <see cref="Axis.Direction"/> = <see cref="AxisDirection.X"/>/ See also <see cref="PrimaryValueAxis"/>.</remarks>
		/// <exception cref="System.ArgumentException">Thrown when assigning an axis with wrong direction.</exception>
		[TypeConverter(typeof(AxisConverter))]
		[LocalizableDescription("Charts.Description", "ChartArea.PrimaryArgumentAxis", "Determines an axis that will be used as an axis argument by default.")]
        [XSerializable(ReferencePersistMode.Reference)]
		public Axis PrimaryArgumentAxis
		{
			// The stored axis is returned as is; its direction is only checked in ValidateAxis.
			get { return this.primaryArgumentAxis == null ? this.GetPrimaryAxis(AxisDirection.X) : this.primaryArgumentAxis; }
			set
			{ 
				if (this.primaryArgumentAxis != value)
				{
					this.primaryArgumentAxis = value;
					this.Recalculate();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Lets serialization skip the property while the value is only the fallback from
		/// GetPrimaryAxis.
		/// </summary>
		[ExcludeDocumentation]
		public bool ShouldSerializePrimaryArgumentAxis()
		{
			return (this.primaryArgumentAxis != null);
		}

		/// <summary>
		/// Explicit value axis; while null, the getter falls back to the first Y axis among the
		/// children.
		/// </summary>
		private Axis primaryValueAxis;

		/// <summary>
		/// Gets or sets an axis that will be used as value axis by default.
		/// </summary>
		/// <remarks>The property value MUST be axis with <see cref="Axis.Direction"/> = <see cref="AxisDirection.Y"/>. 
		/// See also <see cref="PrimaryArgumentAxis"/>.</remarks>
		[TypeConverter(typeof(AxisConverter))]
		[LocalizableDescription("Charts.Description", "ChartArea.PrimaryValueAxis", "Gets or sets an axis that will be used as value axis by default.")]
        [XSerializable(ReferencePersistMode.Reference)]
		public Axis PrimaryValueAxis
		{
			get { return this.primaryValueAxis == null ? this.GetPrimaryAxis(AxisDirection.Y) :  this.primaryValueAxis; }
			set
			{
				if (this.primaryValueAxis != value)
				{
					this.primaryValueAxis = value;
					this.Recalculate();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Serializes only an explicitly assigned axis, not the fallback.
		/// </summary>
		[ExcludeDocumentation]
		public bool ShouldSerializePrimaryValueAxis()
		{
			return (this.primaryValueAxis != null);
		}

		private ChartAreaDockStyle dock = ChartAreaDockStyle.None;
		/// <summary>
		/// Determines the ChartArea docking type.
		/// </summary>
		[DefaultValue(ChartAreaDockStyle.None)]
		[Category("Geometry")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "ChartArea.Dock", "Determines the ChartArea docking type.")]
		public ChartAreaDockStyle Dock
		{
			get { return this.dock; }
			set
			{
				if (this.dock != value)
				{
					this.dock = value;
					this.Recalculate();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Ten units on every side, matching the "10;10;10;10" DefaultValue string.
		/// </summary>
		private Margins margins = new Margins(10);
		/// <summary>
		/// Determines indents of the chart area.
		/// </summary>
		[DefaultValue(typeof(Margins), "10;10;10;10")]
		[Category("Geometry")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "ChartArea.Margins", "Determines indents of the chart area.")]
		public Margins Margins
		{
			get { return this.margins; }
			set
			{
				if (this.margins != value)
				{
					this.margins = value;
					this.Recalculate();
					this.Invalidate();
				}
			}
		}

		// palette
		private Palette palette;

		/// <summary>
		/// Determines palette used by series.
		/// </summary>
		[Category("Appearance")]
		[XSerializable]
		[DefaultValue(null)]
		[LocalizableDescription("Charts.Description", "ChartArea.Palette", "Determines palette used by series.")]
		public Palette Palette
		{
			get { return this.palette; }
			set 
			{
				if (this.palette != value)
				{
					// Unsubscribe from the old palette first, so that palette's later changes no
					// longer recalculate this area.
					if (this.palette != null)
					{
						this.palette.PaletteChanged -= new EventHandler(this.PaletteChanged);
					}
					this.palette = value;
					if (this.palette != null)
					{
						this.palette.PaletteChanged += new EventHandler(this.PaletteChanged);
					}
					this.Recalculate();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// The filling area minus Margins, shrunk further in CalculateAxisLocation until the axis
		/// elements fit inside.
		/// </summary>
		private VectorRectangle paintingArea = VectorRectangle.Empty;

		/// <summary>
		/// Gets the painting area of the chart.
		/// </summary>
		[Browsable(false)]
		public VectorRectangle PaintingArea
		{
			get { return this.paintingArea; }
		}

		/// <summary>
		/// The area left after docking outside elements; DrawContent fills and strokes it, so its
		/// background includes the margins.
		/// </summary>
		private VectorRectangle fillingArea = VectorRectangle.Empty;


		/// <summary>
		/// The last exception caught by Calculate, or null after a pass that succeeded; OnPaint
		/// shows it in red text.
		/// </summary>
		private Exception error;
		[Browsable(false)]
		[ExcludeDocumentation]
		public Exception Error
		{
			get { return this.error; }
		}

		/// <summary>
		/// Performs calculations.
		/// </summary>
		protected override void Calculate()
		{
            // Layout is skipped while BeginInit calls outnumber EndInit calls, so property changes
            // made during initialization do not trigger partial layouts.
            if (this.initCounter == 0)
			{
				this.error = null;
				try
				{
					// Dockable children are recalculated first, so the sizes SetDocking reads from
					// GetSize are current.
					foreach (Element e in this.Elements)
					{
						IDockable dockable = e as IDockable;
						if (dockable != null)
						{
							e.Recalculate();
						}
					}
					if (this.Parent != null && this.Dock == ChartAreaDockStyle.Client)
					{
						Instrument instrument = this.Parent as Instrument;
						if (instrument != null)
						{
							VectorRectangle dockingBounds = instrument.GetDockingBounds();
							this.Size = dockingBounds.Size;
							// Center is the middle of the docking bounds: location (0,0) and size
							// (400,300) give center (200,150).
							this.Center = dockingBounds.Size / 2 + dockingBounds.Location;
						}
					}

					this.fillingArea = this.SetDocking();

					this.paintingArea = this.fillingArea.Shrink(this.Margins);
					// Qualitative arguments are gathered before the axes are reset and placed, so
					// the per-axis lists already reflect every series.
					this.LoadQualitativeArguments();
					this.ResetAxes();
					this.CalculateAxisLocation();

					// Series elements are built only after the axes are placed in their final
					// painting area.
					this.CreateSeriesElements();

					base.Calculate();
				}
				catch (Exception exception)
				{
					// The exception is kept rather than rethrown; it is drawn over the area in
					// OnPaint, and the layout steps after the failing one are not run.
					this.error = exception;
				}
			}
		}

		private Margins CalculateAxisMargins(Axis axis, Margins currentMargins)
		{
			Margins newMargins = Margins.Empty;
			Bounds bounds = axis.GetAxisElementsBounds();
			switch (axis.Direction)
			{
				case AxisDirection.X:
					newMargins = new Margins(currentMargins.Top, Math.Max(currentMargins.Bottom, -bounds.Min), currentMargins.Left, currentMargins.Right);
					break;
				case AxisDirection.Y:
					break;
			}
			return newMargins;
		}

		/// <summary>
		/// Returns area reduced on one side by how far the axis elements, measured from the axis
		/// start point, stick out of the current PaintingArea. An X axis is checked vertically and
		/// a Y axis horizontally. A top or left overflow is handled first; the opposite side is
		/// only checked when there is none. Example: Top 10, start Y 15, bounds.Min -20 gives min
		/// -5, so 15 is taken off the top.
		/// </summary>
		private VectorRectangle ShrinkPaintingArea(Axis axis, VectorRectangle area)
		{
			VectorRectangle retval = area;
			if (axis == null)
				return area;
			Bounds bounds = axis.GetAxisElementsBounds();
			Vector startPoint = axis.StartPoint;
			switch (axis.Direction)
			{
					
				case AxisDirection.X:
				{
					double min = startPoint.Y + bounds.Min;
					double max = startPoint.Y + bounds.Max;
					
					if (min < this.PaintingArea.Top)
					{
						retval = retval.Shrink(new Margins(this.PaintingArea.Top - min, 0, 0, 0));
					}
					else if (max > this.PaintingArea.Bottom)
					{
						retval = retval.Shrink(new Margins(0, max - this.PaintingArea.Bottom, 0, 0));
					}
					break;
				}
				case AxisDirection.Y:
				{
					double min = startPoint.X + bounds.Min;
					double max = startPoint.X + bounds.Max;
					if (min < this.PaintingArea.Left)
					{
						retval = retval.Shrink(new Margins(0, 0, this.PaintingArea.Left - min, 0));
					}
					else if (max > this.PaintingArea.Right)
					{
						retval = retval.Shrink(new Margins(0, 0, 0, max - this.PaintingArea.Right));
					}
					break;
				}
			}
			return retval;
		}

		/// <summary>
		/// Places the axes twice. The first pass measures their elements against the margin-reduced
		/// area. The area is then shrunk so those elements fit, and the axes are placed again
		/// inside the smaller area.
		/// </summary>
		private void CalculateAxisLocation()
		{
			Axis[] axes = this.GetAxes();
			// Every axis has its coordinates reset before any axis computes its location.
			foreach (Axis axis in axes)
			{
				axis.StartInitCoordinates();
			}
			foreach (Axis axis in axes)
			{
				axis.CalculateLocation();
			}
			{
				VectorRectangle rect = this.PaintingArea;
				foreach (Axis axis in axes)
				{
					// Each axis shrinks the rectangle left by the axes before it.
					rect = this.ShrinkPaintingArea(axis, rect);
				}
				this.paintingArea = rect;
				foreach (Axis axis in axes)
				{
					axis.StartInitCoordinates();
				}
				foreach (Axis axis in axes)
				{
					axis.CalculateLocation();
				}
			}
		}


		/// <summary>
		/// Draws content.
		/// </summary>
		protected override void DrawContent(PaintArguments args)
		{
			// Background and border are drawn first, so the children paint over them.
			args.Stream.FillRectangle(this.Fill, this.fillingArea);
			args.Stream.DrawRectangle(this.Stroke, this.fillingArea);
			base.DrawContent (args);
		}

		/// <summary>
		/// Returns an <see cref="Axis"/> with the specified direction.
		/// </summary>
		/// <param name="direction">Axis direction.</param>
		/// <returns>Axis with the specified direction.</returns>
		public Axis GetPrimaryAxis(AxisDirection direction)
		{
			foreach (Element e in this.Elements)
			{
				Axis axis = e as Axis;
				if (axis != null && axis.Direction == direction)
				{
					return axis;
				}
			}
			return null;
		}

		/// <summary>
		/// Unions the bounds reported by each series' view for the given axis role; series without
		/// a view are skipped, and a null or empty array yields Bounds.Empty. Each view also
		/// receives the whole series group.
		/// </summary>
		private Bounds GetBoundsForSeries(Series[] series, AxisType axisType)
		{
			Bounds retVal = Charts.Bounds.Empty;
			if (series != null)
			{
				foreach (Series s in series)
				{
					if (s.View != null)
					{
						retVal.Union(s.View.GetBounds(s, axisType, series));
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Combines the bounds of the series that use this axis as their argument axis with those
		/// of the series that use it as their value axis.
		/// </summary>
		internal Bounds GetAxisBounds(Axis axis)
		{
			Bounds retVal = Charts.Bounds.Empty;
			if (axis != null)
			{
				retVal.Union(this.GetBoundsForSeries(this.GetSeriesForAxis(axis, AxisType.Argument), AxisType.Argument));

				retVal.Union(this.GetBoundsForSeries(this.GetSeriesForAxis(axis, AxisType.Value), AxisType.Value));

			}
			return retVal;
		}

		/// <summary>
		/// Returns the list of axes of this chart area.
		/// </summary>
		/// <returns>Axes of the chart area.</returns>
		public Axis[] GetAxes()
		{
			System.Collections.ArrayList retVal = new System.Collections.ArrayList();
			foreach (Element e in this.Elements)
			{
				Axis axis = e as Axis;
				if (axis != null)
				{
					retVal.Add(axis);
				}
			}
			return retVal.ToArray(typeof(Axis)) as Axis[];
		}

		/// <summary>
		/// Gets all series of the chart area.
		/// </summary>
		/// <returns>All series of the chart area.</returns>
		public Series[] GetSeries()
		{
			System.Collections.ArrayList retVal = new System.Collections.ArrayList();
			foreach (Element e in this.Elements)
			{
				Series series = e as Series;
				if (series != null)
				{
					Series[] seriesObjects = series.GetSeries();
					if (seriesObjects != null)
					{
						retVal.AddRange(seriesObjects);
					}
				}
			}
			return retVal.ToArray(typeof(Series)) as Series[];
		}

		private void ResetAxes()
		{
			foreach (Element e in this.Elements)
			{
				Axis axis = e as Axis;
				if (axis != null)
				{
					axis.ResetAxis();
				}
			}
		}

		/// <summary>
		/// Works in two phases: every series first gets its palette index, view element index and
		/// elements reset, and only then does each view create new elements. The palette index is
		/// the position in the flattened list, so the third series gets 2.
		/// </summary>
		private void CreateSeriesElements()
		{
			this.PaintContext.Clear();
			Series[] series = this.GetSeries();
			for (int x = 0; x < series.Length; x++)
			{
				series[x].PaletteIndex = x;
				if (series[x].View != null)
				{
					series[x].View.ResetElementIndex();
				}
				series[x].ClearElements();
			}
			
			for (int x = 0; x < series.Length; x++)
			{
				if (series[x].View != null)
				{
					series[x].View.CreateElements(this);
				}
				series[x].Recalculate();
			}

		}

		/// <summary>
		/// Maps each argument axis to the distinct qualitative arguments of its series.
		/// </summary>
		private System.Collections.Hashtable qualitativeArguments = new System.Collections.Hashtable();

		/// <summary>
		/// Builds, for each argument axis, the list of distinct arguments in first-seen order;
		/// series without an argument axis are skipped. Example: series A gives Mon, Tue and series
		/// B gives Tue, Wed on the same axis, so the list is Mon, Tue, Wed.
		/// </summary>
		private void LoadQualitativeArguments()
		{
			this.qualitativeArguments.Clear();
			Series[] seriesObjects = this.GetSeries();

			foreach (Series series in seriesObjects)
			{
				Axis axis = series.ArgumentAxis;
				if (axis != null)
				{
					System.Collections.ArrayList args = null;
					if (this.qualitativeArguments.ContainsKey(axis))
					{
						args = (System.Collections.ArrayList) this.qualitativeArguments[axis];
					}
					else
					{
						args = new System.Collections.ArrayList();
						this.qualitativeArguments[axis] = args;
					}
					object[] seriesQualitativeArguments = series.GetQualitativeArguments();
					foreach (object obj in seriesQualitativeArguments)
					{
						if (!args.Contains(obj))
						{
							args.Add(obj);
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Returns the stored list itself, so changes made by the caller show in later reads; an
		/// axis with no entry gets a new empty list.
		/// </summary>
		internal System.Collections.ArrayList GetQualitativeArguments(Axis axis)
		{
			if (this.qualitativeArguments.ContainsKey(axis))
			{
				return (System.Collections.ArrayList) this.qualitativeArguments[axis];
			}
			return new System.Collections.ArrayList();
		}

		/// <summary>
		/// Every axis has its automatic location set before any axis is recalculated.
		/// </summary>
		private void CalculateAxis()
		{
			foreach (Element e in this.Elements)
			{
				Axis axis = e as Axis;
				if (axis != null)
				{
					axis.SetAutoLocation(this);
				}
			}

			foreach (Element e in this.Elements)
			{
				Axis axis = e as Axis;
				if (axis != null)
				{
					axis.Recalculate();
				}
			}
		}

		/// <summary>
		/// Docks visible Outside elements one after another in child order, each taking a strip
		/// from what the previous ones left; the rectangle remaining after that is returned. Inside
		/// elements are then placed within that rectangle in the same stacking way, without
		/// shrinking the returned value.
		/// </summary>
		private VectorRectangle SetDocking()
		{
			VectorRectangle area = this.Bounds;
			foreach (Element e in this.Elements)
			{
				if (e.Visible)
				{
					IDockable el = e as IDockable;
					if (el != null && el.DockingStyle == DockingStyle.Outside && el.DockingType != DockingType.None)
					{
						area = GetFreeAreaAfterDocking(area, el);
                    }
				}
			}
			VectorRectangle retval = area;
			foreach (Element e in this.Elements)
			{
				IDockable el = e as IDockable;
				if ((el != null) && (el.DockingStyle == DockingStyle.Inside) && (el.DockingType != DockingType.None))
				{
					area = GetFreeAreaAfterDocking(area, el);
				}
			}
			return retval;
		}

		/// <summary>
		/// Gives the element a strip of its GetSize thickness along the chosen edge and returns the
		/// rest of the area. Y grows downward, so Bottom is Y plus Height. Example: area
		/// (0,0,400,300) docked Bottom with size 40 places the element at (0,260,400,40) and leaves
		/// (0,0,400,260). Any other docking type leaves both unchanged.
		/// </summary>
		private static VectorRectangle GetFreeAreaAfterDocking(VectorRectangle area, IDockable dockableElement)
		{
			if (dockableElement == null)
			{
				return area;
			}
			double wrapSize = dockableElement.GetSize();
			switch (dockableElement.DockingType)
			{
				case DockingType.Bottom:
				{
					Vector loc = new Vector((double) area.X , (double) area.Bottom  - wrapSize);
					Vector size = new Vector(area.Width, wrapSize);
					dockableElement.SetBounds(new VectorRectangle(loc, size));
					area = new VectorRectangle(area.Location, new Vector(area.Width, area.Height - wrapSize));
					break;
				}
				case DockingType.Top:
				{
					Vector loc = area.Location;
					Vector size = new Vector(area.Width, wrapSize);
					dockableElement.SetBounds(new VectorRectangle(loc, size));
					area = new VectorRectangle(
						area.Location + new Vector(0, wrapSize), new Vector(area.Width, area.Height - wrapSize));
					break;
				}
				case DockingType.Left:
				{
					Vector loc = area.Location;
					Vector size = new Vector(wrapSize, area.Height);
					dockableElement.SetBounds(new VectorRectangle(loc, size));
					area = new VectorRectangle(
						area.Location + new Vector(wrapSize, 0), new Vector(area.Width - wrapSize, area.Height));
					break;
				}
				case DockingType.Right:
				{
					Vector loc = new Vector(area.Right - wrapSize, area.Y);
					Vector size = new Vector(wrapSize, area.Height);
					dockableElement.SetBounds(new VectorRectangle(loc, size));
					area = new VectorRectangle(area.Location, new Vector(area.Width - wrapSize, area.Height));
					break;
				}
			}
			return area;
		}

		internal void ValidateAxis()
		{
			// Uses the property getters, so an area with no explicit axes passes when it contains
			// suitable X and Y axes.
			if (this.PrimaryArgumentAxis == null || this.PrimaryArgumentAxis.Direction != AxisDirection.X)
			{
				throw ChartExceptionBuilder.InvalidPrimaryArgumentAxis();
			}
			if (this.PrimaryValueAxis == null || this.PrimaryValueAxis.Direction != AxisDirection.Y)
			{
				throw ChartExceptionBuilder.InvalidPrimaryArgumentAxis();
			}
		}

		/// <summary>
		/// Picks the flattened series whose argument or value axis is this exact axis instance; any
		/// other AxisType throws NotImplementedException.
		/// </summary>
		internal Series[] GetSeriesForAxis(Axis axis, AxisType axisType)
		{
			Series[] series = this.GetSeries();
			System.Collections.ArrayList arl = new System.Collections.ArrayList();
			foreach (Series s in series)
			{
				switch (axisType)
				{
					case AxisType.Argument:
						if (s.ArgumentAxis == axis)	arl.Add(s);
						break;
					case AxisType.Value:
						if (s.ValueAxis == axis) arl.Add(s);
						break;
					default:
						throw new NotImplementedException();
				}
			}
			return (Series[])arl.ToArray(typeof(Series));
		}

		/// <summary>
		/// Invoked when a child element is removed.
		/// </summary>
		/// <param name="element">Removed child element.</param>
		protected override void ChildElementRemoved(SysaVel.Instrumentation.Model.Element element)
		{
			Series series = element as Series;
			if (series != null)
			{
				// Resets both axes the removed series used before the area is recalculated.
				if (series.ArgumentAxis != null)
				{
					series.ArgumentAxis.ResetAxis();
				}
				if (series.ValueAxis != null)
				{
					series.ValueAxis.ResetAxis();
				}
			}
			base.ChildElementRemoved (element);
			this.Recalculate();
		}

		/// <summary>
		/// Copies clones of the cloneable children of composite into newComposite; children that
		/// are not ICloneable are left out. Nothing is copied when both are the same object.
		/// </summary>
		private void SetChildElements(Composite composite, Composite newComposite)
		{
			if (composite != newComposite)
			{
				foreach (Element e in composite.Elements)
				{
					ICloneable cloneable = e as ICloneable;
					if (cloneable != null)
					{
						newComposite.Elements.Add(cloneable.Clone() as Element);
					}
				}
			}
		}

		/// <summary>
		/// Substitute all Series objects to their subclass types.
		/// </summary>
		public void MakeStatic()
		{
			// Replacements are collected during the scan and applied afterwards, so Elements is
			// not changed while it is being enumerated.
			System.Collections.ArrayList seriesObjects = new System.Collections.ArrayList();
			System.Collections.ArrayList calculatedObjects = new System.Collections.ArrayList();
			foreach (Element e in this.Elements)
			{
				Series series = e as Series;
				if (series != null)
				{
					Series[] calculatedSeries = series.GetSeries();
					seriesObjects.Add(series);
					foreach (Series newSeries in calculatedSeries)
					{
						calculatedObjects.Add(newSeries);
						SetChildElements(series, newSeries);
					}
				}
			}
			// The original Series children are detached, and their expansions are appended at the
			// end of Elements with this area as parent.
			foreach (Element e in seriesObjects)
			{
				this.Elements.Remove(e);
				e.Parent = null;
			}
			foreach (Element newSeries in calculatedObjects)
			{
				this.Elements.Add(newSeries);
				newSeries.Parent = this;
			}
		}

		/// <summary>
		/// Performs painting.
		/// </summary>
		/// <param name="args">Paint arguments.</param>
		public override void OnPaint(PaintArguments args)
		{
			base.OnPaint(args);
			// Layers are painted from 0 to 7, and each visible child is visited once per layer.
			// Elements that are not chart elements are painted only in the Foreground layer.
			for (int n = 0; n <= 7; n++)
			{
				ChartLayer layer = (ChartLayer) n;
				foreach (Element child in Elements)
				{
					if (child.Visible)
					{
						IChartElement chartElement = child as IChartElement;
						if (chartElement != null)
						{
							chartElement.PaintLayer(args, layer);
						}
						else if (layer == ChartLayer.Foreground)
						{
							child.Paint(args);
						}
					}
				}
			}


			{
				// Collects the area's error and every series error; Hashtable enumeration order is
				// not defined, so the line order of the messages is not fixed.
				System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
				if (this.Error != null)
				{
					hashtable.Add(this, this.Error);
				}
				Series[] series = this.GetSeries();
				foreach (Series s in series)
				{
					if (s.Error != null)
					{
						hashtable.Add(s, s.Error);
					}
				}
				double cx = Center.X;
				double cy = Center.Y;
				double left = cx - Size.X / 2;
				// Messages start 10 units below the area's top edge, and each takes a 50-unit
				// white band followed by red "Name : message" text.
				double top = cy - Size.Y / 2 + 10;
				double lineHeight = 50;

				FontDescriptor fd = new FontDescriptor();
				foreach (System.Collections.DictionaryEntry entry in hashtable)
				{
					Element element = entry.Key as Element;
					System.Exception ex = entry.Value as System.Exception;
					if (element != null && ex != null)
					{
						args.Stream.FillRectangle(System.Drawing.Color.White, new VectorRectangle(left, top, this.Size.X, lineHeight));
						args.Stream.DrawText(element.Name + " : " + ex.Message, fd, System.Drawing.Color.Red, new VectorRectangle(left + 10, top, 50000, lineHeight), System.Drawing.ContentAlignment.TopLeft);
						top += lineHeight;
					}
				}
			}
		}
		
		/// <summary>
		/// Gets an element at the specified point.
		/// </summary>
		/// <param name="point">Vector specifying the location.</param>
		/// <returns>The element at the specified point.</returns>
		public override SysaVel.Framework.Model.IElement GetElementAt(Vector point)
		{
			// Hit-testing reverses the paint order, from the highest layer down and from the last
			// child to the first, so the element drawn on top wins. The base lookup is used only
			// when no child matches.
			for (int n = 7; n >= 0; n--)
			{
				ChartLayer layer = (ChartLayer)n;
				for (int index = this.Elements.Count - 1; index >= 0; index--)
				{
					if (this.Elements[index].Visible)
					{
						IChartElement chartElement = this.Elements[index] as IChartElement;
						if (chartElement != null)
						{
							IElement element = chartElement.GetElementAtLayer(point, layer);
							if (element != null)
							{
								return element;
							}
						}
						else if (layer == ChartLayer.Foreground)
						{
							IElement element = this.Elements[index].GetElementAt(point);
							if (element != null)
							{
								return element;
							}
						}
					}
				}
			}
			return base.GetElementAt (point);
		}

		// palette event handler
		private void PaletteChanged(object sender, EventArgs e)
		{
			this.Recalculate();
			this.Invalidate();
		}


		#region ISupportInitialize Members

		/// <summary>
		/// Nesting depth of BeginInit calls; Calculate does nothing while it is above zero.
		/// </summary>
		private int initCounter = 0;
		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			this.initCounter++;
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// The counter never goes below zero, so extra EndInit calls are ignored; EndInit does
			// not trigger a recalculation itself.
			if (this.initCounter > 0)
			{
				this.initCounter--;
			}
        }
        #endregion
    }
}
