// Stand-in for the remote service behind IBetaService: the contract's operations, one instance (and login) per client session.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using GarbeVia.BusinessLayer.BetaService;

namespace BetaServiceStandIn
{
    // With exception details in faults, Mono hands the fault's message (e.g. USER_DELETED) on to the client.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public class StandInService : IBetaService
    {
        // Shared by all sessions; set up by Program before the host opens.
        public static StandInSettings Settings;
        public static Accounts Accounts;
        public static SyncedTables Data;
        public static Outbox Outbox;

        private ServiceUser sessionUser;

        private ServiceUser LoggedIn
        {
            get
            {
                RequireLogin();
                return sessionUser;
            }
        }

        private void RequireLogin()
        {
            if (sessionUser == null) throw new FaultException("NOT_LOGGED_IN");
        }

        private bool IsBeta { get { return Settings.IsBetaUser(LoggedIn.UserName); } }

        #region Accounts

        public ServiceUser Login(string userName, byte[] passwordHash)
        {
            // A refused login (null or USER_DELETED) leaves the session logged out.
            sessionUser = null;
            sessionUser = Accounts.Login(userName, passwordHash);
            return sessionUser;
        }

        public void Logout()
        {
            sessionUser = null;
        }

        public ServiceCompany GetUserCompany(ServiceUser user)
        {
            if (LoggedIn.UserId != user.UserId && !IsBeta) throw new FaultException("FORBIDDEN");
            return Accounts.GetCompany(Accounts.CompanyOf(user.UserId));
        }

        public bool UserExists(string userName)
        {
            return Accounts.UserExists(userName);
        }

        public bool EmailExists(string email)
        {
            return Accounts.EmailExists(email);
        }

        public bool CompanyEmailExists(string email)
        {
            return Accounts.CompanyEmailExists(email);
        }

        public void CreateUser(ServiceUser user, ServiceCompany company)
        {
            Accounts.Create(user, company);
        }

        /// <summary>
        /// The account keeps the hash the client computed; the plain password is not stored.
        /// </summary>
        public void CreateUserV2(ServiceUser user, ServiceCompany company, string plainPassword)
        {
            Accounts.Create(user, company);
        }

        public void ChangeUserPassword(Guid userId, byte[] newPassword, string plainPassword)
        {
            Accounts.ChangePassword(LoggedIn, userId, newPassword);
        }

        public DataSet GetUsersOverview()
        {
            return Accounts.UsersOverview(IsBeta ? (Guid?)null : LoggedIn.CompanyId);
        }

        /// <summary>
        /// Beta users only.
        /// </summary>
        public DataSet GetAllCompanies()
        {
            if (!IsBeta) throw new FaultException("FORBIDDEN");
            return Accounts.CompaniesOverview();
        }

        #endregion

        #region Synchronization

        public DateTime GetServerTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Stores the rows; a Users row also carries its deletion flag over to the account.
        /// </summary>
        public void InsertToServer(DataSet changes)
        {
            RequireLogin();
            Data.Insert(changes, DateTime.Now);
            var users = changes.Tables["Users"];
            if (users == null || !users.Columns.Contains("Deleted")) return;
            foreach (DataRow row in users.Rows)
                Accounts.SetDeleted((Guid)row[0], (bool)row["Deleted"]);
        }

        public DataSet GetChangesForDocuments(DateTime syncTime)
        {
            return Changes(SyncedTables.DocumentTables, syncTime);
        }

        public DataSet GetChangesForOthers(DateTime syncTime)
        {
            return Changes(SyncedTables.OthersTables, syncTime);
        }

        public DataSet GetChanges(DateTime syncTime)
        {
            var changes = Changes(SyncedTables.DocumentTables.Concat(SyncedTables.OthersTables), syncTime);
            changes.Merge(GetChangesForBetaOrders(syncTime));
            return changes;
        }

        /// <summary>
        /// Table 0 holds the column RecordId: the order metadata the user may see that changed since the
        /// given time, or whose own order did.
        /// </summary>
        public DataSet GetChangesForBetaOrdersMetaIdsOnly(DateTime syncTime)
        {
            var ids = new DataTable("BetaOrderMetadata");
            ids.Columns.Add("RecordId", typeof(Guid));
            foreach (var id in ChangedMetadataIds(syncTime)) ids.Rows.Add(id);
            var set = new DataSet();
            set.Tables.Add(ids);
            return set;
        }

        public DataSet GetChangesForBetaOrdersByStack(string[] metadataIds)
        {
            return OrderChanges(metadataIds.Select(item => new Guid(item)));
        }

        public DataSet GetChangesForBetaOrders(DateTime syncTime)
        {
            return OrderChanges(ChangedMetadataIds(syncTime));
        }

        /// <summary>
        /// Table BetaOrders with the order, when its metadata is visible to the user.
        /// </summary>
        public DataSet GetBetaOrderById(Guid orderId)
        {
            lock (Data.SyncRoot)
            {
                var visible = Data.Rows("BetaOrderMetadata").Any(row => (Guid)row["BetaOrderId"] == orderId && MetadataVisible(row));
                return Data.Select(new[] { "BetaOrders" }, (table, row) => visible && (Guid)row[0] == orderId);
            }
        }

        /// <summary>
        /// Rows with a CompanyId column (companies, users) belong to that company; beta users see them all.
        /// </summary>
        private DataSet Changes(IEnumerable<string> tables, DateTime syncTime)
        {
            var company = LoggedIn.CompanyId;
            var beta = IsBeta;
            return Data.Select(tables, (table, row) => SyncedTables.ChangedAt(row) > syncTime
                && (beta || !row.Table.Columns.Contains("CompanyId") || (Guid)row["CompanyId"] == company));
        }

        /// <summary>
        /// An order's metadata is visible to the users of the company of the user who made it, and to beta users.
        /// </summary>
        private bool MetadataVisible(DataRow metadata)
        {
            return IsBeta || IsOwn(metadata);
        }

        private bool IsOwn(DataRow metadata)
        {
            return Accounts.CompanyOf((Guid)metadata["UserId"]) == LoggedIn.CompanyId;
        }

        private List<Guid> ChangedMetadataIds(DateTime syncTime)
        {
            lock (Data.SyncRoot)
            {
                var changedOrders = new HashSet<Guid>(Data.Rows("BetaOrders").Where(row => SyncedTables.ChangedAt(row) > syncTime).Select(row => (Guid)row[0]));
                return Data.Rows("BetaOrderMetadata")
                           .Where(row => MetadataVisible(row) && (SyncedTables.ChangedAt(row) > syncTime || (changedOrders.Contains((Guid)row["BetaOrderId"]) && IsOwn(row))))
                           .Select(row => (Guid)row[0]).ToList();
            }
        }

        /// <summary>
        /// The BetaOrders and BetaOrderMetadata rows of the given metadata ids. The order itself comes only
        /// with the user's own company's metadata; a beta user downloads the others on demand (GetBetaOrderById).
        /// </summary>
        private DataSet OrderChanges(IEnumerable<Guid> metadataIds)
        {
            lock (Data.SyncRoot)
            {
                var ids = new HashSet<Guid>(metadataIds);
                var metadata = Data.Rows("BetaOrderMetadata").Where(row => ids.Contains((Guid)row[0]) && MetadataVisible(row)).ToList();
                var ownOrders = new HashSet<Guid>(metadata.Where(IsOwn).Select(row => (Guid)row["BetaOrderId"]));
                var visibleIds = new HashSet<Guid>(metadata.Select(row => (Guid)row[0]));
                return Data.Select(SyncedTables.OrderTables, (table, row) => table == "BetaOrders" ? ownOrders.Contains((Guid)row[0]) : visibleIds.Contains((Guid)row[0]));
            }
        }

        #endregion

        #region Mail, version, advertisement

        public void SendEmail(string[] recipients, string[] ccRecipients, string[] bccRecipients, string subject, string body, KeyValuePair<string, byte[]>[] attachements)
        {
            Outbox.Write(LoggedIn.Email, recipients, ccRecipients, bccRecipients, subject, body, attachements);
        }

        /// <summary>
        /// The order goes to the supplier's order address, with a copy to the user, the file attached as Order.xls.
        /// </summary>
        public void SendOrder(string subject, string body, byte[] order)
        {
            Outbox.Write(LoggedIn.Email, new[] { Settings.OrderRecipient }, new[] { LoggedIn.Email }, null, subject, body,
                         new[] { new KeyValuePair<string, byte[]>("Order.xls", order) });
        }

        public ServiceVersionInfo GetCurrentVersionInfo()
        {
            return new ServiceVersionInfo { CurrentVersion = Settings.CurrentVersion, CurrentVersionInstallerUrl = Settings.CurrentVersionInstallerUrl };
        }

        /// <summary>
        /// The advertisement file of the data folder (name and content); an empty pair when there is none.
        /// </summary>
        public KeyValuePair<string, byte[]> GetAdvertisement()
        {
            var file = Path.Combine(Settings.DataFolder, Settings.AdvertisementFile);
            return File.Exists(file) ? new KeyValuePair<string, byte[]>(Path.GetFileName(file), File.ReadAllBytes(file))
                                     : new KeyValuePair<string, byte[]>(string.Empty, new byte[0]);
        }

        #endregion
    }
}
