/*
 * Orders a band's regular-band children: GetSortedBands keeps only the controls that implement
 * IRegularBand and returns them with the lower SortPriority first, breaking ties by the smaller
 * Location.Y.
 */
using System.Collections;

using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a regular band.
    /// </summary>
    public class RegularBand : RegularBandBase
    {
        protected virtual IRegularBand[] GetSortedBands(ReportControlCollection controls)
        {
            // Collect regbands
            ArrayList regBands = new ArrayList();
            foreach (ReportControl control in controls)
            {
                if (control is IRegularBand)
                {
                    regBands.Add(control);
                }
            }

            // Sort bands using Selection method
            IRegularBand[] sortedRegBands = (IRegularBand[])regBands.ToArray(typeof(IRegularBand));

            for (int i = 0; i < sortedRegBands.Length; i++)
            {
                for (int j = i + 1; j < sortedRegBands.Length; j++)
                {
                    // Example: a priority-200 band at Y 10 and a priority-100 band at Y 50 are
                    // swapped, so the priority-100 band comes first even though it sits lower on
                    // the template.
                    if ((sortedRegBands[i].SortPriority > sortedRegBands[j].SortPriority) ||
                        ((sortedRegBands[i].SortPriority == sortedRegBands[j].SortPriority) &&
                         (((ReportControl)sortedRegBands[i]).Location.Y > ((ReportControl)sortedRegBands[j]).Location.Y)))
                    {
                        IRegularBand t = sortedRegBands[i];
                        sortedRegBands[i] = sortedRegBands[j];
                        sortedRegBands[j] = t;
                    }
                }
            }

            // With no IRegularBand children this is an empty array, not null.
            return sortedRegBands;
        }
    }
}
