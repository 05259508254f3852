using System;
using System.Configuration;
using System.Data.Entity.Core.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Reflection;
using GarbeVia.BusinessLayer.Model;
using Xunit;

namespace GarbeVia.Tests
{
    public class EntityModelTests : IDisposable
    {
        private static readonly Guid CzechCountry = new Guid("6D374BAF-D67B-49CB-9AAD-C32741C3C82C");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string connectionString;

        public EntityModelTests()
        {
            Directory.CreateDirectory(folder);
            // As Settings.EntityFrameworkSqlCeConnectionString does, with a fresh folder in place of the profile.
            connectionString = ConfigurationManager.ConnectionStrings["GarbeViaEntities"].ConnectionString.Replace("%AppData%", folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static void AssertScalarsEqual(object expected, object actual)
        {
            foreach (PropertyInfo property in expected.GetType().GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute))))
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
        }

        [Fact]
        public void NewDatabase_SeedReadsBackThroughNavigation()
        {
            using (var context = new GarbeViaEntities(connectionString))
            {
                var culture = context.LocalizationCultures.First();
                Assert.Equal("cs-CZ", culture.Name);
                var country = culture.LocalizationCountries.Single().BetaCountry;
                Assert.Equal(CzechCountry, country.BetaCountryId);
                Assert.Equal("Česká republika", country.BetaCountryLocalizations.Single(l => l.LocalizationCultureId == culture.CultureId).BetaCountryName);
                Assert.Contains(country.BetaRegions, r => r.BetaRegionId == new Guid("F523152F-FDCD-4A78-B8E1-67D01DECD3E8"));
                Assert.All(country.BetaRegions, r =>
                {
                    Assert.NotEmpty(r.BetaRegionalManagers);
                    Assert.Single(r.BetaRegionLocalizations, l => l.LocalizationCulture == culture);
                });

                // The query of ProductService.GetCurrentPricelist.
                var pricelist = context.Pricelists.Where(p => p.ValidFrom <= DateTime.Today && culture.CultureCurrency == p.Currency).OrderByDescending(p => p.ValidFrom).First();
                var products = pricelist.Prices.Select(p => p.Product).Distinct().ToList();
                Assert.Equal(106, products.Count);
                var tile = products.Single(p => p.CatalogNumber == "1.1");
                Assert.Equal(10m, pricelist.Prices.Single(p => p.Product == tile).ProductPrice);
                var localization = tile.ProductLocalizations.Single();
                Assert.Equal(new[] { "Základní tašky", "ks", "cs-CZ" }, new[] { localization.ProductName, localization.ProductUnit, localization.LocalizationCulture.Name });
                Assert.Equal("Roszírka za taškovou krytinu", tile.ProductBranch.ProductBranchLocalizations.Single().ProductBranchName);
                Assert.Equal(context.ProductDisplayCategories.First().DisplayCategoryId, pricelist.Prices.First().ProductCategoryId);
                Assert.Equal(pricelist.PriceRowId, context.PriceRows.Single(r => r.Name == culture.Name).PriceRowId);
            }
        }

        [Fact]
        public void SavedEntities_ReadBackInSecondContext()
        {
            var when = new DateTime(2013, 5, 6, 7, 8, 9, 123);
            var company = new Company { CompanyId = Guid.NewGuid(), Name = "Střechy s.r.o.", City = "Brno", LastChange = when };
            var user = new User { UserId = Guid.NewGuid(), UserName = "pavel", UserPassword = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray(), Name = "Pavel", Surname = "Novák", Email = "p@example.com", PhoneNumber = "", IsBetaUser = true, LastChange = when };
            var projectant = new Projectant { ProjectantId = Guid.NewGuid(), ICO = "12345678", CompanyName = "Projekce", Name = "Jana", SharePercentage = 5, Contract = true, LastChange = when };
            var order = new BetaOrder { BetaOrderId = Guid.NewGuid(), Data = new byte[] { 1, 2, 3 }, LastChange = when };
            var metadata = new BetaOrderMetadata { RecordId = Guid.NewGuid(), ProjectantId = projectant.ProjectantId, BetaRegionId = Guid.NewGuid(), BetaCountryId = CzechCountry, UserId = user.UserId, ProductFamilyId = Guid.NewGuid(), ProductCategoryId = Guid.NewGuid(), DateAdded = when, OrderNumber = "201305001", BuildingLocation = "Brno", BuildingTypeId = Guid.NewGuid(), LastChange = when, TotalArea = 84.853m, BetaOrderId = order.BetaOrderId, CompanyName = company.Name, Customer = "Zákazník", Investor = "Investor", IsPaid = true };
            var document = new Document { DocumentId = Guid.NewGuid(), Content = new byte[] { 9, 8 }, LastChange = when };
            var documentMetadata = new DocumentMetadata { DocumentMetadataId = Guid.NewGuid(), Name = "návod.pdf", Length = 2, LastChange = when };

            using (var context = new GarbeViaEntities(connectionString))
            {
                company.Users.Add(user);
                context.Companies.AddObject(company);
                projectant.BetaRegion = context.BetaRegions.First(r => r.BetaCountryId == CzechCountry);
                context.BetaOrders.AddObject(order);
                context.BetaOrderMetadatas.AddObject(metadata);
                document.DocumentMetadata.Add(documentMetadata);
                context.Documents.AddObject(document);
                context.SaveChanges();
            }

            using (var context = new GarbeViaEntities(connectionString))
            {
                var readUser = context.Users.Single(u => u.UserId == user.UserId);
                AssertScalarsEqual(user, readUser);
                AssertScalarsEqual(company, readUser.Company);
                var readProjectant = context.Projectants.Single();
                AssertScalarsEqual(projectant, readProjectant);
                Assert.Equal(1, readProjectant.BetaRegion.BetaIdNumber);
                AssertScalarsEqual(order, context.BetaOrders.Single());
                AssertScalarsEqual(metadata, context.BetaOrderMetadatas.Single(m => m.BetaOrderId == order.BetaOrderId));
                var readDocument = context.Documents.Single();
                AssertScalarsEqual(document, readDocument);
                AssertScalarsEqual(documentMetadata, readDocument.DocumentMetadata.Single());
            }
        }
    }
}
