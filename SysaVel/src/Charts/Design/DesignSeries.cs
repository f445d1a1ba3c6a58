/*
 * Holds an editable copy of a Series' binding settings, view, sorting types, bindings and values.
 * Each string property stores an empty string when unset but reports NoneString, and setting null
 * or NoneString clears it. Setting DataSourceName clears DataMember, and changing DataMember
 * clears Sort and Splitter, so assignments must run in that order. The Get methods return the raw
 * stored strings.
 */
using SysaVel.Charts;
namespace SysaVel.Charts.Design
{
	internal class DesignSeries
	{
		private static string noneString = "[None]";
		public static string NoneString
		{
			get { return noneString; }
		}

		private static string expressionString = "Expression...";
		public static string ExpressionString
		{
			get { return expressionString; }
		}

		private object dataSource;
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if(dataSource!=value)
				{
					dataSource=value;
				}
			}
		}

		private string dataSourceName = string.Empty;
		public string DataSourceName
		{
			get
			{
				if(dataSourceName==null || dataSourceName.Length==0)
				{
					return noneString;
				}
				return dataSourceName;
			}
			set
			{
				// This compares against the raw field, so setting NoneString while the field is
				// already empty still counts as a change and clears DataMember.
				if(dataSourceName!=value)
				{
					if(value==null || value==NoneString)
					{
						dataSourceName=string.Empty;
					}
					else
					{
						dataSourceName=value;
					}
					DataMember=string.Empty;
				}
			}
		}

		private string dataMember = string.Empty;
		public string DataMember
		{
			get
			{
				if(dataMember==null || dataMember.Length==0)
				{
					return NoneString;
				}
				return dataMember;
			}
			set
			{
				if(dataMember!=value)
				{
					if(value==null || value==NoneString)
					{
						dataMember=string.Empty;
					}
					else
					{
						dataMember=value;
					}
					// Sort and Splitter are cleared through their properties, which have no change
					// check, so this clears nothing further.
					Sort = string.Empty;
					Splitter = string.Empty;
				}
			}
		}

		private string sort = string.Empty;
		public string Sort
		{
			get
			{
				if(sort==null || sort==string.Empty)
				{
					return NoneString;
				}
				return sort;
			}
			set
			{
				// Unlike DataSourceName and DataMember, there is no change check, and setting this
				// clears no other property.
				if(value==null || value==NoneString)
				{
					sort=string.Empty;
				}
				else
				{
					sort=value;
				}
			}
		}

		private string splitter = string.Empty;
		public string Splitter
		{
			get
			{
				if(splitter==null || splitter==string.Empty)
				{
					return NoneString;
				}
				return splitter;
			}
			set
			{
				if(value==null || value==NoneString)
				{
					splitter=string.Empty;
				}
				else
				{
					splitter=value;
				}
			}
		}

		private SeriesBindingCollection bindings = new SeriesBindingCollection();
		public SeriesBindingCollection Bindings
		{
			get	{ return bindings; }
		}

		private SeriesView view;
		public SeriesView View
		{
			get { return view; }
			set { view=value; }
		}

		private SortingType sortingType = SortingType.None;
		public SortingType SortingType
		{
			get { return sortingType; }
			set { sortingType=value; }
		}

		private SortingType seriesSortingType = SortingType.None;
		public SortingType SeriesSortingType
		{
			get { return seriesSortingType; }
			set { seriesSortingType=value; }
		}

		private SeriesValueCollection values = new SeriesValueCollection();
		public SeriesValueCollection Values
		{
			get { return values; }
		}

		public DesignSeries(Series series)
		{
			// The order is required: DataSourceName clears DataMember, and DataMember clears Sort
			// and Splitter, so reversing any of these would wipe values that were just copied.
			DataSourceName=series.DataSource;
			DataSource=series.GetDataSource();
			DataMember=series.DataMember;
			Sort=series.Sort;
			Splitter=series.SeriesSplitter;
			View=series.View;
			// Bindings are added as the source series' own objects, whereas each value below is
			// added as its Clone().
			foreach(SeriesBinding binding in series.Bindings)
			{
				Bindings.Add(binding);
			}
			SortingType=series.SortingType;
			SeriesSortingType=series.SeriesSortingType;
			for(int i=0, count=series.Values.Count; i<count; ++i)
			{
				values.Add(series.Values[i].Clone());
			}
		}

		/// <summary>
		/// Returns an empty string when unset, where the DataSourceName property would return
		/// NoneString; the three methods below behave the same way.
		/// </summary>
		public string GetDataSourceName()
		{
			return dataSourceName;
		}

		public string GetDataMember()
		{
			return dataMember;
		}

		public string GetSort()
		{
			return sort;
		}

		public string GetSplitter()
		{
			return splitter;
		}
	}
}
