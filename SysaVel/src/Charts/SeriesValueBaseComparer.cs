/*
 * Orders SeriesValueBase items by their Sort value, falling back to Argument when Sort is null. It
 * uses a current-culture Comparer and negates the result for reverse order.
 */
using System.Collections;
using System.Globalization;

namespace SysaVel.Charts
{
	public class SeriesValueBaseComparer : IComparer
	{
		private bool reverse;
		private IComparer internalComparer = new Comparer(CultureInfo.CurrentCulture);

		public SeriesValueBaseComparer(bool reverse)
		{
			this.reverse=reverse;
		}
		
		private object GetObject(SeriesValueBase seriesValue)
		{
			object obj = seriesValue.Sort;
			if(obj == null)
			{
				obj = seriesValue.Argument;
			}
			return obj;
		}

		#region IComparer Members

		public int Compare(object x, object y)
		{
			SeriesValueBase v1 = x as SeriesValueBase;
			SeriesValueBase v2 = y as SeriesValueBase;
			// Anything that is not a SeriesValueBase compares equal to everything.
			if(v1==null || v2==null)
			{
				return 0;
			}
			object xObject = GetObject(v1);
			object yObject = GetObject(v2);
			int result = internalComparer.Compare(xObject, yObject);
			if(reverse)
			{
				result=-result;
			}
			return result;
		}

		#endregion
	}
}
