// Stand-in for SQL Server Compact's ResultSetOptions: the options a result set is opened with.
namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions
    {
        Updatable
    }
}
