/*
 * Represents a chart series whose points come either from its own Values collection or from a
 * named data source looked up through the owning instrument's data context. Setting the view,
 * source, bindings, splitter, sorting or caption calls OnDataPropertiesChanged. That call rebuilds
 * the distinct qualitative argument list, splits bound data into child series, and then has the
 * chart area recalculate and repaint. When child series exist, painting, hit testing and GetSeries
 * delegate to them; otherwise the series works on its own drawable elements. GetPoint turns a
 * point's argument and value into a vector through the argument and value axes.
 */
namespace SysaVel.Charts {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using SysaVel.Framework;
	using SysaVel.Framework.Serialization;
	using SysaVel.Framework.Model;
	using SysaVel.Framework.Drawing;
	using SysaVel.Charts.Design;
	using System.Globalization;
	using SysaVel.Framework.Utilities;
	using SysaVel.Instrumentation.Model;
	using SysaVel.Framework.Localization;

	[Designer(typeof(SeriesDesigner), typeof(SysaVel.Framework.Model.Design.ElementDesigner))]
	[ToolboxImage(typeof(Series))]
	public class Series : SeriesBase, IDataReceiver {
		/// <summary>
		/// Drawable elements supplied by callers; they are painted and hit-tested only while no
		/// child series exist.
		/// </summary>
		private ElementCollection seriesElements = new ElementCollection();
		private SeriesValueCollection values = new SeriesValueCollection();
		private SeriesView view;
		private string dataSource;
		private string dataMember = string.Empty;
		private SeriesBindingCollection bindings = new SeriesBindingCollection();
		private string seriesSplitter = string.Empty;
		private bool autoArgument = true;
		private SortingType sortingType = SortingType.None;
		private string sort = string.Empty;
		private SortingType seriesSortingType = SortingType.None;
		// specifies the caption for this series
		private string caption;

		//topmost series, user created
		//object owned by series may reference to its ParentSeries
		private Series parentSeries;

		//Create series object and add event handlers
		public Series()
			: this(true) {
		}

		/// <summary>
		/// Only the public constructor subscribes to Values and Bindings changes. Child series from
		/// CreateEmptySeries pass false, so filling their Values triggers neither of these two
		/// handlers.
		/// </summary>
		private Series(bool addEventHandlers) {
            if (addEventHandlers) {
                Values.CollectionChanged += Values_CollectionChanged;
                Bindings.SeriesBindingCollectionChanged += BindingsChanged;
            }
		}

		/// <summary>
		/// Determines a series view type that is used for series data presentation.
		/// </summary>
		[XSerializable]
		[LocalizableDescription("Charts.Description", "SeriesBase.SeriesView", "Determines a series view type that is used for series data presentation.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		public SeriesView View {
			get {
				return view;
			}
			// The old view is detached (handler removed, back-reference cleared) before the new
			// one is attached, so a view reports to only one series; assigning the same instance
			// does nothing.
			set {
				if (!ReferenceEquals(view, value)) {
					if (View != null) {
						View.SeriesViewChanged -= ViewChanged;
						View.Series = null;
					}

					view = value;

					if (View != null) {
						View.SeriesViewChanged += ViewChanged;
						View.Series = this;
					}

					OnDataPropertiesChanged();
				}
			}
		}

		[Editor(typeof(SeriesValueCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(false)]
		[Category("Data")]
		[XSerializable]
		public SeriesValueCollection Values {
			get {
				return values;
			}
		}

		/// <summary>
		/// Determines data source name.
		/// </summary>
		[Category("Data")]
		[DefaultValue(null)]
		[LocalizableDescription("Charts.Description", "Series.DataSource", "Determines data source name.")]
		[Editor(typeof(DataSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[XSerializable]
		public string DataSource {
			get {
				return dataSource;
			}
			set {
				if (dataSource != value) {
					dataSource = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the expression that is used to calculate values for the points 
		/// of the Series. 
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		[XSerializable]
		public string DataMember {
			get {
				return dataMember;
			}
			set {
				// Null counts as empty, and surrounding whitespace is ignored only for the change
				// test; the untrimmed input is what gets stored. For example, setting null while
				// the field is empty counts as no change and raises nothing.
				string valueToCheck = string.Empty;
				if (value != null) {
					valueToCheck = value.Trim();
				}
				if (valueToCheck != dataMember) {
					dataMember = value;
					OnDataPropertiesChanged();
				}
			}
		}
		/// <summary>
		/// Gets or sets the name of the field or property that is used for splitting Series members into separate Series.
		/// </summary>
		[XSerializable]
		[Browsable(false)]
		[DefaultValue("")]
		public string SeriesSplitter {
			get {
				return seriesSplitter;
			}
			set {
				// Uses the same trimmed change test as DataMember; for example, setting "  " while
				// the field is empty is treated as no change.
				string valueToCheck = string.Empty;
				if (value != null) {
					valueToCheck = value.Trim();
				}
				if (valueToCheck != seriesSplitter) {
					this.seriesSplitter = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the points binding for the Series.
		/// </summary>
		[Browsable(false)]
		[XSerializable]
		[Category("Data")]
		public SeriesBindingCollection Bindings {
			get {
				return bindings;
			}
		}

		/// <summary>
		/// Indicates whether the arguments for points 
		/// will be automatically assigned. 
		/// </summary>
		[XSerializable]
		[LocalizableDescription("Charts.Description", "Series.AutoArgument", "Indicates whether the arguments for points will be automatically assigned.")]
		[DefaultValue(true)]
		[Category("Data")]
		public bool AutoArgument {
			get {
				return this.autoArgument;
			}
			set {
				if (this.autoArgument != value) {
					this.autoArgument = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Determines sorting order.
		/// </summary>
		[Browsable(false)]
		[XSerializable]
		[DefaultValue(SortingType.None)]
		[LocalizableDescription("Charts.Description", "Series.SortingType", "Determines sorting order.")]
		public SortingType SortingType {
			get { 
				return sortingType;
			}
			set { 
				if (sortingType != value) {
					sortingType = value;
					OnDataPropertiesChanged();
				}
			}
		}

		[DefaultValue("")]
		[XSerializable]
		[Browsable(false)]
		public string Sort {
			get { 
				return sort;
			}
			set { 
				if (sort != value) {
					sort = value;
					OnDataPropertiesChanged();
				}
			}
		}

		[XSerializable]
		[Browsable(false)]
		[DefaultValue(SortingType.None)]
		public SortingType SeriesSortingType {
			get { 
				return seriesSortingType;
			}
			set { 
				if (seriesSortingType != value) {
					seriesSortingType = value;
					OnDataPropertiesChanged();
				}
			}
		}

		/// <summary>
		/// Determines series caption.
		/// </summary>
		[LocalizableDescription("Charts.Description", "Series.Caption", "Determines series caption.")]
		[XSerializable]
		[Category("Behaviour")]
		public string Caption {
			// An unset caption reads as the series Name; ShouldSerializeCaption lets only an
			// explicitly set caption be written.
			get {
				if (caption != null) {
					return caption;
				}
				return Name;
			}
			set {
				// Notifies on every assignment, even of identical text, so each set triggers a
				// full rebuild of child series.
				caption = value;
				OnDataPropertiesChanged();
			}
		}
		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ExcludeDocumentation]
		public bool ShouldSerializeCaption() {
			return (caption != null);
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ExcludeDocumentation]
		public void ResetCaption() {
			// Clears the explicit caption without raising a change notification, so Caption falls
			// back to Name on its next read.
			caption = null;
		}

		internal Series ParentSeries {
			get {
				return parentSeries;
			}
			set {
				parentSeries = value;
			}
		}

		/// <summary>
		/// Holds the last exception caught during a data rebuild or thrown while converting an
		/// argument; CreateSeries clears it before each split.
		/// </summary>
		private Exception error;

		[Browsable(false)]
		public Exception Error {
			get {
				return error;
			}
			set {
				error = value;
			}
		}

		/// <summary>
		/// For the argument axis, each point's mapped argument is unioned and both ends are widened
		/// by the view's side indent; for example, arguments 1 to 5 with indent 0.5 give 0.5 to
		/// 5.5. For the value axis, each point's own value bounds are unioned with no indent. Other
		/// axis types, or an empty Values collection, yield Bounds.Empty.
		/// </summary>
		public Bounds GetSimpleBounds(AxisType axisType) {
			Bounds result = Bounds.Empty;

			switch (axisType) {
				case AxisType.Argument:
					foreach (SeriesValueBase serieValue in Values) {
						result.Union(new Bounds(GetArgumentBySeriesValue(serieValue)));
					}
					if (!result.IsEmpty && View != null) {
						double indent = View.GetSideIndent();
						result.Union(result.Min - indent);
						result.Union(result.Max + indent);
					}
					break;
				case AxisType.Value:
					foreach (SeriesValueBase serieValue in Values) {
						result.Union(serieValue.GetValueBounds());
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Child series, when present, paint instead of this series' own elements. CreateSeries
		/// stores only a non-empty array or null, so this check amounts to "children exist".
		/// </summary>
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke) {
			Series[] internalSeries = GetInternalSeries();

			if (internalSeries != null && internalSeries.Length > 0) {
				foreach (Series internalSeriesElement in internalSeries) {
					internalSeriesElement.OnPaint(args, fill, stroke);
				}
			}
			else {
				// draw elements
				foreach (Element element in seriesElements) {
					element.OnPaint(args, fill, stroke);
				}
			}
		}

		[Browsable(false)]
		public override ChartLayer DefaultLayer {
			get {
				return ChartLayer.Series;
			}
		}

		public override void PaintSelf(PaintArguments args) {
			Series[] internalSeries = GetInternalSeries();

			if (internalSeries != null && internalSeries.Length > 0) {
				foreach (Series internalSeriesElement in internalSeries) {
					internalSeriesElement.PaintSelf(args);
				}
			}
			else {
				// draw elements
				foreach (Element element in seriesElements) {
					element.OnPaint(args);
				}
			}
		}

		public void ClearElements() {
			seriesElements.Clear();
		}

		public void AddElement(Element element) {
			seriesElements.Add(element);
		}

		public void AddElements(Element[] elements) {
			seriesElements.AddRange(elements);
		}

		/// <summary>
		/// Orders series by Name using current-culture comparison, with the result negated when
		/// reverseSorting is set; a pair in which either side is not a Series compares equal.
		/// </summary>
		private class SeriesComparer : IComparer {
			private bool reverseSorting;
			private IComparer internalComparer = new Comparer(CultureInfo.CurrentCulture);

			public SeriesComparer(bool reverseSorting) {
				this.reverseSorting = reverseSorting;
			}

			#region IComparer Members

			public int Compare(object x, object y) {
				Series serie1 = x as Series;
				Series serie2 = y as Series;

				if (serie1 == null || serie2 == null) {
					return 0;
				}

				int result = internalComparer.Compare(serie1.Name, serie2.Name);

				if (reverseSorting) {
					result = -result;
				}

				return result;
			}

			#endregion
		}

		/// <summary>
		/// A Numerical scale converts the argument to double and throws if the conversion yields
		/// null. A Qualitative scale requires the value to belong to Values and maps its argument
		/// through the argument axis. With no argument axis, or with any other scale type, the
		/// result is 0. Both exceptions thrown here are also stored in Error.
		/// </summary>
		public double GetArgumentBySeriesValue(SeriesValueBase seriesValue) {
			double result = 0;

			switch (ScaleType) {
				case ScaleType.Numerical:
					object castArgument = TypeUtilities.CastType(seriesValue.Argument, typeof(double));
					if (castArgument == null) {
						throw error = ChartExceptionBuilder.CannotConvertToGivenType(typeof(double), seriesValue.Argument);
					}
					result = (double) castArgument;
					break;
				case ScaleType.Qualitative:
					if (!Values.Contains(seriesValue)) {
						throw error = ChartExceptionBuilder.CollectionDoesNotContainsValue("Values", seriesValue);
					}
					if (ArgumentAxis != null) {
						return ArgumentAxis.GetValueByQualitativeArgument(seriesValue.Argument);
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// The index must lie in 0..Count-1; for example, with 3 values index 3 throws before any
		/// conversion.
		/// </summary>
		public double GetArgumentByIndex(int index) {
			int count = Values.Count;
			if (0 > index || index >= count) {
				throw ExceptionBuilder.ArgumentOutOfRange("index");
			}
			return GetArgumentBySeriesValue(Values[index]);
		}

		/// <summary>
		/// Each axis writes its coordinate to X or Y according to its own Direction; with the
		/// argument on X and the value on Y, the result is (argCoord, valCoord). If both axes share
		/// a direction, the value coordinate overwrites the argument coordinate. Both axes must
		/// resolve, explicitly or through the chart area.
		/// </summary>
		internal Vector GetPoint(double argument, double value) {
			if (ArgumentAxis == null) {
				throw ChartExceptionBuilder.AxisNotSet("Argument", this.Name);
			}
			if (ValueAxis == null) {
				throw ChartExceptionBuilder.AxisNotSet("Value", this.Name);
			}

			Vector result = Vector.Empty;
			double argCoord = ArgumentAxis.ValueToBoundedCoordinate(argument);
			double valCoord = ValueAxis.ValueToBoundedCoordinate(value);

			switch (ArgumentAxis.Direction) {
				case AxisDirection.X:
					result.X = argCoord;
					break;
				case AxisDirection.Y:
					result.Y = argCoord;
					break;
				default:
					throw new NotImplementedException();
			}
			switch (ValueAxis.Direction) {
				case AxisDirection.X:
					result.X = valCoord;
					break;
				case AxisDirection.Y:
					result.Y = valCoord;
					break;
				default:
					throw new NotImplementedException();
			}
			return result;
		}

		private Series[] GetInternalSeries() {
			return internalSeries;
		}

		/// <summary>
		/// Child series produced by splitting bound data; null unless the last CreateSeries
		/// produced at least one child.
		/// </summary>
		private Series[] internalSeries;
		/// <summary>
		/// Distinct arguments cached for qualitative scaling; rebuilt on data changes and on Values
		/// changes.
		/// </summary>
		private object[] qualitativeArguments;

		/// <summary>
		/// Returns the children when the data was split, otherwise a one-element array holding this
		/// series, so callers get at least one series.
		/// </summary>
		public override Series[] GetSeries() {
			if (internalSeries != null) {
				return internalSeries;
			}
			else {
				return new Series[] { this };
			}
		}

		/// <summary>
		/// Follows the same delegation as painting and returns at the first hit.
		/// </summary>
		public override bool GetHitTest(Vector point) {
			Series[] internalSeries = GetInternalSeries();

			if (internalSeries != null && internalSeries.Length > 0) {
				foreach (Series serie in internalSeries) {
					if (serie.GetHitTest(point)) {
						return true;
					}
				}
			}
			else {
				foreach (Element element in seriesElements) {
					if (element.GetHitTest(point)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// An empty cache is rebuilt on each call, so for non-qualitative scales, whose array is
		/// always empty, it is recomputed every time.
		/// </summary>
		internal object[] GetQualitativeArguments() {
			if (qualitativeArguments == null || qualitativeArguments.Length == 0) {
				CreateQualitativeArgumentsArray();
			}
			return qualitativeArguments;
		}

		/// <summary>
		/// Collects distinct arguments in first-seen order, compared with Equals; for example,
		/// arguments A, B, A, C give [A, B, C]. For any scale other than Qualitative the result is
		/// an empty array.
		/// </summary>
		private void CreateQualitativeArgumentsArray() {
			ArrayList valuesList = new ArrayList(Values.Count);
			if (ScaleType == ScaleType.Qualitative) {
				foreach (SeriesValueBase serieValue in Values) {
					if (!valuesList.Contains(serieValue.Argument)) {
						valuesList.Add(serieValue.Argument);
					}
				}
			}
			this.qualitativeArguments = (object[]) valuesList.ToArray(typeof(object));
		}

		/// <summary>
		/// Copies appearance, legend and scale settings onto a series without change handlers. The
		/// view is cloned so each child owns its own view instance, and assigning it wires that
		/// view back to the child.
		/// </summary>
		private Series CreateEmptySeries() {
			Series seriesResult = new Series(false);
			seriesResult.Palette = Palette;
			seriesResult.Fill = Fill;
			seriesResult.Stroke = Stroke;

			if (View != null) {
				seriesResult.View = View.Clone();
			}
			seriesResult.DisplayingInLegendType = DisplayingInLegendType;
			seriesResult.LegendExpression = LegendExpression;
			seriesResult.ScaleType = ScaleType;
			return seriesResult;
		}

		/// <summary>
		/// Attaches each child to this series' parent and axes and marks this series as its
		/// ParentSeries. BeginInit makes the axis setters skip their data-change notification while
		/// the axes are copied.
		/// </summary>
		private void InitSeries(ArrayList list) {
			foreach (object listItem in list) {
				Series s = listItem as Series;
				if (s != null) {
					s.BeginInit();
					s.Parent = Parent;
					s.ParentSeries = this;
					s.DataSource = null;
					s.ValueAxis = ValueAxis;
					s.ArgumentAxis = ArgumentAxis;
					s.EndInit();
				}
			}
		}

		/// <summary>
		/// Builds one child per group that SeriesDataBindingHelper returns, using the data source,
		/// splitter, bindings, sorting and data member, with Caption as the default series name. A
		/// failure while grouping is stored in Error and leaves internalSeries null, so the series
		/// falls back to its own elements. Without a view, nothing is built.
		/// </summary>
		private void CreateSeries() {
			internalSeries = null;
			if (View != null) {
				IEnumerable dataSource = this.GetDataSource() as IEnumerable;
				SeriesDataBindingHelper dataBindingHelper = new SeriesDataBindingHelper(dataSource,
																						this.SeriesSplitter,
																						this.Bindings,
																						this.AutoArgument,
																						this.View.GetSeriesValueType(),
																						this.SortingType,
																						this.Sort,
																						this.DataMember,
																						this.SeriesSortingType);

				dataBindingHelper.DefaultSeriesName = this.Caption;

				error = null;
				NamedSeriesValueCollection[] namedSeriesCollection = null;
				try {
					namedSeriesCollection = dataBindingHelper.GetSortNamedSeriesValueCollections();
				}
				catch (Exception ex) {
					Error = ex;
				}

				if (namedSeriesCollection != null && namedSeriesCollection.Length > 0) {
					ArrayList tempList = new ArrayList();
					foreach (NamedSeriesValueCollection namedSerie in namedSeriesCollection) {
						Series childSeries = CreateEmptySeries();
						// Each child is named from the string form of its group key.
						childSeries.Name = namedSerie.Key.ToString();
						SeriesValueCollection seriedValues = namedSerie.Collection;
						foreach (SeriesValueBase seriedValue in seriedValues) {
							childSeries.Values.Add(seriedValue);
						}
						tempList.Add(childSeries);
					}
					InitSeries(tempList);
					internalSeries = tempList.ToArray(typeof(Series)) as Series[];
				}
			}
		}

		/// <summary>
		/// Looks up the DataSource name in the owning instrument's data context; returns null when
		/// there is no instrument or no context.
		/// </summary>
		public object GetDataSource() {
			Instrument instrument = Instrument;
			if (instrument != null && instrument.DataContext != null) {
				return instrument.DataContext.GetDataList(DataSource);
			}
			return null;
		}

		public void DataSourceChanged() {
			OnDataPropertiesChanged();
		}

		/// <include file='Groups.xml' path='//ExcludeDocumentation/*'/>
		[ExcludeDocumentation]
		protected override void OnDataPropertiesChanged() {
			try {
				CreateQualitativeArgumentsArray();
				CreateSeries();
				base.OnDataPropertiesChanged();
			}
			catch (Exception exception) {
				this.Error = exception;
			}
		}

		private void BindingsChanged(object sender, EventArgs e) {
			OnDataPropertiesChanged();
		}

		/// <summary>
		/// A Values edit refreshes only the qualitative cache and the axes; it does not re-split
		/// bound data.
		/// </summary>
		private void Values_CollectionChanged(object sender, EventArgs e) {
			CreateQualitativeArgumentsArray();
			OnAxisPropertiesChanged();
		}

		/// <summary>
		/// A view change rebuilds the children because the helper takes its value type from the
		/// view, then recalculates and repaints.
		/// </summary>
		private void ViewChanged(object sender, EventArgs args) {
			CreateSeries();
			OnSeriesBaseChanged();
		}

		protected override void OnStyleChanged() {
			base.OnStyleChanged();
			OnSeriesBaseChanged();
		}
	}
}
