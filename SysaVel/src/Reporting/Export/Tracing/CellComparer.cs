/*
 * Sorts cells top to bottom, then left to right, treating edge differences up to the accuracy as
 * equal.
 */
using System.Collections;

using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.Export.Tracing
{
	internal class CellComparer : IComparer
	{
		private double	accuracy = 1.0;

		public CellComparer(double accuracy)
		{
			this.accuracy = accuracy;
		}

		int System.Collections.IComparer.Compare(object o1, object o2)
		{
			Cell c1 = o1 as Cell;
			Cell c2 = o2 as Cell;

			// With accuracy 1.0, tops 10 and 10.8 count as one row, so Left decides.
			if (c1.Bounds.Top-c2.Bounds.Top > accuracy)
				return 1;
			if (c2.Bounds.Top-c1.Bounds.Top > accuracy)
				return -1;				
			
			if (c1.Bounds.Left-c2.Bounds.Left > accuracy)
				return 1;
			if (c2.Bounds.Left-c1.Bounds.Left > accuracy)
				return -1;				
			
			return 0;
		}
	}
}
