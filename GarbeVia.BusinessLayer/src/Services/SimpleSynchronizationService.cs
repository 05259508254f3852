using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using GarbeVia.BusinessLayer.BetaService;
using System.Linq;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// A simple synchronization service, which "bulk" merges the data with the
    /// remote database, assuming the local one is very close to it.
    /// It a Last-writer-wins approach, it also only synchronizes data from one
    /// client to the service, and from the service to the client.
    /// It does not do peer to peer syncing.
    /// </summary>
    public class SimpleSynchronizationService : ISynchronizationService
    {
        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets the name of the service, this can be used to identify exceptions.
        /// </summary>
        public string Name { get { return "SimpleSynchronizationService"; } }

        #endregion

        #region Private Properties

        /// <summary>
        /// Only the documents and document metadata will be synchronized here.
        /// </summary>
        private static readonly List<string> documentTables = new List<string> { "Documents", "DocumentMetadata" };
        /// <summary>
        /// Only the Beta orders or Beta order metadata will be synchronized here.
        /// </summary>
        private static readonly List<string> orderTables = new List<string> { "BetaOrders", "BetaOrderMetadata" };
        /// <summary>
        /// Here all other tables will be synchronized, there is no need to also synchronize documents and orders,
        /// since they are set before and after this list.
        /// </summary>
        private static readonly List<string> othersTables = new List<string> { "Companies", "Products", "ProductLocalizations",
                                                                               "Pricelists", "Prices", "Projectants", "Users", "BetaImages" };

        /// <summary>
        /// The persistent SQL connection, stored to be re-used.
        /// </summary>
        private static SqlCeConnection persistentConnection;
        /// <summary>
        /// Used for displaying progress in the user interface.
        /// </summary>
        public delegate void ProgressChanged(int percentage);
        /// <summary>
        /// Used for displaying progress in the user interface.
        /// </summary>
        public delegate void StackProgressChanged(int from, int to, int outOf);
        /// <summary>
        /// Sent when the progress percentage changes.
        /// </summary>
        public static event ProgressChanged OnProgressChanged;
        /// <summary>
        /// Sent when the stack progress percentage changes.
        /// </summary>
        public static event StackProgressChanged OnStackProgressChanged;

        /// <summary>
        /// Allowed shape of table and column names used in generated SQL.
        /// </summary>
        private static readonly Regex identifierPattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        #endregion

        #endregion

        #region Constructors

        // Only here for documentation purposes.

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Gets the persistent connection, this establishes a new connection if the
        /// previous one is closed.
        /// </summary>
        private static SqlCeConnection PersistentConnection
        {
            // A closed or broken connection is replaced rather than reopened; the old instance is
            // not disposed here.
            get
            {
                if (persistentConnection == null || persistentConnection.State != ConnectionState.Open)
                {
                    persistentConnection = new SqlCeConnection(Settings.SqlCeConnectionString);
                    persistentConnection.Open();
                }
                return persistentConnection;
            }
        }
        /// <summary>
        /// Sends all local changes to the service.
        /// </summary>
        private static void SendChangesToService()
        {
            // Each table group is filtered by its own last-sync time, so groups can be at
            // different points.
            var changesToServer = GetLocalChanges(documentTables, Settings.DefaultSettings.LastDocumentsDownloadDate);
            changesToServer.Merge(GetLocalChanges(orderTables, Settings.DefaultSettings.LastOrdersDownloadDate));
            changesToServer.Merge(GetLocalChanges(othersTables, Settings.DefaultSettings.LastOthersSynchronizationDate));

            // Empty tables were removed earlier, so the dataset may have no tables at all.
            AppContext.Current.BetaService.InsertToServer(changesToServer);
        }
        /// <summary>
        /// Sends local order changes to the service.
        /// </summary>
        private static void SendOrderChangesToService()
        {
            var changesToServer = GetLocalChanges(orderTables, Settings.DefaultSettings.LastOrdersDownloadDate);

            AppContext.Current.BetaService.InsertToServer(changesToServer);
        }
        /// <summary>
        /// Retrieves changes for tables that cannot change often from the service,
        /// and merges them locally.
        /// </summary>
        private static void ReceiveChangesDocumentsFromService()
        {
            // The server time is read before fetching changes, so rows changed during the download
            // are picked up again next time rather than missed.
            var time = AppContext.Current.BetaService.GetServerTime();
            var changesToClient = AppContext.Current.BetaService.GetChangesForDocuments(Settings.DefaultSettings.LastDocumentsDownloadDate);

            InsertToClient(changesToClient);

            Settings.DefaultSettings.LastDocumentsDownloadDate = time;
            // The date is saved only after the insert succeeds; on failure the same range is
            // fetched again.
            Settings.Save(Settings.DefaultSettings);
        }
        /// <summary>
        /// Retrieves changes for orders from the service, and merges them locally.
        /// </summary>
        private static void ReceiveChangesOrdersFromService()
        {
            var time = AppContext.Current.BetaService.GetServerTime();
            var idsOnly = AppContext.Current.BetaService.GetChangesForBetaOrdersMetaIdsOnly(Settings.DefaultSettings.LastOrdersDownloadDate);
            // Above 50 changed orders, records are fetched in stacks of 10 ids to keep each
            // service call small. For example, 53 ids give calls at 0, 10, 20, 30, 40 and 50, with
            // the last call taking 3.
            if (idsOnly.Tables[0].Rows.Count > 50)
            {
                for (int i = 0; i < idsOnly.Tables[0].Rows.Count; i++)
                {
                    // The loop visits every index, but only every tenth does work; Skip and Take
                    // select the stack.
                    if (i%10 == 0)
                    {
                        var handler = OnStackProgressChanged;
                        // Reports the range being fetched, e.g. (50, 53, 53) for the last stack of
                        // 53.
                        if (handler != null) handler(i, Math.Min(i + 10, idsOnly.Tables[0].Rows.Count), idsOnly.Tables[0].Rows.Count);
                        var takenChanges = idsOnly.Tables[0].Rows.OfType<DataRow>().Skip(i).Take(10).Select(item => item["RecordId"].ToString()).ToList();
                        var changesToClient = AppContext.Current.BetaService.GetChangesForBetaOrdersByStack(takenChanges.ToArray());
                        InsertToClient(changesToClient);
                    }
                }
            }
            else
            {
                var changesToClient = AppContext.Current.BetaService.GetChangesForBetaOrders(Settings.DefaultSettings.LastOrdersDownloadDate);
                InsertToClient(changesToClient);
            }
            Settings.DefaultSettings.LastOrdersDownloadDate = time;
            Settings.Save(Settings.DefaultSettings);
        }
        /// <summary>
        /// Retrieves changes for tables that cannot change often from the service,
        /// and merges them locally.
        /// </summary>
        private static void ReceiveChangesOthersFromService()
        {
            var time = AppContext.Current.BetaService.GetServerTime();
            var changesToClient = AppContext.Current.BetaService.GetChangesForOthers(Settings.DefaultSettings.LastOthersSynchronizationDate);

            InsertToClient(changesToClient);

            Settings.DefaultSettings.LastOthersSynchronizationDate = time;
            Settings.Save(Settings.DefaultSettings);
        }

        /// <summary>
        /// Fetches changes from the local database, from the specified list of tables.
        /// Only fetches changes after the specified date in lastSync.
        /// </summary>
        private static DataSet GetLocalChanges(IEnumerable<string> tablesToGetChangesFrom, DateTime lastSync)
        {
            // Each table is filled into its own named DataTable so InsertToClient can route rows
            // by table name.
            var changesToServer = new DataSet();

            foreach (var table in tablesToGetChangesFrom)
            {
                // Table names come only from the fixed lists above; the date is passed as a
                // parameter.
                var command = new SqlCeCommand(string.Format("SELECT * FROM {0} WHERE (LastChange > @time)", table), PersistentConnection);
                command.Parameters.AddWithValue("@time", lastSync);
                var reader = new SqlCeDataAdapter(command);
                reader.Fill(changesToServer, table);
            }

            // Walks backwards so removing a table does not shift indices still to be visited.
            for (int i = changesToServer.Tables.Count - 1; i >= 0; i--)
            {
                if (changesToServer.Tables[i].Rows.Count == 0) changesToServer.Tables.RemoveAt(i);
            }


            return changesToServer;
        }
        /// <summary>
        /// Attempts to merge the specified data set with the local database.
        /// </summary>
        private static void InsertToClient(DataSet changes)
        {
            // Orders whose metadata is flagged deleted are collected first, so their order rows
            // are skipped whatever the table order in the dataset.
            var deletedBetaOrderIds = new List<Guid>();
            var metaDatas = changes.Tables.OfType<DataTable>().FirstOrDefault(item => item.TableName == "BetaOrderMetadata");
            if (metaDatas != null) deletedBetaOrderIds.AddRange(metaDatas.Rows.OfType<DataRow>().Where(item => (bool)item["Deleted"])
                .Select(item => (Guid)item["BetaOrderId"]).ToList());
            foreach (DataTable table in changes.Tables)
            {
                // Both commands are built once per table and reused; only parameter values change
                // per row.
                var insertCommand = BuildInsertSqlCeCommand(table);
                var updateCommand = BuildUpdateSqlCeCommand(table);
                foreach (DataRow row in table.Rows)
                {
                    // Neither the deleted order nor its metadata is written. Existing local rows
                    // are left as they are, not removed.
                    if (table.TableName == "BetaOrders" && deletedBetaOrderIds.Contains((Guid)row["BetaOrderId"]))
                        continue;
                    if (table.TableName == "BetaOrderMetadata" && ((bool) row["Deleted"]))
                        continue;
                    // The first column is taken as the Guid primary key. A non-Guid first column
                    // throws an InvalidCastException.
                    var command = (CheckGuidExists(table.TableName, table.Columns[0].ColumnName, (Guid)row[table.Columns[0].ColumnName])) ? updateCommand : insertCommand;

                    foreach (DataColumn column in table.Columns)
                    {
                        CreateOrModifyParameter(command, row, column.ColumnName);
                    }

                    // Zero affected rows means the insert or update silently did nothing, which is
                    // treated as fatal and stops the remaining rows.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        throw new Exception(string.Format("Something went horribly wrong, command was {0}", command.CommandText));
                    }
                }
            }
        }
        /// <summary>
        /// Ensures the specified table or column name is a plain identifier before it is used in SQL.
        /// </summary>
        private static string EnsureIdentifier(string name)
        {
            // Names are inserted directly into SQL text, so anything but a letter or underscore
            // followed by letters, digits and underscores is rejected.
            if (name == null || !identifierPattern.IsMatch(name))
                throw new ArgumentException(string.Format("Invalid identifier '{0}'.", name));
            return name;
        }
        /// <summary>
        /// Builds a SQL CE insert command for the specified data-table.
        /// </summary>
        private static SqlCeCommand BuildInsertSqlCeCommand(DataTable table)
        {
            var sb = new StringBuilder();
            foreach (DataColumn column in table.Columns)
            {
                sb.AppendFormat("@{0}, ", EnsureIdentifier(column.ColumnName));
            }

            // The insert has no column list, so the DataTable columns must match the local table's
            // column order and count exactly. Remove cuts the trailing ", ".
            return new SqlCeCommand(string.Format("INSERT INTO {0} VALUES ({1})", EnsureIdentifier(table.TableName), sb.Remove(sb.Length - 2, 2)), PersistentConnection);
        }
        /// <summary>
        /// Builds a SQL CE update command for the specified data-table.
        /// </summary>
        private static SqlCeCommand BuildUpdateSqlCeCommand(DataTable table)
        {
            var sb = new StringBuilder();
            foreach (DataColumn column in table.Columns)
            {
                sb.AppendFormat("{0} = @{0}, ", EnsureIdentifier(column.ColumnName));
            }

            // The key column is also in the SET list, so it is written back with its own value.
            return new SqlCeCommand(string.Format("UPDATE {0} SET {1} WHERE ({2} = @{2})", 
                                            EnsureIdentifier(table.TableName), sb.Remove(sb.Length - 2, 2), table.Columns[0]), PersistentConnection);
        }
        /// <summary>
        /// Checks whether the specified id in the specified column in the specified table exists.
        /// </summary>
        private static bool CheckGuidExists(string tableName, string idColumn, Guid id)
        {
            // Parameter "id" without "@" is accepted by SqlCe and binds to @id.
            var command = new SqlCeCommand(string.Format("SELECT {1} FROM {0} WHERE ({1} = @id)", EnsureIdentifier(tableName), EnsureIdentifier(idColumn)), PersistentConnection);
            command.Parameters.AddWithValue("id", id);

            // A null result means no row has that id. A stored id is never null, so null alone
            // signals absence.
            return !((command.ExecuteScalar()) == null);
        }
        /// <summary>
        /// Creates or modifies a SqlCeParameter in the specified command.
        /// </summary>
        /// <param name="command">The command to modify.</param>
        /// <param name="source">The data-row whose value to fetch.</param>
        /// <param name="key">The key whose value to derive the value from, also the column name of the data-row.</param>
        private static void CreateOrModifyParameter(SqlCeCommand command, DataRow source, string key)
        {
            // Parameter names have no "@" prefix and are matched by column name, so reused
            // commands get updated values rather than duplicate parameters.
            if (command.Parameters.Contains(key))
                command.Parameters[key].Value = source[key];
            else
                command.Parameters.AddWithValue(key, source[key]);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Synchronizes data with the service.
        /// </summary>
        public void SynchronizeData(User user)
        {
            var svc = AppContext.Current.BetaService;
            // Silently does nothing when there is no user or the login returns null; callers get
            // no error.
            if (user == null || svc.Login(user.UserName, user.UserPassword) == null)
            {
                return;
            }

            // Send changes
            SendChangesToService();
            // Receive changes
            ReceiveChangesDocumentsFromService();
            // Others are received before orders, presumably because orders refer to catalogue rows
            // such as products and pricelists.
            ReceiveChangesOthersFromService();
            ReceiveChangesOrdersFromService();
        }

        /// <summary>
        /// Synchronizes orders with the service.
        /// </summary>
        public void SynchronizeOrders(User user)
        {
            var svc = AppContext.Current.BetaService;
            if (user == null || svc.Login(user.UserName, user.UserPassword) == null)
            {
                return;
            }

            // Send changes
            SendOrderChangesToService();
            // Receive changes
            ReceiveChangesOrdersFromService();
        }

        #endregion

        #endregion
    }
}
