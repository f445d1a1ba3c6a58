using System.Collections;

namespace SysaVel.Reporting.Data.Olap
{
  /// ----------------------------------------------------------------------
  /// <summary>
  /// Represents a collection of <see cref="SysaVel.Reporting.Data.Olap.NestedField"/> 
  /// for use when editing hierarchical fields settings
  /// </summary>
  /// <threadsafety instance="false">Members of this class are not safe for multithreaded operations.</threadsafety> 
  /// ----------------------------------------------------------------------
  public class NestedFieldCollection : CollectionBase
  {
    /// ----------------------------------------------------------------------
    /// <summary>
    /// Gets the <see cref="SysaVel.Reporting.Data.Olap.NestedField"/> 
    /// at the specified index in this collection.
    /// </summary>
    /// ----------------------------------------------------------------------
    public NestedField this[int index]
    {
      // The cast throws if the list holds something other than a NestedField; only Add below puts
      // items in through this class.
      get { return ((NestedField)(this.List[index])); }
    }

    /// ----------------------------------------------------------------------
    /// <summary>
    /// Adds an <see cref="SysaVel.Reporting.Data.Olap.NestedField"/> 
    /// with the specified value to this collection.
    /// </summary>
    /// <param name="value">
    /// An <see cref="SysaVel.Reporting.Data.Olap.NestedField"/> 
    /// to add to the current collection
    /// </param>
    /// ----------------------------------------------------------------------
    public void Add(NestedField value)
    {
      // Null and duplicate entries are accepted as is.
      this.List.Add(value);
    }
  }
}
