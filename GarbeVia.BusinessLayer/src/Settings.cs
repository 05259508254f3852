/*
 * Stores and reloads a per-user Settings object and a template Order in a version-specific folder
 * under the roaming application data directory. Settings are written with BinaryFormatter through
 * a TransferSettings conversion and read back the same way. The order template is saved and loaded
 * through the IOrderService file methods. Static caches hold the loaded settings and order; both
 * Save overloads refresh their cache by re-reading the file, and CancelChanges reloads both.
 * GetNextOrderNumber draws a monthly sequence from the cached settings and saves the counter
 * straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GarbeVia.BusinessLayer.Model;
using System.Net;

namespace GarbeVia.BusinessLayer {
    [Serializable()]public class Settings {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by every profile path below.
        /// </summary>
        private static readonly string defaultUserApplicationDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Cache for DefaultOrder; it is filled lazily and replaced by Save(Order) and
        /// CancelChanges.
        /// </summary>
        [NonSerialized()]
        private static Order defaultOrder;

        [NonSerialized()]
        private static Settings defaultSettings;
        /// <summary>
        /// Backing field for a culture that is resolved lazily while it is null, so a deserialized
        /// null gets a fallback on first read.
        /// </summary>
        private LocalizationCulture defaultInterfaceCulture;
        private LocalizationCulture defaultGeographicCulture;
        public WebProxy WebProxy { get; set; }

        private static string defaultApplicationDirectoryName
        {
            get
            {
                // Dots in the version become underscores, so version 2.1.0 gives the suffix 2_1_0.
                // Each version therefore gets its own folder with its own settings, order template
                // and database.
                return "KM Beta_" + ApplicationMetaInfo.GetCurrentApplicationMetaInfo().ApplicationVersion.Replace('.', '_');
            }
        }

        private static string defaultOrderSettingsFileName
        {
            get
            {
                return "DefaultOrderConfiguration.bin";
            }
        }

        private static string defaultSettingsFileName
        {
            get
            {
                return "DefaultConfiguration.bin";
            }
        }

        public static string DefaultDatabaseFileName
        {
            get
            {
                return "GarbeVia.sdf";
            }
        }

        public static string DefaultDatabaseFilePath
        {
            get
            {
                return Path.Combine(Settings.DefaultApplicationProfilePath, Settings.DefaultDatabaseFileName);
            }
        }

        public static string DefaultApplicationProfilePath
        {
            get
            {
                // Joined with a literal backslash rather than Path.Combine, so the result is a
                // Windows-style path.
                return defaultUserApplicationDirectoryPath + @"\" + defaultApplicationDirectoryName;
            }
        }

        public static string DefaultOrderSettingsFilePath
        {
            get
            {
                return DefaultApplicationProfilePath + @"\" + defaultOrderSettingsFileName;
            }
        }

        public static string DefaultSettingsFilePath
        {
            get
            {
                return DefaultApplicationProfilePath + @"\" + defaultSettingsFileName;
            }
        }

        public static string EntityFrameworkSqlCeConnectionString
        {
            get
            {
                // The %AppData% placeholder in the configured string is replaced with the
                // versioned profile folder, so the database follows the application version. A
                // missing "GarbeViaEntities" entry makes the indexer return null and this line
                // throws.
                return ConfigurationManager.ConnectionStrings["GarbeViaEntities"].ConnectionString.Replace(@"%AppData%", DefaultApplicationProfilePath);
            }
        }

        public static string SqlCeConnectionString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["client"].ConnectionString.Replace(@"%AppData%", DefaultApplicationProfilePath);
            }
        }

        public static void Save(Settings settings)
        {
            // FileMode.Create truncates an existing file. The directory must already exist;
            // GetDefaultSettings creates it before its first call here.
            using (FileStream writer = new FileStream(DefaultSettingsFilePath, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter serializer = new BinaryFormatter();
                // The instance is first converted by TransferSettings, and the read path converts
                // it back with GetProperSettings, so both sides must stay in step.
                serializer.Serialize(writer, TransferSettings.GetTransferSettings(settings));
            }
            // Re-reading from disk makes the cache hold the deserialized copy rather than the
            // caller's instance.
            defaultSettings = GetDefaultSettings();
        }

        public static void Save(Order order)
        {
            ServicesRepository.Current.GetService<IOrderService>().SaveFile(order, DefaultOrderSettingsFilePath);
            // As with settings, the cache is replaced by a fresh load from the file just written.
            defaultOrder = GetDefaultOrder();
        }

        public static Settings GetDefaultSettings()
        {
            // Must happen before any Save, because the FileStream constructor does not create
            // folders.
            if (!Directory.Exists(DefaultApplicationProfilePath))
            {
                Directory.CreateDirectory(DefaultApplicationProfilePath);
            }

            if (!File.Exists(DefaultSettingsFilePath))
            {
                // First run: seed a settings file. An exception here is swallowed, and the read
                // below then falls back to in-memory defaults.
                try
                {
                    // Save calls GetDefaultSettings again to refresh the cache. By then the file
                    // exists, so that inner call skips this branch and reads it instead of
                    // recursing again.
                    Save(
                        new Settings()
                        {
                            TotalConfigurationCount = 1,
                            LastConfigurationDate = DateTime.Now,
                            LastDocumentsDownloadDate = new DateTime(2012, 8, 20),
                            LastOthersSynchronizationDate = new DateTime(2012, 8, 20),
                            LastOrdersDownloadDate = new DateTime(2011, 1, 1)
                        });
                }
                catch(Exception e)
                {

                }
            }

            try
            {
                using (FileStream reader = new FileStream(DefaultSettingsFilePath, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    Settings settings = TransferSettings.GetProperSettings(((TransferSettings)deserializer.Deserialize(reader)));
                    return settings;
                }
            }
            catch (Exception e)
            {
                // Any open or deserialize failure yields fresh defaults. They are not written
                // back, so the next call tries the file again.
                return new Settings() { 
                    TotalConfigurationCount = 1, 
                    LastConfigurationDate = DateTime.Now, 
                    LastDocumentsDownloadDate = new DateTime(2012, 9, 1), 
                    LastOthersSynchronizationDate = new DateTime(2012, 9, 1), 
                    LastOrdersDownloadDate = new DateTime(2011, 1, 1) 
                };
            }
        }

        /// <summary>
        /// Scratch buffer of (catalog number, unit count, DoesWant) per product. It is cleared on
        /// each load and used only inside GetDefaultOrder.
        /// </summary>
        private static List<Tuple<string, double, bool?>> DefaultOrderProductValueStorage = new List<Tuple<string, double, bool?>>();

        public static Order GetDefaultOrder()
        {
            if (!Directory.Exists(DefaultApplicationProfilePath))
            {
                Directory.CreateDirectory(DefaultApplicationProfilePath);
            }

            if (!File.Exists(DefaultOrderSettingsFilePath))
            {
                // Seed template: lookup values come from the first row of each data-context table,
                // and products from the current pricelist. Reading DefaultSettings here may
                // trigger a settings load first.
                Order order = new Order
                {
                    SnowSchemeSelection = "A",
                    RafterLengthOverFiveMeters = true,
                    RoofAngle = 45,
                    BrickReservePercentage = 2,
                    InterfaceCulture = DefaultSettings.DefaultInterfaceCulture,
                    GeographicCulture = DefaultSettings.DefaultGeographicCulture,
                    DryRidge = true,
                    AirGrid = true,
                    BirdProtectionStripe = true,
                    OrderType = OrderTypes.SimplifiedOrder,
                    ValueAddedTaxPercentage = 21,
                    BetaCountry = AppContext.Current.DataContext.BetaCountries.FirstOrDefault(),
                    BetaRegion = AppContext.Current.DataContext.BetaRegions.FirstOrDefault(),
                    BetaRegionalManager = AppContext.Current.DataContext.BetaRegionalManagers.FirstOrDefault(),
                    BuildingType = AppContext.Current.DataContext.BuildingTypes.FirstOrDefault(),
                    ProductFamily = AppContext.Current.DataContext.ProductFamilies.FirstOrDefault(),
                    ProductCategory = AppContext.Current.DataContext.ProductCategories.FirstOrDefault(),
                    ProductDisplayCategory = AppContext.Current.DataContext.ProductDisplayCategories.FirstOrDefault(),
                    Pricelist = ServicesRepository.Current.GetService<IProductService>().GetCurrentPricelist(),
                    
                };
                // Pre-selects these catalog numbers; a number not present in the pricelist is
                // skipped by SetDoesWant.
                SetDoesWant("9.1", order, true);
                SetDoesWant("3.19", order, true);
                SetDoesWant("13.4", order, true);
                SetDoesWant("7.2", order, true);
                SetDoesWant("7.6", order, true);

                // Save(order) calls GetDefaultOrder again, which finds the new file and fills the
                // cache. Execution then continues below and loads the file a second time.
                Save(order);
            }

            var loadedOrder = ServicesRepository.Current.GetService<IOrderService>().LoadFile(DefaultOrderSettingsFilePath, false);
            // Snapshots the user's per-product choices before the stored pricelist is discarded.
            DefaultOrderProductValueStorage.Clear();
            foreach (Product product in loadedOrder.Pricelist .Products  )
            {
                DefaultOrderProductValueStorage.Add(new Tuple<string, double, bool?>(product .CatalogNumber , product .UnitCount , product .DoesWant ));
            }
            // Swaps in the current pricelist so prices are current, then reapplies the saved
            // choices by catalog number. Products missing from the new list are skipped at the
            // null check.
            loadedOrder.Pricelist = ServicesRepository.Current.GetService<IProductService>().GetCurrentPricelist();
            foreach (var item in DefaultOrderProductValueStorage)
            {
                var productReference = loadedOrder.GetProductReferenceByCatalogNumber(item.Item1);
                if (productReference == null) continue;
                productReference.DoesWant = item.Item3;
                productReference.UnitCount = item.Item2;
            }

            // Cultures always come from the saved settings, overriding whatever the order file
            // held. Each GetDefaultSettings call reads the settings file again.
            loadedOrder.InterfaceCulture = GetDefaultSettings().DefaultInterfaceCulture;
            loadedOrder.GeographicCulture = GetDefaultSettings().DefaultGeographicCulture;
            var countryLocalization = AppContext.Current.ServicesRepository.GetService<IGeographicService>().GetBetaCountry(loadedOrder.GeographicCulture, loadedOrder.InterfaceCulture);
            // First throws InvalidOperationException when no country or region matches, so a
            // culture without a mapped country makes the whole load fail.
            loadedOrder.BetaCountry = AppContext.Current.DataContext.BetaCountries.Where(item => item.BetaCountryId == countryLocalization.BetaCountryId).First();
            loadedOrder.BetaRegion = AppContext.Current.DataContext.BetaRegions.Where(item => item.BetaCountryId == loadedOrder.BetaCountry.BetaCountryId).First();

            return loadedOrder;
        }

        public static Order DefaultOrder
        {
            get
            {
                // The first read loads from disk; later reads return the same instance until Save
                // or CancelChanges replaces it.
                if (defaultOrder == null) defaultOrder = GetDefaultOrder();
                return defaultOrder;
            }
        }

        public static Settings DefaultSettings
        {
            get
            {
                if (defaultSettings == null) defaultSettings = GetDefaultSettings();
                return defaultSettings;
            }
        }

        private static void SetDoesWant(string catalogNumber, Order order, bool value)
        {
            // The first product with a matching catalog number wins.
            Product product = order.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == catalogNumber);
            if (product != null) product.DoesWant = value;
        }

        public static List<string> OverridenMeasurementUnitCatalogNumbers
        {
            get
            {
                // A new list is built on each call, so callers can modify it without affecting
                // later calls.
                return new List<string> { "12.1", "12.2", "12.4", "6.1", "6.2", "6.5" };
            }
        }

        public LocalizationCulture DefaultInterfaceCulture
        {
            get
            {
                if (defaultInterfaceCulture == null)
                {
                    // Falls back to the "cs-CZ" culture from the geographic service.
                    defaultInterfaceCulture = ServicesRepository.Current.GetService<IGeographicService>().GetLocalizationCulture("cs-CZ");
                }
                return defaultInterfaceCulture;
            }
            set
            {
                defaultInterfaceCulture = value;
            }
        }

        public LocalizationCulture DefaultGeographicCulture
        {
            get
            {
                if (defaultGeographicCulture == null)
                {
                    // Takes the first culture in the data context. If the table is empty this
                    // stays null and is queried again on the next get.
                    defaultGeographicCulture = AppContext.Current.DataContext.LocalizationCultures.FirstOrDefault();
                }
                return defaultGeographicCulture;
            }
            set
            {
                defaultGeographicCulture = value;
            }
        }

        public int TotalConfigurationCount { get; set; }

        public DateTime LastConfigurationDate { get; set; }

        public DateTime LastOrdersDownloadDate { get; set; }

        public DateTime LastDocumentsDownloadDate { get; set; }

        public DateTime LastOthersSynchronizationDate { get; set; }
        
        public string UserName { get; set; }

        public string Password { get; set; }

        public List<string> FirstCategoryProducts
        {
            get
            {
                return new List<string> { "1.1" };
            }
        }

        public List<string> SecondCategoryProducts
        {
            get
            {
                return new List<string> { "1.2", "2.1", "2.2", "3.1", "3.2", "3.3", "3.4", "3.5", "3.6", "3.7", "3.16", "3.17", "3.20", "3.21", "3.22", "3.23", "3.25", "5.1", "5.2", "5.3", "5.4", "5.5", "6.1", "6.2", "6.3", "6.4", "6.5", "6.6", "6.7", "6.8", "7.1", "8.1", "9.1", "11.1", "11.5", "11.6", "11.7", "11.9", "12.1", "12.2", "12.3", "12.4" };
            }
        }

        public List<string> ThirdCategoryProducts
        {
            get
            {
                return new List<string> { "3.8", "3.9", "3.10", "3.11", "3.12", "3.13", "3.14", "3.15", "3.18", "3.19", "3.24", "4.1", "4.2", "4.3", "4.4", "7.2", "7.3", "7.5", "7.6", "7.7", "8.2", "8.3", "8.4", "9.2", "9.3", "9.4", "10.1", "10.2", "10.3", "10.4", "10.5", "11.2", "11.3", "11.4", "11.8", "13.1", "13.2", "13.3", "13.4", "13.6", "13.7", "13.8", "13.9", "13.10", "13.11", "13.12", "13.13", "13.14", "13.15", "13.16", "13.17", "14.1", "14.2", "15.1", "15.2", "15.3", "15.6" };
            }
        }

        public static string GetNextOrderNumber()
        {
            Settings settings = DefaultSettings;

            // The counter restarts whenever the last configuration was in a different month or
            // year than now.
            if (settings.LastConfigurationDate.Year != DateTime.Now.Year || settings.LastConfigurationDate.Month != DateTime.Now.Month) settings.TotalConfigurationCount = 0;

            // The number is the four-digit year, the two-digit month and a three-digit sequence.
            // For example, in month 4 with the counter at 41 the result is the year followed by
            // "04042". Past 999 the sequence simply grows to four digits.
            string orderNumber = String.Format("{0}{1}{2}", DateTime.Now.Year, DateTime.Now.Month.ToString("00"), (settings.TotalConfigurationCount + 1).ToString("000"));
            settings.TotalConfigurationCount += 1;
            settings.LastConfigurationDate = DateTime.Now;

            // Saving persists the counter. Save also re-reads the file, so the cached
            // DefaultSettings becomes a new instance and earlier references to it go stale.
            Save(settings);
            return orderNumber;
        }

        public static void CancelChanges()
        {
            // Discards unsaved in-memory edits by reloading both caches from disk. The order
            // reload reads the settings file again for its cultures.
            defaultSettings = GetDefaultSettings();
            defaultOrder = GetDefaultOrder();
        }
    }
}
