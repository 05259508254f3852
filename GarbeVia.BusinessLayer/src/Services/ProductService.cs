/*
 * Reads products, prices and pricelists from the data context at AppContext.Current.DataContext
 * and resolves a product's localized name and unit for a culture, with fallbacks when that culture
 * is missing. It also builds a pricelist from a spreadsheet saved as XML.
 * ExportPricelistFromXlsXmlFile calls ProcessProducts, which walks the rows of each worksheet's
 * table and picks a set of category GUID strings from the worksheet's first attribute. It then
 * hands every row to ProcessProduct, which adds to lists that are shared for the whole run. Branch
 * header rows set the static currentProductBranch, which later product rows read, so a header must
 * come before the products under it. The collected lists and the new pricelist come back together
 * as one tuple.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Model;
using System.Xml;

namespace GarbeVia.BusinessLayer.Services
{
    public class ProductService : IProductService, IService
    {
        /// <summary>
        /// First throws InvalidOperationException when the product has no localization for the
        /// culture; unlike GetProductName, there is no fallback here.
        /// </summary>
        public string GetProductMeasuringUnit(Product product, LocalizationCulture localizationCulture)
        {
            return product.ProductLocalizations
                .Where(item => item.LocalizationCultureId == localizationCulture.Id)
                .First().ProductUnit;
        }

        public string GetProductString(Product product, LocalizationCulture localizationCulture)
        {
            // Gives "catalog number - localized name", for example "A100 - Door" for catalog
            // number "A100" and name "Door". First throws when no localization matches the
            // culture.
            string productString = string.Format("{0} - {1}",
                product.CatalogNumber,
                product.ProductLocalizations.Where(item => item.LocalizationCultureId == localizationCulture.Id).First().ProductName);

            return productString;
        }

        public Pricelist GetCurrentPricelist()
        {
            // Keeps pricelists that are already valid today and whose currency equals the default
            // geographic culture's currency. Sorting by ValidFrom newest-first makes the most
            // recently started one win: of one valid since last month and one valid since last
            // year, the first is returned. Returns null when none qualify.
            var query = AppContext.Current.DataContext.Pricelists.Where(p => p.ValidFrom <= DateTime.Today && Settings.DefaultSettings.DefaultGeographicCulture.CultureCurrency == p.Currency);

            List<Pricelist> priceLists = query.OrderByDescending(p => p.ValidFrom).ToList();

            var item = priceLists.FirstOrDefault();

            return item;
        }

        public decimal? GetProductPrice(Product product, Pricelist pricelist, ProductDisplayCategory productDisplayCategory)
        {
            // A price row must match the pricelist, the product and the category, where
            // ProductCategoryId is compared to the display category's DisplayCategoryId. Returning
            // null rather than zero lets callers tell a missing price from a price of 0.
            var query = AppContext.Current.DataContext.Prices.Where(item => item.PricelistId == pricelist.PricelistId && item.ProductId == product.ProductId && item.ProductCategoryId == productDisplayCategory.DisplayCategoryId);

            if (query.ToList().Count > 0)
            {
                return query.First().ProductPrice;
            }
            else
            {
                return null;
            }
        }

        public string GetProductName(Product product, LocalizationCulture localizationCulture)
        {
            // Fallback chain: the name in the requested culture, then the first localization's
            // name, then the catalog number. A null, empty or whitespace name in the requested
            // culture also moves to the next step. The catch handles a product with no
            // localizations, where First throws. The first localization's name is used even if it
            // is itself blank.
            string productName = string.Empty;

            ProductLocalization productLocalization = product.ProductLocalizations.Where(item => item.LocalizationCultureId == localizationCulture.Id).FirstOrDefault();

            if (productLocalization != null)
            {
                productName = productLocalization.ProductName;
            }

            if (String.IsNullOrWhiteSpace(productName))
            {
                try
                {
                    productName = product.ProductLocalizations.First().ProductName;
                }
                catch
                {
                    productName = product.CatalogNumber;
                }
            }

            return productName;
        }

        /// <summary>
        /// Uses the same fallback order as GetProductName but returns the whole localization. When
        /// the product has none at all, a new one is built with the catalog number as its name, an
        /// empty unit and the default interface culture.
        /// </summary>
        public ProductLocalization GetProductLocalization(Product product, LocalizationCulture localizationCulture)
        {
            ProductLocalization productLocalization = product.ProductLocalizations.Where(item => item.LocalizationCultureId == localizationCulture.Id).FirstOrDefault();
            if (productLocalization == null) productLocalization = product.ProductLocalizations.FirstOrDefault();

            if (productLocalization == null) productLocalization = new ProductLocalization()
            {
                LocalizationId = Guid.NewGuid(),
                LastChange = DateTime.Now,
                LocalizationCulture = Settings.DefaultSettings.DefaultInterfaceCulture,
                Product = product,
                ProductId = product.ProductId,
                ProductName = product.CatalogNumber,
                ProductUnit = "",
                LocalizationCultureId = Settings.DefaultSettings.DefaultInterfaceCulture.CultureId
            };
            return productLocalization;
        }

        #region IService Members

        public string Name
        {
            // Fixed name under which the service is identified through IService.
            get { return "ProductService"; }
        }

        #endregion

        public Product GetProductByCatalogNumber(string catalogNumber)
        {
            // Returns the first product with that exact catalog number, or null. No trimming or
            // case folding is done, so " A100" does not match "A100".
            GarbeViaEntities garbeViaEntities = AppContext.Current.DataContext;

            List<Product> list = garbeViaEntities.Products.Where(item => item.CatalogNumber == catalogNumber).ToList();

            if (list.Count > 0) return list.First();
            else return null;
        }

        public List<Product> GetProductsForPricelist(Pricelist pricelist)
        {
            // A product priced in several categories has one Price per category. Distinct
            // collapses these repeats so that each product appears once.
            List<Product> products = pricelist.Prices.Select(item => item.Product).Distinct().ToList();

            return products;
        }

        public ICollection<Product> GetAllProducts()
        {
            // Loads every product into memory in one query.
            GarbeViaEntities garbeViaEntities = AppContext.Current.DataContext;

            return garbeViaEntities.Products.ToList();
        }

        /// <summary>
        /// Static, so it is shared by all instances and persists between imports. It holds the
        /// branch from the latest header row. A new product row read before any header row has no
        /// branch to use.
        /// </summary>
        static ProductBranch currentProductBranch = null;
        private void ProcessProduct(List<string> categoryGuids, XmlElement tableRow,
            List<Product> products,
            List<ProductBranch> productBranches,
            List<ProductBranchLocalization> productBranchLocalizations,
            LocalizationCulture localization,
            List<Price> prices,
            Pricelist pricelist,
            List<ProductLocalization> productLocalizations)
        {
            // Only element children are kept, so text nodes between cells do not shift the cell
            // indexes used below.
            List<XmlElement> rowColumns = tableRow.ChildNodes.OfType<XmlElement>().ToList();
            // A row whose second cell is empty or missing is a branch header, not a product. The branch name
            // is the first cell's text after its first space: "12 Doors" gives "Doors". With no
            // space, IndexOf returns -1, so the whole text is used.
            if (rowColumns.Count == 1 || (rowColumns.Count > 1 && rowColumns[1].InnerText == String.Empty))
            {
                // Branches are deduplicated by name within this import. A new name creates a
                // branch and a localization that links to it through the branch's Id, and that
                // branch becomes current.
                if (productBranchLocalizations.Any(item => item.ProductBranchName == rowColumns[0].InnerText.Substring(rowColumns[0].InnerText.IndexOf(' ') + 1)) == false)
                {
                    productBranches.Add(ObjectFactory.Default.CreateObject<ProductBranch>());

                    ProductBranchLocalization pbl = ObjectFactory.Default.CreateObject<ProductBranchLocalization>();
                    pbl.ProductBranchId = productBranches.Last().Id;
                    pbl.LocalizationCultureId = localization.Id;
                    pbl.ProductBranchName = rowColumns[0].InnerText.Substring(rowColumns[0].InnerText.IndexOf(' ') + 1);
                    productBranchLocalizations.Add(pbl);

                    currentProductBranch = productBranches.Last();
                }
                else 
                {
                    // Takes the first localization with the same name and then the branch with its
                    // ProductBranchId, so a repeated header switches back to the earlier branch.
                    currentProductBranch = productBranches.First(b => b.Id == productBranchLocalizations.First(item => item.ProductBranchName == rowColumns[0].InnerText.Substring(rowColumns[0].InnerText.IndexOf(' ') + 1)).ProductBranchId);
                }
                
            }
            else
            {
                Product product = null;
                // Products are matched by trimmed catalog number across all rows and worksheets
                // read so far. A repeat keeps the name, unit and branch from its first row, but
                // its price is still added below for this sheet's categories.
                if (products.Any(item => item.CatalogNumber == rowColumns[0].InnerText.Trim()))
                {
                    product = products.First(item => item.CatalogNumber == rowColumns[0].InnerText.Trim());
                }
                else
                {
                    // A new product takes its branch from the last header row seen.
                    product = ObjectFactory.Default.CreateObject<Product>();
                    product.ProductBranchId = currentProductBranch.ProductBranchId;

                    ProductLocalization productLocalization = ObjectFactory.Default.CreateObject<ProductLocalization>();
                    productLocalization.ProductId = product.Id;
                    productLocalization.LocalizationCultureId = localization.Id;

                    IProductService productService = ServicesRepository.Current.GetService<IProductService>();

                    // Cell 0 is the catalog number (trimmed), cell 1 the name and cell 2 the unit.
                    // Any cells past index 2 are not read by this loop.
                    for (int j = 0; j < rowColumns.Count; j++)
                    {
                        if (j == 0)
                        {
                            product.CatalogNumber = rowColumns[j].InnerText.Trim();
                        }
                        if (j == 1)
                        {
                            productLocalization.ProductName = rowColumns[j].InnerText;
                        }
                        if (j == 2)
                        {
                            productLocalization.ProductUnit = rowColumns[j].InnerText;                            
                            // Normalizes the unit text "1ks" to "1 ks", so both spellings become
                            // one unit value.
                            if (productLocalization.ProductUnit == "1ks")
                            {
                                productLocalization.ProductUnit = "1 ks";
                            }
                        }
                    }                    
                    products.Add(product);
                    productLocalizations.Add(productLocalization);
                }

                // The price is in cell 3, so a product row needs at least four element cells. A
                // row with an empty price cell adds a product but no prices.
                if (rowColumns[3].InnerText.Length > 0)
                {
                    // Convert.ToDecimal uses the current thread culture, so the dot is swapped for
                    // that culture's decimal separator: "12.50" reads as 12.50 in any culture. This
                    // changes the loaded document in memory, not the file.
                    rowColumns[3].InnerText = rowColumns[3].InnerText.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                    // Each category GUID gets its own Price with the same amount. A priced row on
                    // the ceniky_ELEGANT sheet therefore gives five Price entries.
                    foreach (var guid in categoryGuids)
                    {
                        // LastChange is one second after the last synchronization date.
                        // Convert.ToDecimal throws FormatException if the cell is not a number
                        // after the separator swap.
                        prices.Add(
                            new Price()
                            {
                                PricelistId = pricelist.Id,
                                PriceId = Guid.NewGuid(),
                                LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1),
                                ProductId = product.Id,
                                ProductCategoryId = new Guid(guid),
                                ProductPrice = Convert.ToDecimal(rowColumns[3].InnerText)
                            });                        
                    }                    
                }
            }

        }

        private Tuple<List<Product>, List<ProductLocalization>, List<Price>, List<ProductBranch>, List<ProductBranchLocalization>, Pricelist> ProcessProducts(string filePath, LocalizationCulture localizationCulture)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;

            // The passed culture supplies only its Name, and the matching culture from the context
            // is used after that. First throws when no culture has that name.
            LocalizationCulture localization = context.LocalizationCultures.Where(item => item.Name == localizationCulture.Name).First();

            List<ProductBranch> productBranches = new List<ProductBranch>();
            List<ProductBranchLocalization> productBranchLocalizations = new List<ProductBranchLocalization>();

            List<Product> products = new List<Product>();
            List<ProductLocalization> productLocalizations = new List<ProductLocalization>();
            List<Price> prices = new List<Price>();
            Pricelist pricelist = ObjectFactory.Default.CreateObject<Pricelist>();
            // The price row is matched by the culture's name. If none matches, FirstOrDefault
            // returns null and reading PriceRowId throws NullReferenceException.
            pricelist.PriceRowId = context.PriceRows.Where(item => item.Name == localization.Name).FirstOrDefault().PriceRowId;

            pricelist.Currency = localization.CultureCurrency;

            var xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities that the file refers to are not fetched
            // during Load.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath); // note that this file is the exported from Excel as XML file

            var productCategories = new List<string>() { "ELEGANT", "ELEGANT_zelena_modra", "BRILIANT", "EFEKT", "STANDARD", "HODONKA_ELEGANT", "HODONKA_BRILIANT" };

            foreach (XmlElement item in xmlDoc.DocumentElement.ChildNodes)
            {
                // The worksheet's first attribute is compared below against the expected sheet
                // names. Worksheets without attributes, and elements other than Worksheet, are
                // passed over.
                if (item.Name == "Worksheet" && item.HasAttributes)
                {
                    // Takes the Row elements of the first Table in the worksheet. First throws if
                    // the worksheet has no Table.
                    var rowsInTable = item.ChildNodes.OfType<XmlElement>().Where(element => element.Name == "Table").Select(element => element.ChildNodes.OfType<XmlElement>().Where(item1 => item1.Name == "Row").ToList()).First();
                    // The first two rows are skipped as header rows. Rows are handled in document
                    // order, and the current branch carries over from one worksheet to the next.
                    foreach (var tableRow in rowsInTable.Skip(2))
                    {
                        // At most one name can match a sheet. A worksheet whose name matches none
                        // of them adds nothing.
                        if (item.Attributes[0].Value == "ceniky_ELEGANT")
                        {
                            ProcessProduct((new List<string>() { 
                                "4ac6d1c6-0bf9-497f-804e-97cb53fd0578", 
                                "878e9def-8a4f-4763-82c2-fd5d4e6f02b6",
                                "f60842c5-e26a-4596-a9a6-46c3c0358b13",
                                "a5b6fe8d-870a-4a74-a893-bc08f137c616",
                                "b1c9b38c-8d74-428c-af1f-772d656a5deb" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_ELEGANT_zelena_modra")
                        {
                            ProcessProduct((new List<string>() { "b66e85cf-7290-46c0-bdf5-c3f7723ef46c", "b514e3cf-6056-4e99-87e6-50bfa17de794" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_BRILIANT")
                        {
                            ProcessProduct((new List<string>() { "58510ff9-ee30-4ed0-98a8-2f8a819ec69f", "d07f694f-fe08-45a7-a72e-406f11dfa8e9", 
                                "6b24a7f5-6d96-4a08-bf7d-bc2bc52951ef", 
                                "107bbe71-61b0-4233-ac5b-dd565bfc9140",
                                "6a76c7b9-7566-4d89-9637-51333d378fb3" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_EFEKT")
                        {
                            ProcessProduct((new List<string>() { "9e04152f-e874-44b8-99bd-68d1f287c6f9" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_STANDARD")
                        {
                            ProcessProduct((new List<string>() { "3c023ae8-efa9-43c4-a877-9cd4cb0707c9" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_HODONKA_ELEGANT")
                        {
                            ProcessProduct((new List<string>() { "ee467b98-b2e9-4d7a-843a-e00e2be166b0", 
                                "8b3100e9-fd3c-49a7-9adf-df357bf77dc3", 
                                "b7a68fe4-0c76-4436-8a9b-3441f84671b2",
                                "512a65bf-7d4f-46ae-bd9d-81662b56532f" }), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }

                        if (item.Attributes[0].Value == "ceniky_HODONKA_BRILIANT")
                        {
                            ProcessProduct((new List<string>() { "0eab1a12-c313-45ff-8826-450d44ed8678", 
                                "6171bd68-f855-4a26-bb30-2b2232d5846e", 
                                "b072efb2-12da-4fa3-8272-c4116fac8865", 
                                "5ae13d18-e12b-47b3-b8f2-24f01ba76306"}), tableRow, products, productBranches, productBranchLocalizations, localization, prices, pricelist, productLocalizations);
                        }
                    }
                }
            }

            // Rounding runs once, after all rows are read. Math.Round on decimal uses
            // round-half-to-even by default, so 1.005 becomes 1.00 while 1.015 becomes 1.02.
            foreach (var price in prices)
            {
                price.ProductPrice = Math.Round(price.ProductPrice, 2);
            }

            // The tuple order is products, product localizations, prices, branches, branch
            // localizations, then the pricelist. Callers read the items by this position.
            var result = new Tuple<List<Product>, List<ProductLocalization>, List<Price>, List<ProductBranch>, List<ProductBranchLocalization>, Pricelist>(products, productLocalizations, prices, productBranches, productBranchLocalizations, pricelist);

            return result;
        }

        public Tuple<List<Product>, List<ProductLocalization>, List<Price>, List<ProductBranch>, List<ProductBranchLocalization>, Pricelist> ExportPricelistFromXlsXmlFile(string filePath, LocalizationCulture localizationCulture)
        {
            // Public entry point for the import. It passes its arguments unchanged to
            // ProcessProducts.
            return ProcessProducts(filePath, localizationCulture);
        }

        /// <summary>
        /// Returns true at the first character that Char.IsLetter accepts, so any Unicode letter
        /// counts. An empty or letter-free string gives false.
        /// </summary>
        bool ContainsLetters(string value)
        {
            foreach (char c in value)
            {
                if (Char.IsLetter(c))
                    return true;
            }

            return false;
        }
    }
}
