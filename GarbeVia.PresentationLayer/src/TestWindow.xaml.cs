/*
 * A WPF window of developer actions. Its buttons import a price list from a spreadsheet XML file,
 * start data synchronization for the current user, run a remote user-existence check and open the
 * welcome window. Private seeding methods insert sample countries, cultures, regions,
 * localizations, building types, regional managers and projectants, either through the shared data
 * context from AppContext.Current or through services, and each one saves at once. The seeders
 * read back earlier rows with First() or by index, so countries and cultures must exist before
 * regions and localizations, and regions must exist before managers. The import walks every
 * matching worksheet row by row and remembers the latest branch row. It turns each product row
 * into Price entities, one set per filled price column, and saves them in one batch at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using System.Windows;
using System.Xml;
using Microsoft.Win32;

namespace GarbeVia.PresentationLayer
{
    /// <summary>
    /// Interaction logic for TestWindow.xaml
    /// </summary>
    public partial class TestWindow : Window
    {
        public TestWindow()
        {
            // Loads the XAML markup and connects the click handlers that it names to the methods
            // below.
            InitializeComponent();
        }

        /// <summary>
        /// Method creates example regional manager and saves it to database.
        /// </summary>
        private void CreateTestRegionalManagers()
        {
            // BetaRegions.First() throws InvalidOperationException when no region exists, so
            // CreateTestRegions has to run before this method. The manager joins whichever region
            // the query returns first, because no ordering is given.
            var dataContext = AppContext.Current.DataContext;
            //creates new regional manager and sets its name to 'Tomáš Testovač'
            BetaRegionalManager manager = new BetaRegionalManager() { BetaManagerId = Guid.NewGuid(), Name = "Tomáš Testovač", PhoneNumber = "123 456", Description = "Je to šikula.", Email = "emajl", BetaRegion = dataContext.BetaRegions.First() };
            // The new row is only added to the context's tracked objects. Nothing reaches the
            // database until the next line saves.
            dataContext.BetaRegionalManagers.AddObject(manager);
            dataContext.SaveChanges();
            
        }

        /// <summary>
        /// Method creates a test culture.
        /// </summary>
        private void CreateTestCultures()
        {
            // Unlike the other seeders, this entity comes from ObjectFactory rather than a
            // constructor, and no key is assigned here.
            LocalizationCulture culture = ObjectFactory.Default.CreateObject<LocalizationCulture>();
            // ImportProducts looks up a culture by this exact name and throws if none exists, so
            // this row or an equal one must be present before an import.
            culture.Name = "cs-CZ";
            var dataContext = AppContext.Current.DataContext;
            dataContext.LocalizationCultures.AddObject(culture);
            dataContext.SaveChanges();
        }

        private void CreateTestLocalizationCountries()
        {
            var dataContext = AppContext.Current.DataContext;
            // Needs at least one country and one culture, because First() throws on an empty set.
            // With several rows, the pair chosen is whatever each unordered query yields first.
            LocalizationCountry country = new LocalizationCountry() { LocalizationCountryId = Guid.NewGuid(), BetaCountryId = dataContext.BetaCountries.First().BetaCountryId, LocalizationCultreId = dataContext.LocalizationCultures.First().Id };
            dataContext.LocalizationCountries.AddObject(country);
            dataContext.SaveChanges();
        }

        /// <summary>
        /// Method created a test region.
        /// </summary>
        private void CreateTestRegions()
        {
            var dataContext = AppContext.Current.DataContext;
            // Both regions point at the same first country and differ only by their id numbers, 11
            // and 12. CreateTestCountries must have run first.
            BetaRegion region = new BetaRegion() { BetaRegionId = Guid.NewGuid(), BetaCountryId = dataContext.BetaCountries.First().BetaCountryId, BetaIdNumber = 11 };
            BetaRegion region2 = new BetaRegion() { BetaRegionId = Guid.NewGuid(), BetaCountryId = dataContext.BetaCountries.First().BetaCountryId, BetaIdNumber = 12 };
            dataContext.BetaRegions.AddObject(region);
            dataContext.BetaRegions.AddObject(region2);
            // One save writes both regions, so either both are inserted or neither is.
            dataContext.SaveChanges();
        }

        private void CreateTestRegionLocalizations()
        {
            var dataContext = AppContext.Current.DataContext;
            // ToList() loads every region and then indexes it, so at least two regions are
            // required. With only one, index 1 at the next line throws
            // ArgumentOutOfRangeException. With no ordering, which stored region receives which
            // name depends on the order the query returns.
            BetaRegionLocalization localization = new BetaRegionLocalization() { BetaRegionId = dataContext.BetaRegions.ToList()[0].BetaRegionId, BetaRegionLocalizationId = Guid.NewGuid(), BetaRegionName = "Praha", BetaRegionDescription = "Praha a okolí", LocalizationCultureId = dataContext.LocalizationCultures.First().Id };
            // A second ToList() runs the region query again. Both localizations take the first
            // culture, so CreateTestCultures must have run.
            BetaRegionLocalization localization2 = new BetaRegionLocalization() { BetaRegionId = dataContext.BetaRegions.ToList()[1].BetaRegionId, BetaRegionLocalizationId = Guid.NewGuid(), BetaRegionName = "Západní čechy", BetaRegionDescription = "Sokolov, Cheb, Karlovy Vary", LocalizationCultureId = dataContext.LocalizationCultures.First().Id };
            dataContext.BetaRegionLocalizations.AddObject(localization);
            dataContext.BetaRegionLocalizations.AddObject(localization2);
            dataContext.SaveChanges();
        }

        private void CreateTestBuildingTypes()
        {
            var dataContext = AppContext.Current.DataContext;
            BuildingType type = new BuildingType();
            // Only the key is set; the readable names live in the localization rows created by
            // CreateTestBuildingTypeLocalizations.
            type.BuildingTypeId = Guid.NewGuid();
            dataContext.BuildingTypes.AddObject(type);
            dataContext.SaveChanges();
        }

        private void CreateTestBuildingTypeLocalizations()
        {
            var dataContext = AppContext.Current.DataContext;
            // Links to the first building type, so CreateTestBuildingTypes must run first. Only
            // the foreign key and the two names are assigned here.
            BuildingTypeLocalization localization = new BuildingTypeLocalization() { BuildingTypeId = dataContext.BuildingTypes.First().BuildingTypeId, BuildingTypeFullName = "Rodinný dům", BuildingTypeName = "RD" };
            dataContext.BuildingTypeLocalizations.AddObject(localization);
            dataContext.SaveChanges();
        }

        private void CreateTestCountryLocalization()
        {
            var dataContext = AppContext.Current.DataContext;
            BetaCountryLocalization localization = new BetaCountryLocalization()
            {
                BetaCountryId = dataContext.BetaCountries.AsEnumerable().First().BetaCountryId,
                BetaCountryLocalizationId = Guid.NewGuid(),
                BetaCountryName = "Česká Republika",
                BetaCountryShortName = "CZ",
                LocalizationCultureId = dataContext.LocalizationCultures.First().Id
            };
            dataContext.BetaCountryLocalizations.AddObject(localization);
            dataContext.SaveChanges();
        }

        private void CreateTestCountries()
        {
            // Only the key is set. Regions, localization countries and country localizations all
            // read this table with First(), so this seeder goes before them.
            BetaCountry country = new BetaCountry() { BetaCountryId = Guid.NewGuid() };
            var dataContext = AppContext.Current.DataContext;
            dataContext.BetaCountries.AddObject(country);
            dataContext.SaveChanges();
        }

        private void CreateTestProjectants()
        {
            // Projectants come from the service's Create() and are persisted through its Save, not
            // by adding to the data context directly as the other seeders do.
            IProjectantService service = ServicesRepository.Current.GetService<IProjectantService>();
            Projectant projectant = service.Create();
            projectant.City = "Hradec Králové";
            projectant.CompanyName = "Jahody s.r.o.";
            projectant.Email = "kontakt@firma-a.example";
            projectant.ICO = "123456";
            projectant.Name = "Adam Prvni";
            projectant.PhoneNumber = "123 456 789";
            projectant.PostalCode = "500 06";
            projectant.StreetName = "Jahodová 35";
            Projectant projectant2 = service.Create();
            projectant2.City = "Praha";
            projectant2.CompanyName = "Banány s.r.o.";
            projectant2.Email = "kontakt@firma-b.example";
            projectant2.ICO = "1234567";
            projectant2.Name = "Bohdan Druhy";
            projectant2.PhoneNumber = "123 456 789";
            projectant2.PostalCode = "01 001";
            projectant2.StreetName = "Banánová 26";
            Projectant projectant3 = service.Create();
            projectant3.City = "Brno";
            projectant3.CompanyName = "Hrušky s.r.o.";
            projectant3.Email = "kontakt@firma-c.example";
            projectant3.ICO = "12345678";
            projectant3.Name = "Cecilie Treti";
            projectant3.PhoneNumber = "123 456 789";
            projectant3.PostalCode = "100 26";
            projectant3.StreetName = "Hrušková 59";
            Projectant projectant4 = service.Create();
            projectant4.City = "Jablonec";
            projectant4.CompanyName = "Ořechy s.r.o.";
            projectant4.Email = "kontakt@firma-d.example";
            projectant4.ICO = "123456";
            projectant4.Name = "David Ctvrty";
            projectant4.PhoneNumber = "123 456 789";
            projectant4.PostalCode = "500 50";
            projectant4.StreetName = "Ořechová 99";
            // Each instance is saved with a separate call, in creation order, after all four have
            // been filled in.
            service.Save(projectant);
            service.Save(projectant2);
            service.Save(projectant3);
            service.Save(projectant4);
        }

        private void ImportProducts()
        {
            //LOAD XML
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources that the file refers to, such as a DTD or
            // external entities, are not fetched while loading.
            doc.XmlResolver = null;
            // A relative path resolves against the process's current working directory. A missing
            // file throws before anything else runs.
            doc.Load("cenik2010.xml");

            // Only worksheets directly under the root element whose first attribute's value starts
            // with "BSK" are imported. The check uses attribute position 0, so it depends on
            // attribute order in the file, and any other sheet is skipped.
            var worksheets = doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(item => item.Name == "Worksheet" && item.HasAttributes && item.Attributes[0].Value.StartsWith("BSK")).ToList();
            List<ProductBranch> branches = new List<ProductBranch>();
            List<ProductBranchLocalization> branchLocalizations = new List<ProductBranchLocalization>();
            List<Product> products = new List<Product>();
            List<ProductLocalization> productLocalizations = new List<ProductLocalization>();
            List<Price> prices = new List<Price>();
            var dataContext = AppContext.Current.DataContext;
            // First() throws InvalidOperationException when no culture named "cs-CZ" exists, which
            // stops the import before any row is read. Every branch and product localization built
            // below uses this culture's id.
            var czechCulture = dataContext.LocalizationCultures.Where(item => item.Name == "cs-CZ").First();
            //for each worksheet
            foreach(var element in worksheets)
            {
                //get list of the rows in the spreadsheet 
                var rowNodes = element.ChildNodes.OfType<XmlElement>().Where(element2 => element2.Name == "Table").Select(element2 => element2.ChildNodes.OfType<XmlElement>().Where(item => item.Name == "Row").ToList()).First();
                // Rows are read in document order, and that order matters. A product row belongs
                // to the most recent branch row above it.
                foreach(var cells in rowNodes)
                {
                    //we have branch if the row has two columns and one of has is zero length (empty) and the other is non zero length
                    if(cells.HasAttributes && cells.Attributes.Count == 3 && cells.HasChildNodes && cells.ChildNodes.OfType<XmlElement>().Where(cell => cell.ChildNodes.Count > 0).ToList().Count > 1 && cells.ChildNodes.OfType<XmlElement>().Where(cell => cell.InnerText.Length > 0).ToList().Count == 1)
                    {
                        branches.Add(new ProductBranch(){ProductBranchId = Guid.NewGuid()});
                        // Branch and localization are appended together, so Last() on each list
                        // always refers to the same branch later on.
                        branchLocalizations.Add(new ProductBranchLocalization() { LocalizationId = Guid.NewGuid(), ProductBranchId = branches.Last().ProductBranchId, LocalizationCultureId = czechCulture.Id });
                        // Every cell whose first child is a Data element overwrites the name. The
                        // branch name is therefore the text of the last such cell in the row, even
                        // if that text is empty.
                        foreach (var cellNode in cells.ChildNodes)
                        {
                            if(((XmlElement)cellNode).HasChildNodes && ((XmlElement)cellNode).ChildNodes[0].Name == "Data")
                            {
                                branchLocalizations.Last().ProductBranchName = ((XmlElement)cellNode).ChildNodes[0].InnerText;
                            }
                        }
                    }
                    //or we have product.
                    if (cells.HasAttributes && cells.HasChildNodes && (!ContainsLetters(cells.ChildNodes[0].InnerText)) && cells.ChildNodes.OfType<XmlElement>().Where(cell => cell.InnerText.Length > 0).ToList().Count > 1 && branches.Count > 0)
                    {
                        // Only element children are listed, so the indexes below count Cell
                        // elements and ignore text or comment nodes between them.
                        var childCells = cells.ChildNodes.OfType<XmlElement>().ToList();
                        // Attaches the product to the branch most recently read. Product rows
                        // under the same branch share this id until the next branch row appears.
                        var product = new Product() { Id = Guid.NewGuid(), ProductBranchId = branches.Last().ProductBranchId };
                        var productLocalization = new ProductLocalization() { LocalizationId = Guid.NewGuid(), ProductId = product.Id, LocalizationCultureId = czechCulture.Id };
                        // The service is resolved once per product row and used only for the
                        // catalog-number lookups in the price cells.
                        var pService = ServicesRepository.Current.GetService<IProductService>();
                        // Cell positions count Cell elements in document order, and no
                        // column-index attribute is read: 0 is the catalog number, 1 the name, 2
                        // the unit, and 3, 5, 7, 9, 11, 14 and 16 hold prices. Other positions are
                        // ignored.
                        for (int i = 0; i < childCells.Count; i++)
                        {
                            if (i == 0)
                            {
                                // The catalog number must be set here, at index 0, because every
                                // price cell reads it afterwards to look up the product id.
                                product.CatalogNumber = childCells[i].InnerText;
                            } 
                            if(i == 1)
                            {
                                productLocalization.ProductName = childCells[i].InnerText;
                            }
                            if(i == 2)
                            {
                                productLocalization.ProductUnit = childCells[i].InnerText;
                            }
                            //bzbd
                            if(i == 3)
                            {
                                // An empty cell adds no prices, so a product with all price cells
                                // blank still ends up in the lists below, just without prices.
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    // Convert.ToDecimal reads the current culture, so the dot is
                                    // swapped for that culture's decimal separator: "125.50" reads
                                    // as 125.50 in any culture. The edit changes only the in-memory
                                    // document, never the file.
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // Each Price takes its ProductId from the service's lookup by
                                    // catalog number, not from the new product object above. All
                                    // prices share one pricelist id and differ only by category
                                    // id. This column produces five rows with the same amount.
                                    // Convert.ToDecimal throws FormatException on text that is not
                                    // a number after the separator swap.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("4ac6d1c6-0bf9-497f-804e-97cb53fd0578"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("b1c9b38c-8d74-428c-af1f-772d656a5deb"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText)  });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("f60842c5-e26a-4596-a9a6-46c3c0358b13"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText)  });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("a5b6fe8d-870a-4a74-a893-bc08f137c616"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText)  });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("878e9def-8a4f-4763-82c2-fd5d4e6f02b6"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText)  });
                                }
                            }

                            //kbcsd
                            if (i == 5)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // This column yields two Price rows, each with its own
                                    // category id and the same amount. The lookup by catalog
                                    // number runs again for every row.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("b514e3cf-6056-4e99-87e6-50bfa17de794"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("b66e85cf-7290-46c0-bdf5-c3f7723ef46c"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }

                            //jbcsd
                            if (i == 7)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // This column yields five Price rows with the same amount
                                    // under five category ids.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("58510ff9-ee30-4ed0-98a8-2f8a819ec69f"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("6a76c7b9-7566-4d89-9637-51333d378fb3"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("6b24a7f5-6d96-4a08-bf7d-bc2bc52951ef"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("107bbe71-61b0-4233-ac5b-dd565bfc9140"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("d07f694f-fe08-45a7-a72e-406f11dfa8e9"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }

                            //psfc
                            if (i == 9)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // This column adds one Price row.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("9e04152f-e874-44b8-99bd-68d1f287c6f9"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }

                            //ad
                            if (i == 11)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // This column adds one Price row. Positions 10, 12, 13 and 15
                                    // are never read.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("3c023ae8-efa9-43c4-a877-9cd4cb0707c9"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }

                            //monolity
                            if (i == 14)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // This column and the one at index 16 each yield four Price
                                    // rows. A product row with every price column filled produces
                                    // 5+2+5+1+1+4+4 = 22 prices.
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("8b3100e9-fd3c-49a7-9adf-df357bf77dc3"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("512a65bf-7d4f-46ae-bd9d-81662b56532f"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("b7a68fe4-0c76-4436-8a9b-3441f84671b2"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("ee467b98-b2e9-4d7a-843a-e00e2be166b0"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }

                            //beton
                            if (i == 16)
                            {
                                if (childCells[i].InnerText.Length > 0)
                                {
                                    childCells[i].InnerText = childCells[i].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("6171bd68-f855-4a26-bb30-2b2232d5846e"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("5ae13d18-e12b-47b3-b8f2-24f01ba76306"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("b072efb2-12da-4fa3-8272-c4116fac8865"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                    prices.Add(new Price() { PricelistId = new Guid("94682ccb-be51-40a5-80b4-c20fc444a0bc"), ProductId = pService.GetProductByCatalogNumber(product.CatalogNumber).Id, ProductCategoryId = new Guid("0eab1a12-c313-45ff-8826-450d44ed8678"), ProductPrice = Convert.ToDecimal(childCells[i].InnerText) });
                                }
                            }
                        }
                        // The product and its localization are appended only after all cells have
                        // been read, so the name, unit and catalog number are complete by then.
                        products.Add(product);
                        productLocalizations.Add(productLocalization);
                    }
                }
            }

            // Prices are the only collection passed to the data context, added one at a time.
            foreach (var p in prices)
            {
                dataContext.AddToPrices(p);
            }
            // Nothing is written until the whole file has been parsed. An exception while reading
            // rows leaves the database unchanged, and all prices go out in this one SaveChanges
            // call.
            dataContext.SaveChanges();
        }

        /// <summary>
        /// Tells a product row apart from a header: ImportProducts calls it on the first cell's
        /// text.
        /// </summary>
        bool ContainsLetters(string value)
        {
            // Example: "12.345" has no letters and returns false; "12A" returns true at 'A'. An
            // empty string never enters the loop and returns false.
            foreach (char c in value)
            {
                // Char.IsLetter accepts any Unicode letter, so accented Czech letters count as
                // letters as well.
                if (Char.IsLetter(c))
                    return true;
            }
            return false;
        }

        private void btnImportProducts_Click(object sender, RoutedEventArgs e)
        {
            // The import runs on the UI thread inside the click handler, so the window does not
            // respond until parsing and saving finish. Any exception leaves the handler unhandled.
            ImportProducts();
        }

        private void btnShowPricelistImportWindow_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnSync_Click(object sender, RoutedEventArgs e)
        {
            // The service comes from the same repository the import uses and synchronizes for the
            // user held in AppContext.Current.
            ISynchronizationService service = ServicesRepository.Current.GetService<ISynchronizationService>();
            service.SynchronizeData(AppContext.Current.User);
        }

        private void BtnDo_OnClick(object sender, RoutedEventArgs e)
        {
            // tohle je vola web service na serveru a overuje jestli dany uzivatel existuje - jak vidis
            // vola se to z AppContextu, tam je nyni dostupna promenna BetaService - takze AppContext.Current.BetaService.nejakrandnoufunkce(parametry);

            MessageBox.Show(AppContext.Current.BetaService.UserExists("bla").ToString());
        }

        private void btnDoWindow_Click(object sender, RoutedEventArgs e)
        {
            // Show() opens the welcome window without blocking, so this window stays open and
            // usable beside it.
            Welcome welcome = new Welcome();
            welcome.Show();
        }
    }
}
