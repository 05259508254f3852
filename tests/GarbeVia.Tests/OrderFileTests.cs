/*
 * Tests that an order saved to a file or to the local database comes back with the same data, and
 * that wrong or too-old files are refused. OrderInput builds an order the way the wizard does,
 * with a priced display category, a hip roof, a designer and two wanted products, and can register
 * and log in a local account. Each test takes the folder from Profile.Use in a field initializer,
 * reads the settings in the constructor, then goes through IOrderService. That service writes and
 * reads files, and it stores, lists, opens and deletes orders in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Services;
using Xunit;
using AppContext = GarbeVia.BusinessLayer.AppContext;

namespace GarbeVia.Tests
{
    /// <summary>
    /// Input as a user gives it: a local account, and an order started the way the wizard starts one.
    /// </summary>
    internal static class OrderInput
    {
        /// <summary>The display category the seed prices are in (1.1 costs 10, 3.1 costs 50).</summary>
        public static readonly Guid PricedDisplayCategory = new Guid("4ac6d1c6-0bf9-497f-804e-97cb53fd0578");

        /// <summary>
        /// A hip roof 10 × 6 m at 45°: gutters 32 m, hips (edges) 4 × √27 = 20.78 m. Wanted: 120 pieces of 1.1
        /// and 11 of 3.1, so the first category costs 1200 + 550 = 1750 CZK.
        /// </summary>
        public static Order New()
        {
            // Default order first, then a fresh number; the display category is looked up by its
            // Guid so the seed prices apply and the summary's 1750 CZK can be reached.
            Order order = Settings.GetDefaultOrder();
            order.OrderNumber = Settings.GetNextOrderNumber();
            order.ProductDisplayCategory = AppContext.Current.DataContext.ProductDisplayCategories.Single(c => c.DisplayCategoryId == PricedDisplayCategory);
            order.Investor.Name = "Jan Novák";
            order.Investor.PhoneNumber = "602 111 222";
            order.BuildingLocation = "Brno, Kounicova 12";
            // Two lengths and three angles describe the hip roof; its hip edges are what
            // SavedOrderFileOpensWithItsLookups later sums to 20.78.
            order.Roof = new ValbovaClassicRoofShape { Lengths = new List<double> { 10, 6 }, Angles = new List<double> { 45, 45, 45 } };
            // The designer comes from the projectant service's factory, not a plain constructor,
            // and carries a 5 % share.
            var projectant = ServicesRepository.Current.GetService<IProjectantService>().Create();
            projectant.Name = "Ing. Petr Malý";
            projectant.SharePercentage = 5;
            order.Projectant = projectant;
            Want(order, "1.1", 120);
            Want(order, "3.1", 11);
            return order;
        }

        /// <summary>
        /// Marks a product as wanted and sets its unit count, both looked up by catalog number in
        /// the order's price list.
        /// </summary>
        public static void Want(Order order, string catalogNumber, double count)
        {
            order.SetDoesWantForProductByCatalogNumber(catalogNumber, true);
            order.GetProductReferenceByCatalogNumber(catalogNumber).UnitCount = count;
        }

        /// <summary>Registers the local account "jan" / "heslo1" once, as the registration form stores it, and logs in offline.</summary>
        public static User LogIn()
        {
            var users = ServicesRepository.Current.GetService<IUsersService>();
            // Registers only when the name is unknown, so later calls reuse the account and just
            // log in again.
            if (users.Get("jan") == null)
            {
                var company = ObjectFactory.Default.CreateObject<Company>();
                company.Name = "Střechy Novák s.r.o.";
                users.SaveCompany(company);
                var user = users.Create();
                user.UserName = "jan";
                user.Name = "Jan";
                user.Surname = "Pokrývač";
                user.Email = "jan@example.com";
                user.PhoneNumber = "777 000 111";
                user.CompanyId = company.Id;
                // The stored password is the ComputeHash of the plain text, while Login below is
                // given the plain text.
                user.UserPassword = users.ComputeHash("heslo1");
                users.Save(user);
            }
            Assert.True(ServicesRepository.Current.GetService<ILoginService>().Login("jan", "heslo1"));
            // Login sets the current user on AppContext; the assertion above makes sure it
            // succeeded before that user is returned.
            return AppContext.Current.User;
        }
    }

    public class OrderFileTests
    {
        /// <summary>
        /// Field initializers run before the constructor, so the profile folder is chosen before
        /// the settings are first read.
        /// </summary>
        private readonly string folder = Profile.Use();
        private readonly IOrderService orders = ServicesRepository.Current.GetService<IOrderService>();

        public OrderFileTests()
        {
            // The program's start reads the settings first, which prepares the profile folder for the database.
            _ = Settings.DefaultSettings;
        }

        [Fact]
        public void SavedOrderFileOpensWithItsLookups()
        {
            Order order = OrderInput.New();
            // A stored designer, read with its region as the contacts page lists it, so the file also
            // carries its entity key and relationships.
            order.Projectant.BetaRegionId = AppContext.Current.DataContext.BetaRegions.OrderBy(r => r.BetaIdNumber).First().BetaRegionId;
            orders.AddOrEditProjectant(order.Projectant);
            // Checks that the region's localizations are loaded before saving, so the file is
            // written with related data attached.
            Assert.NotEmpty(order.Projectant.BetaRegion.BetaRegionLocalizations);
            string path = Path.Combine(folder, order.OrderNumber + ".garbevia");

            orders.SaveFile(order, path);
            Order loaded = orders.LoadFile(path, false);

            Assert.Equal(order.OrderNumber, loaded.OrderNumber);
            Assert.Equal("Jan Novák", loaded.Investor.Name);
            Assert.Equal(order.BetaRegion.BetaRegionId, loaded.BetaRegion.BetaRegionId);
            Assert.Equal(order.BuildingType.BuildingTypeId, loaded.BuildingType.BuildingTypeId);
            Assert.Equal(order.ProductDisplayCategory.DisplayCategoryId, loaded.ProductDisplayCategory.DisplayCategoryId);
            Assert.Equal(order.Pricelist.PricelistId, loaded.Pricelist.PricelistId);
            // 4 × √27 ≈ 4 × 5.196 = 20.785; with precision 2 both sides round to 20.78.
            Assert.Equal(20.78, ((ValbovaClassicRoofShape)loaded.Roof).EdgeProperty.Sum(side => side.Value), 2);
        }

        [Fact]
        public void CalculatedOrderKeepsItsQuantitiesInFileAndDatabase()
        {
            OrderInput.LogIn();
            Order order = OrderInput.New();
            // The user turns down the template's ridge roll 3.19 on this order.
            order.SetDoesWantForProductByCatalogNumber("3.19", false);
            // Passed by ref because the calculation may hand back a different order instance;
            // later lines must use the variable after this call.
            ServicesRepository.Current.GetService<ICalculationService>().PerformCalculations(ref order);
            // Snapshot taken right after the calculation, before anything is saved, so both
            // reopened copies are compared to it.
            var counted = Counted(order);
            // Foil 13.1 is an alternative to the template's 13.4.
            Assert.True(counted["13.4"] > 0 && counted["1.1"] > 0);
            Assert.False(counted.ContainsKey("13.1"));

            string path = Path.Combine(folder, order.OrderNumber + ".garbevia");
            orders.SaveFile(order, path);
            // The same order goes to the database as well, then its metadata row is found by order
            // number.
            orders.SaveOrderIntoDatabase(order);
            BetaOrderMetadata metadata = orders.GetAllBetaOrdersFromDatabase().Single(m => m.OrderNumber == order.OrderNumber);

            // Opened as the home menu and the data management window open them.
            AssertKept(counted, orders.LoadFile(path, false));
            AssertKept(counted, orders.GetProperOrderFromBetaOrder(AppContext.Current.DataContext.BetaOrders.Single(o => o.BetaOrderId == metadata.BetaOrderId)));
        }

        private static Dictionary<string, double> Counted(Order order)
        {
            // Only products with a positive count are kept, keyed by catalog number; ToDictionary
            // throws if a catalog number repeats.
            return order.Pricelist.Products.Where(p => p.UnitCount > 0).ToDictionary(p => p.CatalogNumber, p => p.UnitCount);
        }

        private static void AssertKept(Dictionary<string, double> counted, Order opened)
        {
            // Comparing the whole maps checks both which products have quantities and every count.
            Assert.Equal(counted, Counted(opened));
            // The turned-down 3.19 must stay turned down after reopening, not be wanted again by
            // the template.
            Assert.False(opened.GetProductReferenceByCatalogNumber("3.19").DoesWant);
        }

        [Fact]
        public void FileHoldingOtherDataIsRefusedBeforeItIsBuilt()
        {
            string path = Path.Combine(folder, "address.garbevia");
            // The file is a valid BinaryFormatter stream whose root object is a Uri, not an order.
            using (var stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, new Uri("http://localhost/"));

            Assert.Throws<SerializationException>(() => orders.LoadFile(path, false));
        }

        [Fact]
        public void OrderFileOfAnOlderVersionIsRefused()
        {
            // As version 0.8, older than the oldest compatible 0.9, would have written it.
            Order order = OrderInput.New();
            // The version fields are non-public, so reflection writes them; minor 8 and major 0
            // make the file look like 0.8.
            typeof(ApplicationMetaInfo).GetField("applicationMinorVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(order.ApplicationMetaInfo, 8);
            typeof(ApplicationMetaInfo).GetField("applicationMajorVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(order.ApplicationMetaInfo, 0);
            string path = Path.Combine(folder, "old.garbevia");
            orders.SaveFile(order, path);

            Assert.Throws<IncompatibleVersionException>(() => orders.LoadFile(path, false));
        }

        [Fact]
        public void OrderStoredInDatabaseIsListedOpenedAndDeleted()
        {
            User user = OrderInput.LogIn();
            Order order = OrderInput.New();

            orders.SaveOrderIntoDatabase(order);

            BetaOrderMetadata metadata = orders.GetAllBetaOrdersFromDatabase().Single(m => m.OrderNumber == order.OrderNumber);
            // One array assertion checks user, company name, investor and designer id together and
            // reports them all on failure.
            Assert.Equal(new object[] { user.Id, "Střechy Novák s.r.o.", "Jan Novák", order.Projectant.Id }, new object[] { metadata.UserId, metadata.CompanyName, metadata.Investor, metadata.ProjectantId });
            BetaOrder stored = AppContext.Current.DataContext.BetaOrders.Single(o => o.BetaOrderId == metadata.BetaOrderId);
            Order opened = orders.GetProperOrderFromBetaOrder(stored);
            Assert.Equal(order.OrderNumber, opened.OrderNumber);

            // Read straight from the database file: every column lands in its own property.
            var direct = orders.GetAllMetadatasDirectly().Single(o => o.OrderMetadata.RecordId == metadata.RecordId).OrderMetadata;
            Assert.Equal(new object[] { order.Projectant.Id, order.ProductCategory.ProductCategoryId, order.OrderNumber, metadata.BetaOrderId },
                         new object[] { direct.ProjectantId, direct.ProductCategoryId, direct.OrderNumber, direct.BetaOrderId });

            // After deletion the record must be gone from both the context listing and the direct
            // read.
            orders.DeleteBetaOrderFromDatabase(metadata);

            Assert.DoesNotContain(orders.GetAllBetaOrdersFromDatabase(), m => m.RecordId == metadata.RecordId);
            Assert.DoesNotContain(orders.GetAllMetadatasDirectly(), o => o.OrderMetadata.RecordId == metadata.RecordId);
            // The listed LastChange must equal the last orders download date plus exactly one
            // second.
            Assert.Equal(Settings.DefaultSettings.LastOrdersDownloadDate.AddSeconds(1), metadata.LastChange);
        }
    }
}
