using System;
using System.ComponentModel;
using System.Data;

using SysaVel.Reporting.DOM;
using System.Data.SqlClient;
using SysaVel.Reporting.DOM.Design;
using System.Drawing.Design;
using SysaVel.Reporting.Data.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.Data
{
  /// -------------------------------------------------------------------- 
  /// <summary>
  /// The data source is bound to the database.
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
  public abstract class SqlBaseDataSource : DocumentDataSource
  {
    /// ----------------------------------------------------------------------
    /// <summary>
    /// Fills the data table.
    /// </summary>
    /// <param name="table">The table.</param>
    /// ----------------------------------------------------------------------
    public abstract void FillDataTable(DataTable table);

    /// <summary>
    /// The connection string is serialized and bindable, so it is stored with the report layout.
    /// </summary>
    [
    Editor(typeof(TextEditor), typeof(UITypeEditor)),
    DefaultValue(""),
    ReportBindable,
    Category("Data"),
    XSerializable,
    LocalizableDescription(
                      "Reporting.Descriptions",
                      "SqlBaseDataSource.ConnectionString",
                      "Information used to connect to a data source."
                    )
    ]
    public string ConnectionString
    {
      get { return connectionString; }
      set { connectionString = value; }
    }

    #region fields

    /// <summary>
    /// Both fields start empty rather than null, matching DefaultValue("") so untouched values are
    /// not serialized.
    /// </summary>
    private string connectionString = String.Empty;
    private string selectQuery = String.Empty;

    #endregion


    #region properties

    /// <summary>
    /// Determines SQL query for getting data
    /// </summary>
    [
    LocalizableDescription(
                      "Reporting.Descriptions",
                      "SqlBaseDataSource.SelectQuery",
                      "Determines SQL query for getting data"
                    ),
    DefaultValue(""), XSerializable,
    Editor(typeof(SqlTextEditor), typeof(UITypeEditor)),
    Category("Data")
    ]
    public string SelectQuery
    {
      get { return selectQuery; }
      set { selectQuery = value; }
    }

    #endregion

    /// <summary>
    /// Each call builds a new table and runs the query again; nothing is cached between calls.
    /// </summary>
    public override DataNavigator GetDataNavigator()
    {
      // The table takes the data source name, so navigators and errors refer to it by that name.
      DataTable table = new DataTable(this.Name);
      // The subclass decides how rows are loaded; the table is empty until this returns.
      FillDataTable(table);
      return DataNavigator.CreateNavigator(table);      
    }
  }
}
