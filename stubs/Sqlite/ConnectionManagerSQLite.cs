// Stand-in for the vendor's SQLite data framework, which is not published. It opens the database
// file for real through Microsoft.Data.Sqlite on the system's SQLite library. That library has no
// encryption, so the password is kept but not used: the file is opened without it.
using System.Data.Common;
using emsChartsWindows.Database;
using Microsoft.Data.Sqlite;

namespace emsChartsWindows.Database
{
    public class ConnectionManagerConfiguration
    {
        public ConnectionManagerConfiguration(string databasePath, string password)
        {
            DatabasePath = databasePath;
            Password = password;
        }

        public string DatabasePath { get; }
        public string Password { get; }
    }
}

namespace emsChartsWindows.Framework.Data.Sqlite
{
    public interface IConnectionManager
    {
        DbConnection OpenConnection();
    }

    public class ConnectionManagerSQLite : IConnectionManager
    {
        private readonly ConnectionManagerConfiguration configuration;

        public ConnectionManagerSQLite(ConnectionManagerConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public DbConnection OpenConnection()
        {
            var builder = new SqliteConnectionStringBuilder { DataSource = configuration.DatabasePath, Mode = SqliteOpenMode.ReadWrite };
            var connection = new SqliteConnection(builder.ToString());
            connection.Open();
            return connection;
        }
    }
}
