/*
 * Checks the server logins the tests use. The reader login sees a database, but its insert and
 * CREATE DATABASE fail with a MySqlException, and CheckRightSQL lists the rights it lacks as
 * comma-separated names, empty for the writer. The admin tools login lists databases without the
 * "mysql" system database and drops one by its bracketed name, after which a reader no longer
 * finds it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALLAREL.Data;
using MySqlConnector;
using Xunit;

namespace CALLAREL.Tests.Data
{
    [Collection("Database")]
    public class ServerTests
    {
        public ServerTests()
        {
            TestServer.Ensure();
        }

        [Fact]
        public void ReadOnlyLoginReadsButIsRefusedAWrite()
        {
            // The database is dropped first so the CREATE DATABASE below doesn't fail on a
            // leftover.
            TestServer.Drop("TestDataReadOnly");
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery(
                "CREATE DATABASE [TestDataReadOnly]; CREATE TABLE [TestDataReadOnly].[Users] ([UserID] varchar(3) PRIMARY KEY)");
            CALLARELDataAdapter reader = new CALLARELDataAdapter(TestServer.Reader);
            Assert.True(new CALLARELDataReader(TestServer.Reader).CheckDatabaseExists("TestDataReadOnly"));
            // Both writes go through an adapter on the reader login and must fail.
            Assert.Throws<MySqlException>(() => reader.ExecuteNonQuery("INSERT INTO [TestDataReadOnly].[Users] VALUES ('001')"));
            Assert.Throws<MySqlException>(() => reader.ExecuteNonQuery("CREATE DATABASE [TestDataReadOnly2]"));

            // CheckRightSQL tells the same: reads only, on the database and on the server.
            CheckRightSQL rights = new CheckRightSQL(TestServer.Reader + ";database=TestDataReadOnly", true);
            // An empty string means nothing is missing; with true, the rights are checked on the
            // database named in the connection string.
            Assert.Equal("", rights.MissingReadSQL);
            Assert.Equal("INSERT, UPDATE, DELETE", rights.MissingWriteSQL);
            // With false, the rights are checked on the server, where the reader lacks CREATE and
            // DROP.
            Assert.Equal("CREATE, DROP", new CheckRightSQL(TestServer.Reader, false).MissingRightsOnServer);
            Assert.Equal("", new CheckRightSQL(TestServer.Writer + ";database=TestDataReadOnly", true).MissingWriteSQL);
            Assert.Equal("", new CheckRightSQL(TestServer.Writer, false).MissingRightsOnServer);
            TestServer.Drop("TestDataReadOnly");
        }

        [Fact]
        public void AdministrativeToolsListAndDropADatabase()
        {
            // As 007 AdministrativeToolsLogic: the list of databases, then the given DROP DATABASE [name].
            TestServer.Drop("TestDataDrop.0001");
            new CALLARELDataAdapter(TestServer.Writer).ExecuteNonQuery("CREATE DATABASE [TestDataDrop.0001]");
            CALLARELDataAdapter adapter = new CALLARELDataAdapter(TestServer.AdminTools);
            DataTable before = adapter.GetAllDatabases();
            Assert.Contains(before.Rows.Cast<DataRow>(), r => (string)r["Name"] == "TestDataDrop.0001");
            Assert.DoesNotContain(before.Rows.Cast<DataRow>(), r => (string)r["Name"] == "mysql");

            // A "]" in the name is doubled so it can't close the bracket early; this name has
            // none, so the statement is DROP DATABASE [TestDataDrop.0001].
            adapter.ExecuteNonQuery("DROP DATABASE [" + "TestDataDrop.0001".Replace("]", "]]") + "]");
            Assert.DoesNotContain(adapter.GetAllDatabases().Rows.Cast<DataRow>(), r => (string)r["Name"] == "TestDataDrop.0001");

            // 007 MandateControlLogic's SqlConnectionStringBuilder form.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // The builder writes synonyms such as uid and database under its own canonical keys,
            // so the reader gets the string in that form.
            builder.Add("Data Source", "127.0.0.1");
            builder.Add("Integrated Security", false);
            builder.Add("uid", "<db-user>");
            builder.Add("pwd", "<db-password>");
            builder.Add("database", "mysql");
            // The check is false because the database was dropped above.
            Assert.False(new CALLARELDataReader(builder.ConnectionString).CheckDatabaseExists("TestDataDrop.0001"));
        }
    }
}
