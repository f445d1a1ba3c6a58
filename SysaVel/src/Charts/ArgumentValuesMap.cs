/*
 * Maps each double argument to its SeriesValueInfoCollection in a SortedList, so that Count and
 * GetArgument walk the arguments in ascending order.
 */
using SysaVel.Framework;
using System.Collections;

namespace SysaVel.Charts
{
	/// <summary>
	/// Summary description for ArgumentValuesMap.
	/// </summary>
	[ExcludeDocumentation]
	public class ArgumentValuesMap
	{
		private SortedList list = new SortedList();
		public int Count
		{
			get { return list.Count; }
		}
		public double GetArgument(int index)
		{
			return (double)list.GetKey(index);
		}
		public SeriesValueInfoCollection GetSeriesValueInfos(double argument)
		{
			// The SortedList indexer returns null for an argument that was never added.
			return (SeriesValueInfoCollection)list[argument];
		}

		/// <summary>
		/// A null collection is ignored, and adding an argument that already exists replaces its
		/// collection.
		/// </summary>
		public void Add(double argument, SeriesValueInfoCollection seriesValueInfos)
		{
			if(seriesValueInfos!=null)
			{
				list[argument] = seriesValueInfos;
			}
		}

		public bool IsContainsArgument(double argument)
		{
			return list.ContainsKey(argument);
		}
	}
}
