// Stand-in for SQL Server Compact's SqlCeParameter: the value of one SQLite parameter.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter
    {
        private readonly SQLiteParameter parameter;

        internal SqlCeParameter(SQLiteParameter parameter)
        {
            this.parameter = parameter;
        }

        public object Value
        {
            get { return parameter.Value; }
            set { parameter.Value = value; }
        }
    }
}
