using System.Collections;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>One sort of a band's records, as the data settings group lists them.</summary>
    public class DataBandSort
    {
    }

    /// <summary>The sorts of a band's records (its Sort property) the data settings group edits.</summary>
    public class DataBandSortCollection : CollectionBase
    {
        public DataBandSort this[int index]
        {
            get { return (DataBandSort)List[index]; }
        }

        public int Add(DataBandSort sort)
        {
            return List.Add(sort);
        }
    }
}
