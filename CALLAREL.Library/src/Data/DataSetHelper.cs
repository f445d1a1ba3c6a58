/*
 * Static ADO.NET helpers: one copies a column definition into another table, the other builds a
 * one-column table of a column's distinct values, with ColumnEqual deciding when neighbouring
 * sorted values repeat.
 */
using System;
using System.Data;

namespace CALLAREL.Library.Data
{
    public static class DataSetHelper
    {
        /// <summary>
        /// A new column is built because a DataColumn can belong to only one table, so the source
        /// stays in its own. Adding fails if the target already has a column of that name, and a
        /// copied Expression must refer to columns that exist in the target.
        /// </summary>
        public static void CopyColumn(DataColumn pColumnToCopy, DataTable pTargetTable)
        {
            DataColumn newColumn = new DataColumn();

            newColumn.ColumnName = pColumnToCopy.ColumnName;
            newColumn.DataType = pColumnToCopy.DataType;
            newColumn.MaxLength = pColumnToCopy.MaxLength;
            newColumn.Expression = pColumnToCopy.Expression;
            newColumn.AllowDBNull = pColumnToCopy.AllowDBNull;
            newColumn.AutoIncrement = pColumnToCopy.AutoIncrement;
            newColumn.AutoIncrementSeed = pColumnToCopy.AutoIncrementSeed;
            newColumn.AutoIncrementStep = pColumnToCopy.AutoIncrementStep;
            newColumn.Caption = pColumnToCopy.Caption;
            newColumn.ColumnMapping = pColumnToCopy.ColumnMapping;
            newColumn.DateTimeMode = pColumnToCopy.DateTimeMode;
            newColumn.DefaultValue = pColumnToCopy.DefaultValue;
            newColumn.Namespace = pColumnToCopy.Namespace;
            newColumn.Prefix = pColumnToCopy.Prefix;
            newColumn.ReadOnly = pColumnToCopy.ReadOnly;
            newColumn.Site = pColumnToCopy.Site;
            newColumn.Unique = pColumnToCopy.Unique;

            pTargetTable.Columns.Add(newColumn);
        }

        public static DataTable SelectDistinct(DataTable SourceTable, string FieldName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            // Rows come back sorted by the field under an empty filter, so equal values sit
            // together and a value is added only when it differs from the last one; values 2, 1, 2
            // sort to 1, 2, 2 and give rows 1 and 2.
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }

        private static bool ColumnEqual(object A, object B)
        {
            // Compares two values to see if they are equal. Also compares DBNull.Value.
            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            // Equals on the boxed values compares both their type and their value.
            return (A.Equals(B));  // value type standard comparison
        } 
    }
}
