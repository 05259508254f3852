// Stand-in for the remote service behind IBetaService: the synchronized tables, one XML file per table in the data folder, each row stamped with the time it reached the service.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BetaServiceStandIn
{
    public class SyncedTables
    {
        // The groups and their order are the client's (SimpleSynchronizationService): referenced rows come first.
        public static readonly string[] DocumentTables = { "Documents", "DocumentMetadata" };
        public static readonly string[] OrderTables = { "BetaOrders", "BetaOrderMetadata" };
        public static readonly string[] OthersTables = { "Companies", "Products", "ProductLocalizations", "Pricelists", "Prices", "Projectants", "Users", "BetaImages" };

        /// <summary>
        /// Added after the client's columns, so the rows handed back keep the client's column order.
        /// </summary>
        private const string ChangeColumn = "ServerChange";
        private static readonly Regex identifierPattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
        private readonly string folder;

        public object SyncRoot { get { return tables; } }

        public SyncedTables(string dataFolder)
        {
            folder = Path.Combine(dataFolder, "tables");
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(folder, "*.xml"))
            {
                var set = new DataSet();
                set.ReadXml(file, XmlReadMode.ReadSchema);
                var table = set.Tables[0];
                set.Tables.Remove(table);
                table.PrimaryKey = new[] { table.Columns[0] };
                tables[table.TableName] = table;
            }
        }

        /// <summary>
        /// Stores every row by its first-column key (insert or update) and stamps it with the given time.
        /// </summary>
        public void Insert(DataSet changes, DateTime time)
        {
            lock (SyncRoot)
            {
                foreach (DataTable incoming in changes.Tables)
                {
                    if (!identifierPattern.IsMatch(incoming.TableName) || incoming.Columns.Count == 0) continue;
                    DataTable stored;
                    if (!tables.TryGetValue(incoming.TableName, out stored))
                    {
                        stored = incoming.Clone();
                        stored.Columns.Add(ChangeColumn, typeof(DateTime));
                        stored.PrimaryKey = new[] { stored.Columns[0] };
                        tables[stored.TableName] = stored;
                    }
                    foreach (DataRow row in incoming.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        var target = stored.Rows.Find(row[0]);
                        var isNew = target == null;
                        if (isNew) target = stored.NewRow();
                        foreach (DataColumn column in incoming.Columns)
                        {
                            if (stored.Columns.Contains(column.ColumnName)) target[column.ColumnName] = row[column];
                        }
                        target[ChangeColumn] = time;
                        if (isNew) stored.Rows.Add(target);
                    }
                    Save(stored);
                }
            }
        }

        /// <summary>
        /// The stored rows of a table (none when the table is unknown). Callers hold SyncRoot.
        /// </summary>
        public IEnumerable<DataRow> Rows(string tableName)
        {
            DataTable stored;
            return tables.TryGetValue(tableName, out stored) ? stored.Rows.Cast<DataRow>() : Enumerable.Empty<DataRow>();
        }

        public static DateTime ChangedAt(DataRow row)
        {
            return (DateTime)row[ChangeColumn];
        }

        /// <summary>
        /// Copies the included rows of the named tables, in the order given, without the service's own
        /// column; tables with no such rows are left out.
        /// </summary>
        public DataSet Select(IEnumerable<string> tableNames, Func<string, DataRow, bool> include)
        {
            lock (SyncRoot)
            {
                var result = new DataSet();
                foreach (var name in tableNames)
                {
                    DataTable stored;
                    if (!tables.TryGetValue(name, out stored)) continue;
                    var copy = stored.Clone();
                    copy.Columns.Remove(ChangeColumn);
                    foreach (DataRow row in stored.Rows)
                    {
                        if (include(name, row)) copy.Rows.Add(row.ItemArray.Take(copy.Columns.Count).ToArray());
                    }
                    if (copy.Rows.Count > 0) result.Tables.Add(copy);
                }
                return result;
            }
        }

        private void Save(DataTable table)
        {
            var set = new DataSet("SyncedTable");
            set.Tables.Add(table.Copy());
            set.WriteXml(Path.Combine(folder, table.TableName + ".xml"), XmlWriteMode.WriteSchema);
        }
    }
}
