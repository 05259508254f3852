// Stand-in for SQL Server Compact's SqlCeConnection: opens the same database file with System.Data.SQLite.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection
    {
        private readonly SQLiteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            connection = new SQLiteConnection(TranslateConnectionString(connectionString));
        }

        internal SQLiteConnection Connection
        {
            get { return connection; }
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            connection.Open();
        }

        /// <summary>
        /// SQL CE's Password (file encryption) has no SQLite counterpart and is dropped; Guids are
        /// kept as lower-case text (BinaryGUID=False) as on the Entity Framework side, and a missing
        /// file is an error as with SQL CE, not a new empty database.
        /// </summary>
        private static string TranslateConnectionString(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            builder.Remove("Password");
            if (!builder.ContainsKey("BinaryGUID"))
                builder["BinaryGUID"] = "False";
            if (!builder.ContainsKey("FailIfMissing"))
                builder["FailIfMissing"] = "True";
            return builder.ConnectionString;
        }
    }
}
