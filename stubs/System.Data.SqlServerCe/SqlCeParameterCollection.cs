// Stand-in for SQL Server Compact's SqlCeParameterCollection: names with or without "@" bind alike, as in SQLite.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameterCollection
    {
        private readonly SQLiteParameterCollection parameters;

        internal SqlCeParameterCollection(SQLiteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public SqlCeParameter this[string parameterName]
        {
            get { return new SqlCeParameter(parameters[parameterName]); }
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return new SqlCeParameter(parameters.AddWithValue(parameterName, value));
        }

        public bool Contains(string parameterName)
        {
            return parameters.Contains(parameterName);
        }
    }
}
