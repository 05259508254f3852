using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using Xunit;
using AppContext = GarbeVia.BusinessLayer.AppContext;

namespace GarbeVia.Tests
{
    /// <summary>Price-list import, projectants, documents, settings, geography and the offline login.</summary>
    public class DataJobsTests
    {
        private static readonly Guid CzechCountry = new Guid("6D374BAF-D67B-49CB-9AAD-C32741C3C82C");
        private static readonly Guid SlovakCountry = new Guid("943DD01D-BAD6-45C6-A648-821DB764EDE4");

        private readonly string folder = Profile.Use();
        private readonly IGeographicService geography = ServicesRepository.Current.GetService<IGeographicService>();

        public DataJobsTests()
        {
            // The program's start reads the settings first, which prepares the profile folder for the database.
            _ = Settings.DefaultSettings;
        }

        /// <summary>
        /// Three sheets. Only the two named ceniky_ yield rows; jiny_list has neither that prefix
        /// nor a branch row, and its 9.9 is never imported. "1.1 " carries a trailing space, the
        /// ELEGANT sheet repeats 1.1 under another name, and 13.4 has an empty price cell.
        /// </summary>
        private const string PricelistSheets = @"<?xml version=""1.0""?>
<Workbook xmlns=""urn:schemas-microsoft-com:office:spreadsheet"" xmlns:ss=""urn:schemas-microsoft-com:office:spreadsheet"">
 <Worksheet ss:Name=""ceniky_EFEKT""><Table>
  <Row><Cell><Data ss:Type=""String"">Ceník EFEKT</Data></Cell></Row>
  <Row><Cell><Data ss:Type=""String"">Kat. č.</Data></Cell><Cell><Data ss:Type=""String"">Název</Data></Cell></Row>
  <Row><Cell><Data ss:Type=""String"">12 Doplňky</Data></Cell><Cell/></Row>
  <Row><Cell><Data ss:Type=""String"">1.1 </Data></Cell><Cell><Data ss:Type=""String"">Taška</Data></Cell><Cell><Data ss:Type=""String"">1ks</Data></Cell><Cell><Data ss:Type=""Number"">12.505</Data></Cell></Row>
  <Row><Cell><Data ss:Type=""String"">3.1</Data></Cell><Cell><Data ss:Type=""String"">Hřebenáč</Data></Cell><Cell><Data ss:Type=""String"">ks</Data></Cell><Cell><Data ss:Type=""Number"">80</Data></Cell></Row>
 </Table></Worksheet>
 <Worksheet ss:Name=""ceniky_ELEGANT_zelena_modra""><Table>
  <Row/><Row/>
  <Row><Cell><Data ss:Type=""String"">12 Doplňky</Data></Cell></Row>
  <Row><Cell><Data ss:Type=""String"">1.1</Data></Cell><Cell><Data ss:Type=""String"">Taška zelená</Data></Cell><Cell><Data ss:Type=""String"">ks</Data></Cell><Cell><Data ss:Type=""Number"">14.5</Data></Cell></Row>
  <Row><Cell><Data ss:Type=""String"">13.4</Data></Cell><Cell><Data ss:Type=""String"">Fólie</Data></Cell><Cell><Data ss:Type=""String"">m2</Data></Cell><Cell/></Row>
 </Table></Worksheet>
 <Worksheet ss:Name=""jiny_list""><Table>
  <Row/><Row/>
  <Row><Cell><Data ss:Type=""String"">9.9</Data></Cell><Cell><Data ss:Type=""String"">Nic</Data></Cell><Cell><Data ss:Type=""String"">ks</Data></Cell><Cell><Data ss:Type=""Number"">1</Data></Cell></Row>
 </Table></Worksheet>
</Workbook>";

        [Fact]
        public void PricelistImportReadsBranchesProductsAndPricesPerDisplayCategory()
        {
            // The file goes into the profile folder that Profile.Use gave this test.
            string path = Path.Combine(folder, "cenik.xml");
            File.WriteAllText(path, PricelistSheets);
            LocalizationCulture czech = geography.GetLocalizationCulture("cs-CZ");

            // A Czech culture whose decimal separator the user has set to a dot.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The data cells always use a dot, so the import has to read them the same under this
            // culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ") { NumberFormat = { NumberDecimalSeparator = "." } };
            var result = ServicesRepository.Current.GetService<IProductService>().ExportPricelistFromXlsXmlFile(path, czech);
            // The thread culture is put back before the asserts, so they run under the culture the
            // test began with.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            List<Product> products = result.Item1;
            List<ProductLocalization> localizations = result.Item2;
            List<Price> prices = result.Item3;
            Pricelist pricelist = result.Item6;
            // Products come in first-seen order across sheets. "1.1 " loses its trailing space,
            // and the repeated 1.1 adds no second product.
            Assert.Equal(new[] { "1.1", "3.1", "13.4" }, products.Select(p => p.CatalogNumber));
            // Both sheets name the same branch, so every product points at the single branch
            // returned.
            Assert.All(products, p => Assert.Equal(result.Item4.Single().Id, p.ProductBranchId));
            // The ELEGANT sheet's header, which has no second cell, names the same branch.
            Assert.Equal("Doplňky", result.Item5.Single().ProductBranchName);
            // A repeated catalogue number keeps its first name; "1ks" is written "1 ks".
            Assert.Equal(new[] { "Taška|1 ks", "Hřebenáč|ks", "Fólie|m2" }, localizations.Select(l => l.ProductName + "|" + l.ProductUnit));
            Assert.All(localizations, l => Assert.Equal(czech.CultureId, l.LocalizationCultureId));
            // One price per display category of the sheet, rounded half to even; an empty price adds none.
            Assert.Equal(new[]
                {
                    "1.1|9e04152f-e874-44b8-99bd-68d1f287c6f9|12.50",
                    "3.1|9e04152f-e874-44b8-99bd-68d1f287c6f9|80",
                    "1.1|b66e85cf-7290-46c0-bdf5-c3f7723ef46c|14.5",
                    "1.1|b514e3cf-6056-4e99-87e6-50bfa17de794|14.5"
                },
                prices.Select(p => products.Single(x => x.Id == p.ProductId).CatalogNumber + "|" + p.ProductCategoryId + "|" + p.ProductPrice.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.All(prices, p => Assert.Equal(pricelist.Id, p.PricelistId));
            Assert.Equal("CZK", pricelist.Currency);
            // The pricelist's price row is the one named after the culture passed in.
            Assert.Equal(AppContext.Current.DataContext.PriceRows.Single(r => r.Name == "cs-CZ").PriceRowId, pricelist.PriceRowId);
        }

        [Fact]
        public void ProjectantIsAddedEditedAndFoundByIco()
        {
            var projectants = ServicesRepository.Current.GetService<IProjectantService>();
            var orders = ServicesRepository.Current.GetService<IOrderService>();
            Projectant projectant = projectants.Create();
            projectant.ICO = "27074358";
            projectant.Name = "Ing. Eva Dvořáková";
            projectant.City = "Olomouc";
            projectant.BetaRegionId = AppContext.Current.DataContext.BetaRegions.First().BetaRegionId;

            orders.AddOrEditProjectant(projectant);
            // A separate instance with the same id stands for an edit coming from outside.
            var edited = new Projectant { ProjectantId = projectant.ProjectantId, ICO = "27074358", Name = "Ing. Eva Dvořáková", City = "Přerov", SharePercentage = 7, Contract = true };
            orders.AddOrEditProjectant(edited);

            Assert.True(projectants.Exists("27074358"));
            Assert.False(projectants.Exists("00000000"));
            Projectant found = projectants.GetByICO("27074358");
            // The service hands back the instance it first stored, with the edited values copied
            // into it.
            Assert.Same(projectant, found);
            Assert.Equal(new object[] { "Přerov", 7, true }, new object[] { found.City, found.SharePercentage, found.Contract });
            // A local edit is stamped one second after the last synchronisation of others.
            Assert.Equal(Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1), found.LastChange);
            // The edit replaces the projectant rather than adding a second one with the same ICO.
            Assert.Single(projectants.GetAll().Where(p => p.ICO == "27074358"));
        }

        [Fact]
        public void DocumentIsAddedListedAndSoftDeleted()
        {
            var documents = ServicesRepository.Current.GetService<IDocumentService>();
            Document document = documents.Create();
            document.Content = new byte[] { 37, 80, 68, 70 };
            var metadata = ObjectFactory.Default.CreateObject<DocumentMetadata>();
            metadata.DocumentId = document.Id;
            metadata.Length = document.Content.Length;
            metadata.Name = "montazni-navod.pdf";
            document.DocumentMetadata.Add(metadata);

            documents.Save(document);

            Assert.Contains(documents.GetAllMetadata(), m => m.Name == "montazni-navod.pdf");
            Assert.Equal(document.Content, documents.Get(document.Id).Content);

            documents.DeleteDocument(metadata);

            Assert.DoesNotContain(documents.GetAllMetadata(), m => m.DocumentMetadataId == metadata.DocumentMetadataId);
            // Deletion only hides the metadata; the document's content can still be read.
            Assert.NotNull(documents.Get(document.Id));
            // The deletion is stamped one second after the last documents download.
            Assert.Equal(Settings.DefaultSettings.LastDocumentsDownloadDate.AddSeconds(1), metadata.LastChange);
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            Settings settings = Settings.DefaultSettings;
            var downloaded = new DateTime(2013, 4, 5, 6, 7, 8);
            settings.LastOrdersDownloadDate = downloaded;
            settings.UserName = "jan";

            Settings.Save(settings);
            Settings reloaded = Settings.GetDefaultSettings();

            Assert.Equal(downloaded, reloaded.LastOrdersDownloadDate);
            Assert.Equal("jan", reloaded.UserName);
            Assert.Equal(settings.DefaultInterfaceCulture.CultureId, reloaded.DefaultInterfaceCulture.CultureId);
            Assert.Equal(settings.DefaultGeographicCulture.CultureId, reloaded.DefaultGeographicCulture.CultureId);
        }

        [Fact]
        public void DefaultOrderTemplateKeepsItsChoices()
        {
            Order template = Settings.GetDefaultOrder();
            try
            {
                OrderInput.Want(template, "12.1", 4);
                template.SnowSchemeSelection = "C";

                Settings.Save(template);
                Order reloaded = Settings.GetDefaultOrder();

                // 9.1 is wanted in the default template without this test choosing it.
                Assert.True(reloaded.GetProductReferenceByCatalogNumber("9.1").DoesWant);
                Assert.True(reloaded.GetProductReferenceByCatalogNumber("12.1").DoesWant);
                Assert.Equal(4, reloaded.GetProductReferenceByCatalogNumber("12.1").UnitCount);
                Assert.Equal("C", reloaded.SnowSchemeSelection);
                Assert.Equal(CzechCountry, reloaded.BetaCountry.BetaCountryId);
            }
            finally
            {
                // Back to the template a first start makes, without the choice made here.
                template.SetDoesWantForProductByCatalogNumber("12.1", null);
                template.GetProductReferenceByCatalogNumber("12.1").UnitCount = 0;
                // Deleting the saved template and cancelling changes leaves the next
                // GetDefaultOrder to build a fresh one, so other tests see no 12.1 choice.
                File.Delete(Settings.DefaultOrderSettingsFilePath);
                Settings.CancelChanges();
            }
        }

        [Fact]
        public void DefaultOrderTakesItsCountryFromTheGeographicCulture()
        {
            Settings settings = Settings.DefaultSettings;
            // Only the interface culture changes; the country must still follow the geographic
            // culture, so it stays Czech.
            settings.DefaultInterfaceCulture = geography.GetLocalizationCulture("sk-SK");
            Settings.Save(settings);
            try
            {
                Order order = Settings.GetDefaultOrder();

                Assert.Equal(CzechCountry, order.BetaCountry.BetaCountryId);
                Assert.Equal(CzechCountry, order.BetaRegion.BetaCountryId);
            }
            finally
            {
                // The settings are read again before the interface culture goes back to cs-CZ, so
                // other tests keep it.
                settings = Settings.DefaultSettings;
                settings.DefaultInterfaceCulture = geography.GetLocalizationCulture("cs-CZ");
                Settings.Save(settings);
            }
        }

        [Fact]
        public void OrderNumbersCountUpWithinAMonthAndRestartInANewOne()
        {
            // Numbers are the month as yyyyMM followed by a counter, so the second number parses
            // one higher than the first.
            string month = DateTime.Now.ToString("yyyyMM");

            string first = Settings.GetNextOrderNumber();
            string second = Settings.GetNextOrderNumber();
            Settings settings = Settings.DefaultSettings;
            int issued = settings.TotalConfigurationCount;
            // A last configuration date in an earlier month makes the next number restart at 001.
            settings.LastConfigurationDate = DateTime.Now.AddMonths(-1);
            Settings.Save(settings);
            string restarted = Settings.GetNextOrderNumber();
            // Numbers already issued in this run stay unique for the other tests.
            settings = Settings.DefaultSettings;
            settings.TotalConfigurationCount = issued;
            Settings.Save(settings);

            Assert.StartsWith(month, first);
            Assert.Equal(long.Parse(first) + 1, long.Parse(second));
            // For example, the month followed by "001".
            Assert.Equal(month + "001", restarted);
        }

        [Theory]
        [InlineData("cs-CZ", "cs-CZ", "6D374BAF-D67B-49CB-9AAD-C32741C3C82C", "Česká republika")]
        public void CountryOfACulturePair(string geographic, string language, string country, string name)
        {
            BetaCountryLocalization localization = geography.GetBetaCountry(geography.GetLocalizationCulture(geographic), geography.GetLocalizationCulture(language));

            Assert.Equal(new Guid(country), localization.BetaCountryId);
            Assert.Equal(name, localization.BetaCountryName);
            Assert.Equal(geography.GetLocalizationCulture(language).CultureId, localization.LocalizationCultureId);
        }

        [Theory]
        [InlineData("heslo1", true)]
        [InlineData("heslo2", false)]
        public void OfflineLoginChecksThePasswordOfTheLocalUser(string password, bool accepted)
        {
            User user = OrderInput.LogIn();

            // The local user "jan" is accepted only with heslo1.
            bool result = ServicesRepository.Current.GetService<ILoginService>().Login("jan", password);

            Assert.Equal(accepted, result);
            // A refused password leaves AppContext.Current.User null.
            Assert.Same(accepted ? user : null, AppContext.Current.User);
        }
    }
}
