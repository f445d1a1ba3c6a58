using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

using SysaVel.Framework.Utilities;

namespace SysaVel.Charts
{
	/// <summary>The values of one series made from a data source, under the series' name (Key).</summary>
	public class NamedSeriesValueCollection
	{
		private readonly object key;
		private readonly SeriesValueCollection collection = new SeriesValueCollection();

		public NamedSeriesValueCollection(object key)
		{
			this.key = key;
		}

		public object Key
		{
			get { return key; }
		}

		public SeriesValueCollection Collection
		{
			get { return collection; }
		}
	}

	/// <summary>
	/// Makes series values from the rows of a data source (a list, a table or a view; a data set
	/// through DataMember): one value of the series' value type per row, its properties taken
	/// from the row's fields as the bindings say (or the row's number as argument when
	/// AutoArgument and no binding gives one). A splitter field puts the rows into one series
	/// per distinct value; without it all go into one series named DefaultSeriesName. The values
	/// are ordered by the Sort field (or their argument), the series by name, as asked.
	/// </summary>
	internal class SeriesDataBindingHelper
	{
		private readonly IEnumerable dataSource;
		private readonly string splitter;
		private readonly SeriesBindingCollection bindings;
		private readonly bool autoArgument;
		private readonly Type seriesValueType;
		private readonly SortingType sortingType;
		private readonly string sort;
		private readonly string dataMember;
		private readonly SortingType seriesSortingType;
		private string defaultSeriesName = string.Empty;

		public SeriesDataBindingHelper(IEnumerable dataSource, string splitter, SeriesBindingCollection bindings, bool autoArgument,
			Type seriesValueType, SortingType sortingType, string sort, string dataMember, SortingType seriesSortingType)
		{
			this.dataSource = dataSource;
			this.splitter = splitter;
			this.bindings = bindings;
			this.autoArgument = autoArgument;
			this.seriesValueType = seriesValueType;
			this.sortingType = sortingType;
			this.sort = sort;
			this.dataMember = dataMember;
			this.seriesSortingType = seriesSortingType;
		}

		public string DefaultSeriesName
		{
			get { return defaultSeriesName; }
			set { defaultSeriesName = value ?? string.Empty; }
		}

		private IEnumerable GetRows()
		{
			object source = dataSource;
			IListSource listSource = source as IListSource;
			if (listSource != null && !string.IsNullOrEmpty(dataMember) && listSource.ContainsListCollection)
			{
				IList lists = listSource.GetList();
				ITypedList typedList = lists as ITypedList;
				PropertyDescriptor member = typedList != null ? typedList.GetItemProperties(null).Find(dataMember, true) : null;
				if (member != null && lists.Count > 0)
					source = member.GetValue(lists[0]);
			}
			listSource = source as IListSource;
			if (listSource != null)
				source = listSource.GetList();
			return source as IEnumerable;
		}

		public static string[] GetPropertyNames(object dataSource)
		{
			return GetPropertyNames(dataSource, null);
		}

		/// <summary>The names of the fields of the rows of a data source (of its member, for a data set).</summary>
		public static string[] GetPropertyNames(object dataSource, string dataMember)
		{
			if (dataSource == null)
				return new string[0];
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource, dataMember ?? string.Empty, null);
			string[] names = new string[properties.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = properties[i].Name;
			return names;
		}

		private static object GetField(object row, string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(name, true);
			if (property == null)
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The data source has no field '{0}'.", name));
			object value = property.GetValue(row);
			return value is DBNull ? null : value;
		}

		private SeriesValueBase CreateValue(object row, int index)
		{
			SeriesValueBase value = (SeriesValueBase)Activator.CreateInstance(seriesValueType);
			value.UserData = row;
			if (autoArgument && bindings.GetBinding("Argument") == null)
				value.Argument = index.ToString(CultureInfo.InvariantCulture);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value);
			foreach (SeriesBinding binding in bindings)
			{
				PropertyDescriptor property = properties.Find(binding.SeriesValueName, true);
				if (property == null)
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty(binding.SeriesValueName);
				object field = GetField(row, binding.PropertyName);
				if (property.PropertyType == typeof(object))
					property.SetValue(value, field);
				else
				{
					object cast = TypeUtilities.CastType(field, property.PropertyType);
					if (cast == null && field != null)
						throw ChartExceptionBuilder.CannotConvertToGivenType(property.PropertyType, field);
					if (cast != null)
						property.SetValue(value, cast);
				}
			}
			if (!string.IsNullOrEmpty(sort))
				value.Sort = GetField(row, sort);
			return value;
		}

		public NamedSeriesValueCollection[] GetSortNamedSeriesValueCollections()
		{
			IEnumerable rows = dataSource == null ? null : GetRows();
			if (rows == null)
				return new NamedSeriesValueCollection[0];
			ArrayList result = new ArrayList();
			Hashtable byKey = new Hashtable();
			int index = 0;
			foreach (object row in rows)
			{
				object key = string.IsNullOrEmpty(splitter) ? DefaultSeriesName : GetField(row, splitter);
				if (key == null)
					key = string.Empty;
				NamedSeriesValueCollection named = (NamedSeriesValueCollection)byKey[key];
				if (named == null)
				{
					named = new NamedSeriesValueCollection(key);
					byKey[key] = named;
					result.Add(named);
				}
				named.Collection.Add(CreateValue(row, index++));
			}
			if (sortingType != SortingType.None)
				foreach (NamedSeriesValueCollection named in result)
					named.Collection.Sort(new SeriesValueBaseComparer(sortingType == SortingType.Descending));
			if (seriesSortingType != SortingType.None)
			{
				Comparer comparer = new Comparer(CultureInfo.CurrentCulture);
				bool reverse = seriesSortingType == SortingType.Descending;
				result.Sort(new KeyComparer(comparer, reverse));
			}
			return (NamedSeriesValueCollection[])result.ToArray(typeof(NamedSeriesValueCollection));
		}

		private class KeyComparer : IComparer
		{
			private readonly IComparer comparer;
			private readonly bool reverse;

			public KeyComparer(IComparer comparer, bool reverse)
			{
				this.comparer = comparer;
				this.reverse = reverse;
			}

			public int Compare(object x, object y)
			{
				int result = comparer.Compare(((NamedSeriesValueCollection)x).Key.ToString(), ((NamedSeriesValueCollection)y).Key.ToString());
				return reverse ? -result : result;
			}
		}
	}
}
