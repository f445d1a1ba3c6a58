using System.Data;

using SysaVel.Reporting.DOM;
using System.Data.SqlClient;
using SysaVel.Reporting.DOM.Design;
using System.Drawing.Design;
using SysaVel.Reporting.Data.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Data
{
  /// --------------------------------------------------------------------
  /// <summary>
  /// Represents a connection to a Microsoft SQL Server.
  /// </summary>
  /// <example>
  /// DataSource connected to Northwind.mdf:
  /// <code lang="C#">
  /// SqlDataSource sqlds = new SqlDataSource();
  /// sqlds.Name = "NorthWindSource";
  /// sqlds.ConnectionString = @"Data Source=.\SQLEXPRESS;AttachDbFilename=|DataDirectory|\" + 
  ///                          @"..\..\..\SysaVel.Reporting.Samples\Data\northwind.mdf;" + 
  ///                          @"Integrated Security=True;User Instance=True";
  /// sqlds.SelectQuery = "select * from shippers";
  ///        
  /// rd.DataSources.Add (sqlds);
  /// </code> 
  /// </example>
  /// <threadsafety instance="false">Members of this class are not safe for multithreaded operations.</threadsafety> 
  /// --------------------------------------------------------------------
  public class SqlDataSource : SqlBaseDataSource
  {
    /// ----------------------------------------------------------------------
    /// <summary>
    /// Fills the data table.
    /// </summary>
    /// <param name="table">The table.</param>
    /// ----------------------------------------------------------------------
    public override void FillDataTable(DataTable table)
    {     
      // The adapter opens and closes the connection itself around Fill; disposing it does not
      // leave an open connection behind.
      using (SqlDataAdapter adp = new SqlDataAdapter(SelectQuery, ConnectionString))
        adp.Fill(table);
    }

    /// <summary>
    /// Copies only Name, ConnectionString and SelectQuery; other state inherited from the base data
    /// source is not carried to the clone.
    /// </summary>
    public override object Clone()
    {
      SqlDataSource sds = new SqlDataSource();
      sds.Name = this.Name;
      sds.ConnectionString = this.ConnectionString;
      sds.SelectQuery = this.SelectQuery;
      return sds;
    }
  }
}
