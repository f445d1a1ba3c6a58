/*
 * Holds a user name, password, server and database name, each stored by the constructor in a
 * private field.
 */
namespace CALLAREL.Library.Data
{
    public class ConnectionBuilder
    {
        private string username;
        private string password;
        private string server;
        private string database;


        public ConnectionBuilder(string username, string password, string server, string database)
        {
            this.username = username;
            this.password = password;
            this.server = server;
            this.database = database;
        }
    }
}
