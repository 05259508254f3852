using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.IO;

namespace GarbeVia.BusinessLayer.Model
{
    public partial class GarbeViaEntities
    {
        /// <summary>
        /// Name of the embedded script that creates the tables and the seed data.
        /// </summary>
        private const string DatabaseScriptResourceName = "GarbeViaModel.sql";

        /// <summary>
        /// Every constructor ends here. A database file without any table (a new file) gets the
        /// schema and seed data of the embedded script before the context or the direct SQL code
        /// uses it; a database that has tables is left as it is.
        /// </summary>
        partial void OnContextCreated()
        {
            DbConnection storeConnection = ((EntityConnection)this.Connection).StoreConnection;
            bool openedHere = storeConnection.State != ConnectionState.Open;
            if (openedHere) storeConnection.Open();
            try
            {
                using (DbCommand countTables = storeConnection.CreateCommand())
                {
                    countTables.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                    if (Convert.ToInt64(countTables.ExecuteScalar()) > 0) return;
                }

                string script;
                using (Stream stream = typeof(GarbeViaEntities).Assembly.GetManifestResourceStream(DatabaseScriptResourceName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    script = reader.ReadToEnd();
                }

                // One transaction, so a failed script leaves the file empty and the next context
                // tries again.
                using (DbTransaction transaction = storeConnection.BeginTransaction())
                using (DbCommand createSchema = storeConnection.CreateCommand())
                {
                    createSchema.Transaction = transaction;
                    createSchema.CommandText = script;
                    createSchema.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            finally
            {
                if (openedHere) storeConnection.Close();
            }
        }
    }
}
