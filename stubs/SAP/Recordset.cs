// Stand-in for SAP Business One's DI API record set (SAPbobsCOM.Recordset): runs the given SQL in the company
// database and walks its rows. As in the DI API, an empty field reads as an empty text, zero or 30 December 1899.
using System;
using System.Data;

namespace SAPbobsCOM
{
    public class Recordset
    {
        private readonly Company company;
        private DataTable table = new DataTable();
        private int iRow;

        internal Recordset(Company pCompany)
        {
            this.company = pCompany;
        }

        public void DoQuery(string pQuery)
        {
            this.table = this.company.Database.Query(pQuery);
            this.iRow = 0;
        }

        public bool EoF
        {
            get { return this.iRow >= this.table.Rows.Count; }
        }

        public int RecordCount
        {
            get { return this.table.Rows.Count; }
        }

        public void MoveNext()
        {
            if (!this.EoF)
            {
                this.iRow++;
            }
        }

        public void MoveLast()
        {
            this.iRow = Math.Max(0, this.table.Rows.Count - 1);
        }

        public Fields Fields
        {
            get { return new Fields(this); }
        }

        internal object Value(object pIndex)
        {
            if (this.EoF)
            {
                throw new InvalidOperationException("The record set has no current row");
            }
            DataColumn column = pIndex is int ? this.table.Columns[(int)pIndex] : this.table.Columns[(string)pIndex];
            if (column == null)
            {
                throw new ArgumentException("No field " + pIndex);
            }
            object oValue = this.table.Rows[this.iRow][column];
            if (oValue != DBNull.Value)
            {
                return oValue;
            }
            if (column.DataType == typeof(string))
            {
                return String.Empty;
            }
            if (column.DataType == typeof(DateTime))
            {
                return DateTime.FromOADate(0);
            }
            return Convert.ChangeType(0, column.DataType);
        }
    }

    public class Fields
    {
        private readonly Recordset recordset;

        internal Fields(Recordset pRecordset)
        {
            this.recordset = pRecordset;
        }

        /// <summary>The field of the current row by name or position.</summary>
        public Field Item(object pIndex)
        {
            return new Field(this.recordset.Value(pIndex));
        }
    }

    public class Field
    {
        internal Field(object pValue)
        {
            this.Value = pValue;
        }

        public object Value { get; private set; }
    }
}
