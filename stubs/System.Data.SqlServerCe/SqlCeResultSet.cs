// Stand-in for SQL Server Compact's SqlCeResultSet: a forward-only read over a SQLite data reader.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeResultSet
    {
        private readonly SQLiteDataReader reader;

        internal SqlCeResultSet(SQLiteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[int ordinal]
        {
            get { return reader[ordinal]; }
        }

        public bool Read()
        {
            return reader.Read();
        }
    }
}
