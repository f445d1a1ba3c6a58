// Stand-in for System.Data.OleDb with the ACE OLE DB provider on dBASE IV files (the finance package's tables), which Mono
// lacks: a connection's "Data Source" is a folder and each table a .dbf file in it; a command runs the SELECT * of one
// table, with a WHERE clause taken as a DataTable filter ("?" stands for the parameters in turn). The records not deleted
// are read with their fields of type C (text), N and F (numbers), L (logical) and D (date).
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    public class OleDbConnection : IDisposable
    {
        public OleDbConnection()
        {
            this.ConnectionString = String.Empty;
        }

        public OleDbConnection(string pConnectionString)
        {
            this.ConnectionString = pConnectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>The folder of the tables.</summary>
        internal string DataSource { get; private set; }

        public void Open()
        {
            // Of the connection string only "Data Source" is read, and Provider and every other
            // key are ignored, while real OleDb refuses a connection string without a Provider.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = this.ConnectionString };
            object source;
            if (!builder.TryGetValue("Data Source", out source) || !Directory.Exists((string)source))
            {
                throw new InvalidOperationException("The data source '" + source + "' is not a folder");
            }
            this.DataSource = (string)source;
        }

        public void Close()
        {
            this.DataSource = null;
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public void Dispose()
        {
            this.Close();
        }
    }

    public class OleDbCommand
    {
        /// <summary>
        /// Only "SELECT * FROM [table]" with an optional WHERE is understood, and any other SQL
        /// throws InvalidOperationException, while the real provider runs any statement its engine
        /// accepts.
        /// </summary>
        private static readonly Regex select = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[([^\]]+)\](?:\s+WHERE\s+(.+?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly OleDbConnection connection;

        internal OleDbCommand(OleDbConnection pConnection)
        {
            this.connection = pConnection;
            this.Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            Match query = select.Match(this.CommandText ?? String.Empty);
            if (this.connection.DataSource == null || !query.Success)
            {
                throw new InvalidOperationException("Not an open connection or not a query of one table: " + this.CommandText);
            }
            DataTable table = DBase.Read(this.connection.DataSource, query.Groups[1].Value);
            if (query.Groups[2].Success)
            {
                int iParameter = 0;
                // The WHERE text goes to DataTable.Select, so it must follow DataColumn expression
                // syntax rather than the engine's SQL. The "?" marks take the parameters by
                // position, names ignored as in real OleDb. With too few parameters the list
                // indexer throws ArgumentOutOfRangeException, where the real provider reports
                // missing parameter values with an OleDbException.
                string strFilter = Regex.Replace(query.Groups[2].Value, @"\?", m => Literal(this.Parameters[iParameter++].Value));
                DataTable selected = table.Clone();
                foreach (DataRow row in table.Select(strFilter))
                {
                    selected.ImportRow(row);
                }
                table = selected;
            }
            return new OleDbDataReader(table.CreateDataReader());
        }

        private static string Literal(object pValue)
        {
            return pValue is string ? "'" + ((string)pValue).Replace("'", "''") + "'" : Convert.ToString(pValue, CultureInfo.InvariantCulture);
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Only AddWithValue and the indexer exist here, with no Count, Clear or Remove as the real
    /// collection has.
    /// </summary>
    public class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();

        public OleDbParameter this[int pIndex]
        {
            get { return this.parameters[pIndex]; }
        }

        public OleDbParameter AddWithValue(string pName, object pValue)
        {
            OleDbParameter parameter = new OleDbParameter { ParameterName = pName, Value = pValue };
            this.parameters.Add(parameter);
            return parameter;
        }
    }

    /// <summary>The rows a command read, as a data reader.</summary>
    public class OleDbDataReader : DbDataReader
    {
        private readonly DataTableReader reader;

        internal OleDbDataReader(DataTableReader pReader)
        {
            this.reader = pReader;
        }

        public override int Depth { get { return this.reader.Depth; } }
        public override int FieldCount { get { return this.reader.FieldCount; } }
        public override bool HasRows { get { return this.reader.HasRows; } }
        public override bool IsClosed { get { return this.reader.IsClosed; } }
        public override int RecordsAffected { get { return this.reader.RecordsAffected; } }
        public override object this[int pOrdinal] { get { return this.reader[pOrdinal]; } }
        public override object this[string pName] { get { return this.reader[pName]; } }
        public override bool GetBoolean(int pOrdinal) { return this.reader.GetBoolean(pOrdinal); }
        public override byte GetByte(int pOrdinal) { return this.reader.GetByte(pOrdinal); }
        public override long GetBytes(int pOrdinal, long pOffset, byte[] pBuffer, int pBufferOffset, int pLength) { return this.reader.GetBytes(pOrdinal, pOffset, pBuffer, pBufferOffset, pLength); }
        public override char GetChar(int pOrdinal) { return this.reader.GetChar(pOrdinal); }
        public override long GetChars(int pOrdinal, long pOffset, char[] pBuffer, int pBufferOffset, int pLength) { return this.reader.GetChars(pOrdinal, pOffset, pBuffer, pBufferOffset, pLength); }
        public override string GetDataTypeName(int pOrdinal) { return this.reader.GetDataTypeName(pOrdinal); }
        public override DateTime GetDateTime(int pOrdinal) { return this.reader.GetDateTime(pOrdinal); }
        public override decimal GetDecimal(int pOrdinal) { return this.reader.GetDecimal(pOrdinal); }
        public override double GetDouble(int pOrdinal) { return this.reader.GetDouble(pOrdinal); }
        public override Collections.IEnumerator GetEnumerator() { return this.reader.GetEnumerator(); }
        public override Type GetFieldType(int pOrdinal) { return this.reader.GetFieldType(pOrdinal); }
        public override float GetFloat(int pOrdinal) { return this.reader.GetFloat(pOrdinal); }
        public override Guid GetGuid(int pOrdinal) { return this.reader.GetGuid(pOrdinal); }
        public override short GetInt16(int pOrdinal) { return this.reader.GetInt16(pOrdinal); }
        public override int GetInt32(int pOrdinal) { return this.reader.GetInt32(pOrdinal); }
        public override long GetInt64(int pOrdinal) { return this.reader.GetInt64(pOrdinal); }
        public override string GetName(int pOrdinal) { return this.reader.GetName(pOrdinal); }
        public override int GetOrdinal(string pName) { return this.reader.GetOrdinal(pName); }
        public override DataTable GetSchemaTable() { return this.reader.GetSchemaTable(); }
        public override string GetString(int pOrdinal) { return this.reader.GetString(pOrdinal); }
        public override object GetValue(int pOrdinal) { return this.reader.GetValue(pOrdinal); }
        public override int GetValues(object[] pValues) { return this.reader.GetValues(pValues); }
        public override bool IsDBNull(int pOrdinal) { return this.reader.IsDBNull(pOrdinal); }
        public override bool NextResult() { return this.reader.NextResult(); }
        public override bool Read() { return this.reader.Read(); }
        public override void Close() { this.reader.Close(); }
    }

    /// <summary>A dBASE IV table file.</summary>
    internal static class DBase
    {
        /// <summary>
        /// Every table is decoded as ISO-8859-1, whatever code page the file names, while the ACE
        /// provider converts text by the table's own code page.
        /// </summary>
        private static readonly Encoding text = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>The table's file in the folder (the name's case aside), read into a table.</summary>
        internal static DataTable Read(string pFolder, string pTable)
        {
            string strFile = Array.Find(Directory.GetFiles(pFolder), f => String.Equals(Path.GetFileName(f), pTable + ".dbf", StringComparison.OrdinalIgnoreCase));
            if (strFile == null)
            {
                throw new InvalidOperationException("The table '" + pTable + "' does not exist in " + pFolder);
            }
            byte[] data = File.ReadAllBytes(strFile);
            int iRecords = BitConverter.ToInt32(data, 4);
            int iHeader = BitConverter.ToInt16(data, 8);
            int iRecord = BitConverter.ToInt16(data, 10);
            DataTable table = new DataTable(pTable);
            List<char> types = new List<char>();
            List<int> lengths = new List<int>();
            for (int i = 32; data[i] != 0x0D; i += 32)
            {
                char type = (char)data[i + 11];
                types.Add(type);
                lengths.Add(data[i + 16]);
                table.Columns.Add(Encoding.ASCII.GetString(data, i, 11).TrimEnd('\0'),
                    type == 'N' || type == 'F' ? typeof(decimal) : type == 'L' ? typeof(bool) : type == 'D' ? typeof(DateTime) : typeof(string));
            }
            for (int r = 0; r < iRecords; r++)
            {
                int iOffset = iHeader + r * iRecord;
                // A record marked '*' is deleted.
                if (data[iOffset++] == '*')
                {
                    continue;
                }
                DataRow row = table.NewRow();
                for (int f = 0; f < types.Count; iOffset += lengths[f], f++)
                {
                    string strValue = text.GetString(data, iOffset, lengths[f]);
                    row[f] = Value(types[f], strValue);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static object Value(char pType, string pText)
        {
            switch (pType)
            {
                case 'N':
                case 'F':
                    return pText.Trim() == String.Empty ? DBNull.Value : (object)decimal.Parse(pText.Trim(), CultureInfo.InvariantCulture);
                case 'L':
                    return "TtYy".IndexOf(pText[0]) >= 0 ? true : "FfNn".IndexOf(pText[0]) >= 0 ? (object)false : DBNull.Value;
                case 'D':
                    return pText.Trim() == String.Empty ? DBNull.Value : (object)DateTime.ParseExact(pText, "yyyyMMdd", CultureInfo.InvariantCulture);
                default:
                    // Memo fields (type M) also land here, so they give the trimmed block number
                    // stored in the record, not the memo text the ACE provider reads from the .dbt
                    // file.
                    return pText.TrimEnd();
            }
        }
    }
}
