// Stand-in for SQL Server Compact's SqlCeCommand: runs the SQL text as written through System.Data.SQLite.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand
    {
        private readonly SQLiteCommand command;
        private readonly SqlCeParameterCollection parameters;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SQLiteCommand(commandText, connection.Connection);
            parameters = new SqlCeParameterCollection(command.Parameters);
        }

        internal SQLiteCommand Command
        {
            get { return command; }
        }

        public string CommandText
        {
            get { return command.CommandText; }
        }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        /// <summary>
        /// The options are ignored here, unlike SQL Server Compact, which honours them.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return new SqlCeResultSet(command.ExecuteReader());
        }
    }
}
