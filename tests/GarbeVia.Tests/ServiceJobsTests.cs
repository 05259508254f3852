/*
 * Integration tests for the online features, run against a local service process that
 * StandInProcess starts with mono on a temporary data folder. xUnit creates one StandInProcess for
 * the whole ServiceJobsTests class and disposes it after the last test, which stops the process
 * and deletes its folder. Helpers register accounts on the service, log in through ILoginService,
 * open a second BetaServiceClient as another machine, and copy order rows into DataSets for
 * upload. The tests cover registration checks, online login and account removal, two-way
 * synchronization in stacks, order download, email and order sending, user and company overviews,
 * password change and the update download. Several tests read the service's outbox folder to see
 * what it sent. Because connectivity answers are cached, Start and Stop reset the cache through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Synchronization;
using Xunit;
using AppContext = GarbeVia.BusinessLayer.AppContext;

namespace GarbeVia.Tests
{
    /// <summary>
    /// Runs the service stand-in (BetaServiceStandIn.exe, copied into the test output) on a temporary data
    /// folder, at the addresses of the test app.config.
    /// </summary>
    public sealed class StandInProcess : IDisposable
    {
        /// <summary>
        /// Set by Start and used by Stop; Stop disposes it, so a new Start is needed before another
        /// Stop.
        /// </summary>
        private Process process;

        /// <summary>
        /// A new Guid in "N" form, 32 hex digits with no dashes, gives each fixture its own data
        /// folder under the temp path.
        /// </summary>
        public string DataFolder { get; } = Path.Combine(Path.GetTempPath(), "garbevia-service-" + Guid.NewGuid().ToString("N"));

        public StandInProcess()
        {
            Profile.Use();
            // As the login window does first: reading the settings also creates the profile folder.
            if (Settings.DefaultSettings.WebProxy != null) WebRequest.DefaultWebProxy = Settings.DefaultSettings.WebProxy;
            // The constructor ends by starting the process, so a test class gets a running service
            // before its first test.
            Start();
        }

        public void Start()
        {
            var exe = Path.Combine(Path.GetDirectoryName(typeof(StandInProcess).Assembly.Location), "BetaServiceStandIn.exe");
            // Both paths are quoted so spaces survive in the argument string; redirection needs
            // UseShellExecute false.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + DataFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the process prints its first line; null means it exited
            // without printing anything.
            var line = process.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening")) throw new InvalidOperationException("The service stand-in did not start: " + line);
            // The cached connectivity answer would otherwise report the state from before this
            // start.
            ForgetConnectivity();
        }

        public void Stop()
        {
            // The process is asked to end with a line on its standard input and is killed if it
            // has not exited within 10 000 ms.
            process.StandardInput.WriteLine();
            if (!process.WaitForExit(10000)) process.Kill();
            process.Dispose();
            ForgetConnectivity();
        }

        public void Dispose()
        {
            Stop();
            // Deleted recursively, so the outbox and any files written there by tests go with it.
            Directory.Delete(DataFolder, true);
        }

        /// <summary>
        /// The connectivity check keeps its answer for a minute; the tests before and after these expect the
        /// service's real state.
        /// </summary>
        internal static void ForgetConnectivity()
        {
            var orders = ServicesRepository.Current.GetService<IOrderService>();
            // Writes the private lastCheck field of the order service's implementation, so the
            // next connectivity check finds its last answer long past.
            orders.GetType().GetField("lastCheck", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(orders, DateTime.MinValue);
        }

        public XElement[] Outbox()
        {
            // Each file in the outbox subfolder is read as one XML message; the order of the array
            // follows the directory listing.
            return Directory.GetFiles(Path.Combine(DataFolder, "outbox")).Select(XElement.Load).ToArray();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit create one StandInProcess, shared by every test in this class, and
    /// pass it to each test's constructor.
    /// </summary>
    public class ServiceJobsTests : IClassFixture<StandInProcess>
    {
        private const string Password = "heslo123";
        /// <summary>
        /// Used as the since date when asking the service for changes, so every stored row is
        /// returned.
        /// </summary>
        private static readonly DateTime Beginning = new DateTime(2000, 1, 1);
        /// <summary>
        /// Expected error messages are read from the business layer's own resources, so they match
        /// in whatever culture the tests run.
        /// </summary>
        private static readonly ResourceManager Literals = new ResourceManager("GarbeVia.BusinessLayer.Themes.Literals", typeof(AppContext).Assembly);
        private readonly StandInProcess standIn;

        public ServiceJobsTests(StandInProcess standIn)
        {
            this.standIn = standIn;
            Profile.Use();
        }

        private static IUsersService Users { get { return ServicesRepository.Current.GetService<IUsersService>(); } }
        private static IOrderService Orders { get { return ServicesRepository.Current.GetService<IOrderService>(); } }
        private static ILoginService Login { get { return ServicesRepository.Current.GetService<ILoginService>(); } }
        private static ISynchronizationService Sync { get { return ServicesRepository.Current.GetService<ISynchronizationService>(); } }

        private static ServiceCompany NewCompany(string name)
        {
            return new ServiceCompany { Id = Guid.NewGuid(), Name = "Firma " + name, City = "Brno", Street = "Nádražní", BuildingNumber = "5", PostalCode = "602 00",
                                        Phone = "+420 500 600 700", Email = name + "@firma.cz", ICO = "12345678", DIC = "CZ12345678" };
        }

        /// <summary>
        /// Registers an account on the service as another machine does, by default with a company of its own.
        /// </summary>
        private static ServiceUser RegisterOnService(string userName, ServiceCompany company = null, bool administrator = true)
        {
            // The hash from ComputeHash is stored as the password, and the plain password is
            // passed to CreateUserV2 as well.
            var user = new ServiceUser { UserId = Guid.NewGuid(), UserName = userName, UserPassword = Users.ComputeHash(Password), Name = "Jan",
                                         Surname = userName, Email = userName + "@example.cz", PhoneNumber = "", IsCompanyAdministrator = administrator };
            // Without a given company each account gets its own, named after the user, which later
            // tests find as "Firma " plus the name.
            company = company ?? NewCompany(userName);
            user.CompanyId = company.Id;
            AppContext.Current.BetaService.CreateUserV2(user, company, Password);
            return user;
        }

        private static User LogIn(string userName)
        {
            // Registers only when the service doesn't know the name, so accounts are reused across
            // tests sharing the fixture.
            if (!AppContext.Current.BetaService.UserExists(userName)) RegisterOnService(userName);
            Assert.True(Login.Login(userName, Password));
            return AppContext.Current.User;
        }

        /// <summary>
        /// A second machine of the same account.
        /// </summary>
        private static BetaServiceClient OtherClient(string userName)
        {
            var client = new BetaServiceClient();
            // A successful login returns non-null; the client is then logged in as the same
            // account as the main machine.
            Assert.NotNull(client.Login(userName, Users.ComputeHash(Password)));
            return client;
        }

        /// <summary>
        /// A new order as the wizard starts it.
        /// </summary>
        private static Order NewOrder(string investor)
        {
            var order = Settings.GetDefaultOrder();
            order.OrderNumber = Settings.GetNextOrderNumber();
            order.Investor.Name = investor;
            return order;
        }

        /// <summary>
        /// Stores an order of the logged-in user locally; returns its BetaOrderId.
        /// </summary>
        private static Guid SaveOrder(string investor)
        {
            var order = NewOrder(investor);
            // The ids stored before saving are listed, and the new one is found by difference;
            // Single fails unless exactly one row was added.
            var stored = AppContext.Current.DataContext.BetaOrders.Select(item => item.BetaOrderId).ToList();
            Orders.SaveOrderIntoDatabase(order);
            return AppContext.Current.DataContext.BetaOrders.Select(item => item.BetaOrderId).ToList().Except(stored).Single();
        }

        /// <summary>
        /// Copies of an order on the service (its BetaOrders and BetaOrderMetadata rows) under new ids.
        /// </summary>
        private static DataSet CopyOrders(BetaServiceClient client, Guid betaOrderId, int count)
        {
            // Fetches every order change since Beginning; Clone copies only the tables' schema, so
            // copies starts empty.
            var source = client.GetChangesForBetaOrders(Beginning);
            var copies = source.Clone();
            var order = source.Tables["BetaOrders"].Rows.Cast<DataRow>().Single(row => (Guid)row["BetaOrderId"] == betaOrderId);
            var metadata = source.Tables["BetaOrderMetadata"].Rows.Cast<DataRow>().Single(row => (Guid)row["BetaOrderId"] == betaOrderId);
            for (var i = 0; i < count; i++)
            {
                var id = Guid.NewGuid();
                // ItemArray copies the source row's values; Rows.Add returns the new row, whose
                // key is then overwritten. For count 51 this adds 51 order rows and 51 metadata
                // rows.
                copies.Tables["BetaOrders"].Rows.Add(order.ItemArray)["BetaOrderId"] = id;
                var copy = copies.Tables["BetaOrderMetadata"].Rows.Add(metadata.ItemArray);
                // Each metadata copy needs its own RecordId as well as the BetaOrderId of its
                // paired order row.
                copy["RecordId"] = Guid.NewGuid();
                copy["BetaOrderId"] = id;
            }
            return copies;
        }

        [Fact]
        public void RegistersACompanyAndItsAdministratorAsTheRegistrationFormDoes()
        {
            var company = ObjectFactory.Default.CreateObject<Company>();
            company.Name = "Střechy Novák";
            company.City = "Praha";
            company.Street = "Dlouhá 3";
            company.PostalCode = "110 00";
            company.Phone = "+420 222 333 444";
            company.Email = "info@strechy-novak.cz";
            // CanCompanyBeSaved returns a list of errors; empty means the company passes the
            // registration form's checks.
            Assert.Empty(Users.CanCompanyBeSaved(company));

            var user = ObjectFactory.Default.CreateObject<User>();
            user.IsCompanyAdmin = true;
            user.UserName = "novak";
            user.CompanyId = company.Id;
            user.Email = "jan@strechy-novak.cz";
            user.Name = "Jan";
            user.Surname = "Novák";
            Assert.Empty(Users.CanUserBeSaved(user, Password));
            user.UserPassword = Users.ComputeHash(Password);

            // The account is created on the service first, mapping the local User and Company onto
            // the service types, and saved locally only afterwards.
            AppContext.Current.BetaService.CreateUserV2(
                new ServiceUser { CompanyId = user.CompanyId, Email = user.Email, IsCompanyAdministrator = user.IsCompanyAdmin, LastChange = user.LastChange, Name = user.Name,
                                  PhoneNumber = user.PhoneNumber, Surname = user.Surname, UserId = user.Id, UserName = user.UserName, UserPassword = user.UserPassword },
                new ServiceCompany { Id = company.Id, City = company.City, Email = company.Email, LastChange = company.LastChange, Name = company.Name, Phone = company.Phone,
                                     PostalCode = company.PostalCode, Street = company.Street },
                Password);
            Users.SaveCompany(company);
            Users.Save(user);
            // Logging in with the stored hash checks that the service accepts the same value the
            // local user row holds.
            var online = AppContext.Current.BetaService.Login(user.UserName, user.UserPassword);

            Assert.Equal(user.UserId, online.UserId);
            Assert.Equal("110 00", AppContext.Current.BetaService.GetUserCompany(online).PostalCode);
            Assert.Equal(company.CompanyId, Users.Get("novak").CompanyId);
            // Once saved, the same company fails with exactly one error, the email-taken message.
            Assert.Equal(new[] { Literals.GetString("CompanyRegistrationEmailTaken") }, Users.CanCompanyBeSaved(company).Select(error => error.Message));
        }

        [Theory]
        [InlineData("abc", "abc@example.cz", "UserRegistrationUserNameTooShort")]
        [InlineData("obsazeny", "jiny@example.cz", "UserRegistrationUserNameTaken")]
        [InlineData("volny", "obsazeny@example.cz", "UserRegistrationEmailTaken")]
        public void RefusesARegistrationWithItsMessage(string userName, string email, string message)
        {
            // The account named "obsazeny" is what makes the second and third rows collide on user
            // name and on email.
            if (!AppContext.Current.BetaService.UserExists("obsazeny")) RegisterOnService("obsazeny");
            var user = Users.Create();
            user.UserName = userName;
            user.Email = email;

            // Each row must produce exactly one message: a three-letter name, a taken name, or a
            // taken email.
            Assert.Equal(new[] { Literals.GetString(message) }, Users.CanUserBeSaved(user, Password).Select(error => error.Message));
        }

        [Fact]
        public void LogsInOnlineOnAFreshMachineAndDropsAnAccountDeletedOnTheService()
        {
            var company = NewCompany("dvorak");
            RegisterOnService("dvorak", company);
            var employee = RegisterOnService("svoboda", company, false);

            // A wrong password must fail and leave no current user set.
            Assert.False(Login.Login("svoboda", "spatne-heslo"));
            Assert.Null(AppContext.Current.User);
            Assert.True(Login.Login("svoboda", Password));
            // The successful online login created the local user row with the service's id, and
            // the company row shown next.
            var local = Users.Get("svoboda");
            Assert.Equal(employee.UserId, local.UserId);
            var localCompany = AppContext.Current.DataContext.Companies.Single(item => item.CompanyId == company.Id);
            Assert.Equal(new[] { "Firma dvorak", "602 00", "+420 500 600 700" }, new[] { localCompany.Name, localCompany.PostalCode, localCompany.Phone });

            // The company's administrator deletes the account on his machine and synchronizes, as the user
            // administration does.
            var administrator = LogIn("dvorak");
            local.Deleted = true;
            // The change is dated one second after the last synchronization with the others, so it
            // is newer than what was last exchanged.
            local.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
            AppContext.Current.DataContext.SaveChanges();
            // Synchronizing as the administrator sends the deletion to the service, after which
            // the account can no longer log in.
            Sync.SynchronizeData(administrator);

            Assert.False(Login.Login("svoboda", Password));
            Assert.Null(AppContext.Current.User);
            Assert.Null(Users.Get("svoboda"));
        }

        [Fact]
        public void SynchronizesProjectantsAndOrdersBothWays()
        {
            var user = LogIn("cerny");
            var projectant = ObjectFactory.Default.CreateObject<Projectant>();
            projectant.Name = "Ing. Černý";
            projectant.CompanyName = "Projekce Černý";
            projectant.ICO = "87654321";
            projectant.BetaRegionId = AppContext.Current.DataContext.BetaRegions.First().BetaRegionId;
            Orders.AddOrEditProjectant(projectant);
            var orderId = SaveOrder("Investor Černý");
            var before = Settings.DefaultSettings.LastOthersSynchronizationDate;

            Sync.SynchronizeData(user);

            // All three download dates must move forward after one synchronization.
            Assert.True(Settings.DefaultSettings.LastOthersSynchronizationDate > before);
            Assert.True(Settings.DefaultSettings.LastOrdersDownloadDate > before);
            Assert.True(Settings.DefaultSettings.LastDocumentsDownloadDate > before);

            // Another machine finds the projectant and the order, and adds a projectant and 51 orders.
            var other = OtherClient("cerny");
            var projectants = other.GetChangesForOthers(Beginning).Tables["Projectants"];
            var added = projectants.Clone();
            var addedId = Guid.NewGuid();
            // The second machine copies the designer row it received, then gives it a new id and
            // name, so it reaches the service as a new designer.
            var row = added.Rows.Add(projectants.Rows.Cast<DataRow>().Single(item => (Guid)item["ProjectantId"] == projectant.ProjectantId).ItemArray);
            row["ProjectantId"] = addedId;
            row["Name"] = "Ing. Kolega";
            var changes = CopyOrders(other, orderId, 51);
            changes.Tables.Add(added);
            // Designers and 51 order copies go up in one DataSet.
            other.InsertToServer(changes);
            other.Close();

            var stacks = new List<int>();
            // Records the start index of each stack the synchronization reports; the handler is
            // removed in finally because the event is static.
            SimpleSynchronizationService.StackProgressChanged handler = (from, to, outOf) => stacks.Add(from);
            SimpleSynchronizationService.OnStackProgressChanged += handler;
            try
            {
                Sync.SynchronizeData(user);
            }
            finally
            {
                SimpleSynchronizationService.OnStackProgressChanged -= handler;
            }

            // Starts 0, 10, 20, 30, 40, 50 mean stacks of ten, with the sixth starting at item 50.
            Assert.Equal(new[] { 0, 10, 20, 30, 40, 50 }, stacks);
            Assert.Equal("Ing. Kolega", AppContext.Current.DataContext.Projectants.Single(item => item.ProjectantId == addedId).Name);
            var copiedOrderIds = changes.Tables["BetaOrders"].Rows.Cast<DataRow>().Select(item => (Guid)item["BetaOrderId"]).ToList();
            Assert.All(copiedOrderIds, id => Assert.True(Orders.OrderExistsInDatabase(id)));
            // Exactly one metadata row must arrive for each of the 51 copied orders.
            Assert.Equal(51, AppContext.Current.DataContext.BetaOrderMetadatas.Count(item => copiedOrderIds.Contains(item.BetaOrderId)));
        }

        [Fact]
        public void DownloadsAnOrderListedOnTheServiceButNotStoredLocally()
        {
            // An order of another company reaches the service; a beta user receives its metadata only.
            var owner = LogIn("kral");
            var orderId = SaveOrder("Investor Král");
            Sync.SynchronizeData(owner);
            var other = OtherClient("kral");
            var copy = CopyOrders(other, orderId, 1);
            other.InsertToServer(copy);
            other.Close();
            // The id of the single copy is read back from the DataSet that was uploaded.
            var copiedId = (Guid)copy.Tables["BetaOrders"].Rows[0]["BetaOrderId"];

            Sync.SynchronizeData(LogIn("beta"));
            // Wraps the received metadata as the download list does; with only metadata stored, it
            // reports that the order must be downloaded.
            var listed = new BetaOrderSynchronizationObject
            {
                OrderMetadata = AppContext.Current.DataContext.BetaOrderMetadatas.Single(item => item.BetaOrderId == copiedId)
            };
            Assert.True(listed.RequiresDownload);
            var downloadEnded = false;
            // Subscribed before Order is read, since reading it is what downloads the order and
            // raises the event.
            listed.OrderDownloadEnd += (sender, e) => downloadEnded = true;

            // The downloaded data must equal the Data column that was uploaded.
            Assert.Equal(copy.Tables["BetaOrders"].Rows[0]["Data"], listed.Order.Data);
            Assert.True(downloadEnded);
            listed.SaveOrderToDatabase();
            Assert.True(Orders.OrderExistsInDatabase(copiedId));
        }

        [Fact]
        public void SendsAnEmailAndAnOrderThroughTheServiceAndRefusesTheEmailOffline()
        {
            LogIn("posta");
            var order = NewOrder("Investor Pošta");
            var pdf = Orders.GetExport(order, ExportTypes.InvestorPdf);
            var xls = Orders.GetExport(order, ExportTypes.InvestorXls);
            var subject = "Nabídka " + order.OrderNumber;
            // Sent with two attachments, the investor PDF and XLS exports, to one recipient and
            // one copy.
            Orders.SendEmail(new List<string> { "investor@example.cz" }, new List<string> { "kopie@example.cz" }, new List<string>(), subject, "Dobrý den, posíláme nabídku.",
                             new List<KeyValuePair<string, byte[]>> { pdf, xls });
            var rooferXls = Path.Combine(standIn.DataFolder, "roofer.xls");
            Orders.ExportRooferXls(order, rooferXls, false);
            // SendOrder attaches the roofer XLS bytes as written to the service's data folder.
            AppContext.Current.BetaService.SendOrder("Objednávka " + order.OrderNumber, "Prosíme o dodání.", File.ReadAllBytes(rooferXls));

            var email = standIn.Outbox().Single(message => (string)message.Element("subject") == subject);
            // The sender is the logged-in account's email, from RegisterOnService's name plus
            // "@example.cz".
            Assert.Equal(new[] { "posta@example.cz", "investor@example.cz", "kopie@example.cz" },
                         new[] { "from", "to", "cc" }.Select(name => (string)email.Element(name)));
            Assert.Equal(new[] { order.OrderNumber + ".pdf", order.OrderNumber + ".xls" }, email.Elements("attachment").Select(item => (string)item.Attribute("name")));
            // Attachments travel base64-encoded; the first must match the PDF bytes.
            Assert.Equal(pdf.Value, Convert.FromBase64String(email.Elements("attachment").First().Value));
            var sent = standIn.Outbox().Single(message => (string)message.Element("subject") == "Objednávka " + order.OrderNumber);
            Assert.Equal(File.ReadAllBytes(rooferXls), Convert.FromBase64String(sent.Element("attachment").Value));
            // Each check releases its connection: the runtime opens two per server, so a third check would
            // wait out its timeout and report the service offline.
            for (int check = 0; check < 3; check++)
            {
                StandInProcess.ForgetConnectivity();
                Assert.True(Orders.IsConnectedToInternet());
            }

            // With the service stopped, SendEmail must throw a plain Exception carrying the
            // localized no-internet message.
            standIn.Stop();
            try
            {
                var error = Assert.Throws<Exception>(() => Orders.SendEmail(new List<string> { "investor@example.cz" }, new List<string>(), new List<string>(), subject, "",
                                                                            new List<KeyValuePair<string, byte[]>>()));
                Assert.Equal(Literals.GetString("SendEmailErrorInternet"), error.Message);
            }
            finally
            {
                // Restarted in finally so the following tests find the service running; Abort then
                // drops the client's connection from before the restart.
                standIn.Start();
                AppContext.Current.BetaService.Abort();
            }
        }

        [Fact]
        public void ListsTheUsersOfEveryCompanyToABetaUserInTheColumnsTheOverviewReads()
        {
            var user = RegisterOnService("prehled");
            LogIn("beta");

            // As SettingsViewUsers.GenerateUsers reads each row.
            var row = AppContext.Current.BetaService.GetUsersOverview().Tables[0].Rows.Cast<DataRow>().Single(item => new Guid(item["UserId"].ToString()) == user.UserId);
            Assert.Equal(new[] { "prehled", "Jan", "prehled", "prehled@example.cz", "", "Firma prehled" },
                         new[] { "UserName", "Name", "Surname", "Email", "PhoneNumber", "CompanyName" }.Select(column => row[column].ToString()));
        }

        [Fact]
        public void LetsABetaUserChangeThePasswordOfAnotherCompanysUser()
        {
            var user = RegisterOnService("zmena");
            LogIn("beta");

            // As ChangeUserPasswordWindow does for the user selected in the overview.
            AppContext.Current.BetaService.ChangeUserPassword(user.UserId, Users.ComputeHash("nove-heslo"), "nove-heslo");
            Assert.True(Login.Login("zmena", "nove-heslo"));
            Assert.False(Login.Login("zmena", Password));
        }

        [Fact]
        public void DownloadsTheUpdateFromTheAddressOfTheVersionInfo()
        {
            // 300 000 bytes of (i × 31) mod 251, e.g. i = 9 gives 279 mod 251 = 28, large enough
            // to need many 8192-byte reads.
            var installer = Enumerable.Range(0, 300000).Select(i => (byte)(i * 31 % 251)).ToArray();
            var exe = typeof(BetaServiceStandIn.Program).Assembly.Location;
            // The installer is written under the file name the service's own configuration gives
            // in currentVersionInstallerFile.
            File.WriteAllBytes(Path.Combine(standIn.DataFolder, ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings["currentVersionInstallerFile"].Value), installer);
            var url = AppContext.Current.BetaService.GetCurrentVersionInfo().CurrentVersionInstallerUrl;

            // As UpdateWindow downloads it: the length from a first response, then the stream in pieces.
            var response = (HttpWebResponse)WebRequest.Create(new Uri(url)).GetResponse();
            Assert.Equal(installer.Length, response.ContentLength);
            response.Close();
            var buffer = new byte[8192];
            var downloaded = new MemoryStream();
            using (var client = new WebClient())
            using (var input = client.OpenRead(new Uri(url)))
            {
                int bytesRead;
                // Read returns fewer bytes at the end and 0 when done; only bytesRead bytes of
                // each buffer are written.
                while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                    downloaded.Write(buffer, 0, bytesRead);
            }
            Assert.Equal(installer, downloaded.ToArray());
        }

        [Fact]
        public void ExportsTheCompaniesOverviewForABetaUserOnly()
        {
            LogIn("bezny");
            // A user without beta rights gets an Exception with this exact English message.
            Assert.Equal("You do not have permission to do this.", Assert.Throws<Exception>(() => Users.GetCompaniesAndContacts()).Message);

            LogIn("beta");
            var companies = Users.GetCompaniesAndContacts().Tables[0];
            // Column 0 holds the company name; the other columns follow the data that
            // RegisterOnService and NewCompany set.
            var row = companies.Rows.Cast<DataRow>().Single(item => (string)item[0] == "Firma bezny");
            Assert.Equal(new object[] { "Firma bezny", "Jan", "bezny", "Brno", "+420 500 600 700", "bezny@firma.cz", "Nádražní", "5", "602 00", "12345678", "CZ12345678" },
                         row.ItemArray);
            var file = Path.Combine(standIn.DataFolder, "companies.xls");
            Users.ExportCompaniesXls(companies, file);
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var rows = XDocument.Load(file).Descendants(ss + "Row").ToList();
            // The SpreadsheetML export has one row per company plus one header row.
            Assert.Equal(companies.Rows.Count + 1, rows.Count);
            // One exported row's cell texts must equal the checked row's values in order.
            Assert.Contains(rows, item => item.Elements(ss + "Cell").Select(cell => cell.Value).SequenceEqual(row.ItemArray.Cast<string>()));
        }
    }
}
