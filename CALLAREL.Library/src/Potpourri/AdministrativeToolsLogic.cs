/*
 * Lists the databases of the configured SQL Server in name order and drops one by name, serving as
 * the business object behind AdministrativeTools. The constructor loads the list once into
 * dvAllRecords. CurrentDbName reads from it by binding position, and DeleteDatabase refreshes it
 * in place after each drop. All other interface members do nothing, so callers never see pending
 * changes or validation errors.
 */
using System;
using System.Collections;
using System.Data;

using CALLAREL.Data;
using System.Data.SqlClient;

namespace CALLAREL.Library.Potpourri
{
    public class AdministrativeToolsLogic : ISCSBusinessObject
    {
        private CALLARELDataAdapter daGeneral;
        private DataView dvAllRecords;

        public const string _ColumnName = "Name";
        public const string _ColumnDatabaseId = "database_Id";

        public AdministrativeToolsLogic()
        {
            // export connectionstring
            string ConnectionString = "Server=" + Globals.Config.SQLServer + ";Integrated Security="
                  + false.ToString()
                  + ";uid=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD";

            // Integrated Security is set to false, so the server is reached with SQL
            // authentication using the credentials in the string.
            daGeneral = new CALLARELDataAdapter(ConnectionString);
            dvAllRecords = new DataView(daGeneral.GetAllDatabases());
            // Sorting by Name fixes the order that binding positions refer to.
            dvAllRecords.Sort = _ColumnName;
            
        }

        //--------------------------------------------------------------------
        public string CurrentDbName(int pPosition)
        {
            // pPosition indexes the sorted view, not the underlying table.
            return dvAllRecords[pPosition][_ColumnName].ToString().Trim();
        }
  
        //--------------------------------------------------------------------
        public void DeleteDatabase(string pDbName)
        {

            // Clearing the pools closes idle pooled connections, which could otherwise keep the
            // target database in use and make the drop fail.
            SqlConnection.ClearAllPools();
            // Doubling ']' keeps the name inside the bracket quoting: a]b becomes [a]]b].
            string QuotedDbName = pDbName == null ? string.Empty : pDbName.Replace("]", "]]");
            daGeneral.ExecuteNonQuery("DROP DATABASE [" + QuotedDbName + "]");

            DataTable dtData = daGeneral.GetAllDatabases();
            dtData.TableName = "Master";

            // Putting the new table into the existing view keeps the object that oBindingSource is
            // bound to, so the control sees the new list without rebinding; the sort is set again
            // for the new table.
            dvAllRecords.Table = dtData;
            dvAllRecords.Sort = _ColumnName;
                

        }

        #region ISCSBusinessObject Members

        public void AddNew()
        {
        }

        public void CopyRecord(int pBindingPosition)
        {
        }

        public void UpdateRecord(int pBindingPosition)
        {
        }

        public void DeleteRecord(int pBindingPosition)
        {
        }


        public void DiscardChanges()
        {
        }

        public System.Data.DataView GetAllRecords()
        {
            return dvAllRecords;
        }
        public void ActivateRecord(int pBindingPostion)
        {
        }

        public bool HasChanges()
        {
            return false;
        }

        public void LoadRecord(int pBindingPosition)
        {
        }

        public ArrayList ValidateRecord(int pBindingPosition)
        {
            return new ArrayList();
        }

        #endregion
    }
}
