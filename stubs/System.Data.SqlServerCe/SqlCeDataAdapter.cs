// Stand-in for SQL Server Compact's SqlCeDataAdapter: fills a DataSet through System.Data.SQLite.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter
    {
        private readonly SQLiteDataAdapter adapter;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            adapter = new SQLiteDataAdapter(selectCommand.Command);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return adapter.Fill(dataSet, srcTable);
        }
    }
}
