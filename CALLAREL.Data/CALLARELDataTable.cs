using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CALLAREL.Data
{
    /// <summary>
    /// Base of the typed tables of the data sets: rows of type TRow, an indexer, Count and enumeration.
    /// Columns are looked up by name, so a Clone() of the table keeps working.
    /// </summary>
    public abstract class CALLARELDataTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        protected CALLARELDataTable(string pTableName) : base(pTableName)
        {
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public TRow this[int pIndex]
        {
            get { return (TRow)this.Rows[pIndex]; }
        }

        protected DataColumn AddColumn(string pName, Type pType, bool pAllowDBNull)
        {
            DataColumn column = new DataColumn(pName, pType);
            column.AllowDBNull = pAllowDBNull;
            if (pType == typeof(DateTime))
            {
                column.DateTimeMode = DataSetDateTime.Unspecified;
            }
            this.Columns.Add(column);
            return column;
        }

        protected void SetPrimaryKey(params string[] pColumns)
        {
            DataColumn[] keys = new DataColumn[pColumns.Length];
            for (int i = 0; i < pColumns.Length; i++)
            {
                keys[i] = this.Columns[pColumns[i]];
            }
            this.PrimaryKey = keys;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow row in this.Rows)
            {
                yield return (TRow)row;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>Typed access to the values of a row of the data sets.</summary>
    internal static class RowValue
    {
        public static T Get<T>(DataRow pRow, string pColumn)
        {
            object oValue = pRow[pColumn];
            if (oValue == DBNull.Value)
            {
                throw new StrongTypingException("The value for column '" + pColumn + "' in table '" + pRow.Table.TableName + "' is DBNull.");
            }
            return (T)oValue;
        }

        /// <summary>The value, or an empty string for DBNull.</summary>
        public static string GetOrEmpty(DataRow pRow, string pColumn)
        {
            object oValue = pRow[pColumn];
            return oValue == DBNull.Value ? String.Empty : (string)oValue;
        }
    }
}
