/*
 * Holds the settings shared by chart series: scale type, legend display, argument and value axes,
 * and palette-based coloring. Axes left unset resolve to the parent chart area's primary axes.
 * Colors fall back from the series' own fill or stroke to its palette and then to the chart area's
 * palette. Setters report changes through a chain in which OnDataPropertiesChanged calls
 * OnAxisPropertiesChanged, which calls OnSeriesBaseChanged to recalculate the chart area and
 * invalidate; subclasses override links of this chain. BeginInit and EndInit toggle a flag that
 * lets axis assignment skip the chain.
 */
namespace SysaVel.Charts {
	using System;
	using System.ComponentModel;
	using SysaVel.Framework;
	using SysaVel.Framework.Drawing;
	using SysaVel.Charts.Design;
	using SysaVel.Framework.Serialization;
	using SysaVel.Framework.Localization;


	public abstract class SeriesBase : ChartComposite {

		private ScaleType scaleType = ScaleType.Qualitative;
		private DisplayingInLegendType displayingInLegendType = DisplayingInLegendType.Series;
		private string legendExpression;
		private Axis argumentAxis;
		private Axis valueAxis;
		private int paletteIndex;
		private Palette palette;

		private bool isInit;

		public abstract Series[] GetSeries();

		[Browsable(false)]
		public bool RecalculateAll {
			get {
				return true;
			}
			set { }
		}

		[Browsable(false)]
		public ChartArea ChartArea {
			get {
				return Parent as ChartArea;
			}
		}

		/// <summary>
		/// Determines a scale type.
		/// </summary>
		[LocalizableDescription("Charts.Description", "SeriesBase.ScaleType", "Determines a scale type.")]
		[XSerializable]
		[DefaultValue(ScaleType.Qualitative)]
		[Category("Behaviour")]
		public ScaleType ScaleType {
			get {
				return scaleType;
			}
			set {
				if (scaleType != value) {
					scaleType = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Determines display mode of series in a legend.
		/// </summary>
		[Category("Behaviour")]
		[DefaultValue(DisplayingInLegendType.Series)]
		[LocalizableDescription("Charts.Description", "SeriesBase.DisplayingInLegendType", "Determines display mode of series in a legend.")]
		[XSerializable]
		public DisplayingInLegendType DisplayingInLegendType {
			get {
				return displayingInLegendType;
			}
			set {
				if (displayingInLegendType != value) {
					displayingInLegendType = value;
					OnDataPropertiesChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines an expression that is used to calculate legend items text.
		/// </summary>
		[LocalizableDescription("Charts.Description", "SeriesBase.LegendExpression", "Determines an expression that is used to calculate legend items text.")]
		[XSerializable]
		[DefaultValue(null)]
		[Category("Behaviour")]
		public string LegendExpression {
			get {
				return legendExpression;
			}
			set {
				if (legendExpression != value) {
					legendExpression = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Determines arguments axis.
		/// </summary>
		[TypeConverter(typeof(AxisConverter))]
		[LocalizableDescription("Charts.Description", "SeriesBase.ArgumentAxis", "Determines arguments axis.")]
		[XSerializable(ReferencePersistMode.Reference)]
		[Category("Behaviour")]
		public Axis ArgumentAxis {
			// An explicit axis wins; otherwise the chart area's primary argument axis is used, or
			// null outside a chart area.
			get {
				if (argumentAxis != null) {
					return argumentAxis;
				}
				if (ChartArea != null) {
					return ChartArea.PrimaryArgumentAxis;
				}
				return null;
			}
			set {
				if (!ReferenceEquals(argumentAxis, value)) {
					// The old value is read through the getter, so a fallback axis from the chart
					// area is also told to update when an explicit axis replaces it. While IsInit
					// is set, the data-change chain is skipped.
					Axis oldValue = ArgumentAxis;
					argumentAxis = value;
					if(oldValue != null){
						oldValue.SeriesUpdating();
					}
					if(!IsInit){
						OnDataPropertiesChanged();
					}
				}
			}
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ExcludeDocumentation]
		public bool ShouldSerializeArgumentAxis() {
			// Only an explicit axis is serialized, and it is persisted by reference; the
			// chart-area fallback is not.
			return (argumentAxis != null);
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetArgumentAxis() {
			// Clearing the explicit axis restores the chart-area fallback.
			ArgumentAxis = null;
		}

		/// <summary>
		/// Determines a value of an axis. 
		/// </summary>
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "SeriesBase.ValueAxis", "Determines a value of an axis.")]
		[TypeConverter(typeof(AxisConverter))]
		[XSerializable(ReferencePersistMode.Reference)]
		public Axis ValueAxis {
			get {
				if (valueAxis != null) {
					return valueAxis;
				}
				if (ChartArea != null) {
					return ChartArea.PrimaryValueAxis;
				}
				return null;
			}
			set {
				if (!ReferenceEquals(valueAxis, value)) {
					// Follows the same rules as ArgumentAxis: the previously resolved axis is
					// notified, and notification is skipped during init.
					Axis oldValue = ValueAxis;
					valueAxis = value;
					if (oldValue != null) {
						oldValue.SeriesUpdating();
					}
					if (!IsInit) {
						OnDataPropertiesChanged();
					}
				}
			}
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		public bool ShouldSerializeValueAxis() {
			return (valueAxis != null);
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetValueAxis() {
			ValueAxis = null;
		}

		[Browsable(false)]
		public int PaletteIndex {
			get { 
				return paletteIndex;
			}
			set {
				paletteIndex = value;
				OnSeriesBaseChanged();
			}
		}

		/// <summary>
		/// Determines palette for series element coloring. 
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(null)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "SeriesBase.Palette", "Determines palette for series element coloring.")]
		public Palette Palette {
			get { 
				return palette; 
			}
			set {
				if (!ReferenceEquals(palette, value)) {
					if (palette != null) {
						palette.PaletteChanged -= PaletteChanged;
					}

					palette = value;

					if (palette != null) {
						palette.PaletteChanged += PaletteChanged;
					}

					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// The priority is the series' own Fill, then its Palette at index, then the chart area
		/// palette at PaletteIndex; that last step ignores index. Returns null if none applies.
		/// </summary>
		protected internal Fill GetPaletteFill(int index) {
			Fill fill = this.Fill;
			if (fill == null && Palette != null) {
				fill = Palette.GetFill(index);
			}
			if (fill == null && ChartArea != null && ChartArea.Palette != null) {
				fill = ChartArea.Palette.GetFill(PaletteIndex);
			}
			return fill;
		}

		/// <summary>
		/// Uses the same priority as GetPaletteFill, building a solid stroke of width 1 from the
		/// palette color when no Stroke is set.
		/// </summary>
		protected internal Stroke GetPaletteStroke(int index) {
			Stroke stroke = this.Stroke;
			if (stroke == null && Palette != null) {
				stroke = new SimpleStroke(LineStyle.Solid, Palette.GetColor(index), 1);
			}
			if (stroke == null && ChartArea != null && ChartArea.Palette != null) {
				stroke = new SimpleStroke(LineStyle.Solid, ChartArea.Palette.GetColor(PaletteIndex), 1);
			}
			return stroke;
		}

		/// <summary>
		/// Ignores Fill and Stroke; returns Transparent when neither palette exists.
		/// </summary>
		protected internal System.Drawing.Color GetPaletteColor(int index) {
			System.Drawing.Color color = System.Drawing.Color.Transparent;
			if (Palette != null) {
				color = Palette.GetColor(index);
			}
			else if (ChartArea != null && ChartArea.Palette != null) {
				color = ChartArea.Palette.GetColor(PaletteIndex);
			}
			return color;
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected virtual void OnSeriesBaseChanged() {
			// need to notify the change to ChartArea internal data structures
			if (ChartArea != null) {
			    ChartArea.Recalculate();
			}
			Invalidate();
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected virtual void OnAxisPropertiesChanged() {
			OnSeriesBaseChanged();
		}

		/// <summary>
		/// The base data change does no data work; it only forwards to the axis-level and then the
		/// series-level notification.
		/// </summary>
		protected virtual void OnDataPropertiesChanged() {
			OnAxisPropertiesChanged();
		}

		/// <summary>
		/// Fill and stroke changes run the full data chain, so a Series rebuilds its children,
		/// which copied these settings.
		/// </summary>
		protected override void OnFillChanged() {
			OnDataPropertiesChanged();
		}

		protected override void OnStrokeChanged() {
			OnDataPropertiesChanged();
		}

		private void PaletteChanged(object sender, EventArgs e) {
			OnDataPropertiesChanged();
		}

		/// <summary>
		/// Converts an amount into an offset along the value axis: Y gives (0, value), X gives
		/// (-value, 0), and a reversed axis negates the result. For example, 3 on a reversed X axis
		/// gives (3, 0). Without a value axis, or for other directions, the result is Vector.Empty.
		/// </summary>
		internal Vector GetShiftFromValueAxis(double value) {
			Axis valueAxis = ValueAxis;
			Vector result = Vector.Empty;
			if (valueAxis != null) {
				switch (valueAxis.Direction) {
					case AxisDirection.Y:
						result = new Vector(0, value);
						break;
					case AxisDirection.X:
						result = new Vector(-value, 0);
						break;
				}

				if (valueAxis.Reverse) {
					result = -result;
				}
			}
			return result;
		}

		/// <summary>
		/// Resets the resolved axes, which may be the chart area's shared primary axes.
		/// </summary>
		protected void ResetAxes() {
			if (ArgumentAxis != null) {
				ArgumentAxis.ResetAxis();
			}
			if (ValueAxis != null) {
				ValueAxis.ResetAxis();
			}
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected bool IsInit {
			get {
				return isInit;
			}
		}
		
		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected void BeginInit() {
			isInit = true;
		}
		
		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected void EndInit() {
			isInit = false;
		}
	}
}
