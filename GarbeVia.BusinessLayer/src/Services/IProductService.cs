using GarbeVia.BusinessLayer.Model;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Repositories;
using System;
using System.Data.SqlClient;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie produktovej služby pre operácie nad cenníkmi a produktmi v aplikácií.
    /// </summary>
    public interface IProductService : IService
    {
        /// <summary>
        /// Measuring unit, text and name are all resolved for the given localization culture.
        /// </summary>
        string GetProductMeasuringUnit(Product product, LocalizationCulture localizationCulture);
        string GetProductString(Product product, LocalizationCulture localizationCulture);
        /// <summary>
        /// The price is nullable, so callers must handle a product that has no price in the given
        /// pricelist and display category.
        /// </summary>
        decimal? GetProductPrice(Product product, Pricelist pricelist, ProductDisplayCategory productDisplayCategory);
        string GetProductName(Product product, LocalizationCulture localizationCulture);

        /// <summary>
        /// Gets the product by its catalog number (identified by catalog number).
        /// </summary>
        /// <param name="catalogNumber"></param>
        /// <returns>Product or null if not found.</returns>
        Product GetProductByCatalogNumber(string catalogNumber);

        /// <summary>
        /// Gets the product localization by product and localization culture.
        /// </summary>
        /// <param name="product">Product with its identification.</param>
        /// <param name="localizationCulture">Localization culture.</param>
        /// <returns></returns>
        ProductLocalization GetProductLocalization(Product product, LocalizationCulture localizationCulture);

        /// <summary>
        /// Gets the products for pricelist.
        /// </summary>
        /// <param name="pricelist">The pricelist.</param>
        /// <returns></returns>
        List<Product> GetProductsForPricelist(Pricelist pricelist);

        /// <summary>
        /// Gets the actual pricelist (used default for new orders).
        /// </summary>
        /// <returns>Actual pricelist to be used.</returns>
        Pricelist GetCurrentPricelist();

        /// <summary>
        /// Gets all products from user pricelist.
        /// </summary>
        /// <returns>Products from user pricelist.</returns>
        System.Collections.Generic.ICollection<Product> GetAllProducts();

        /// <summary>
        /// Reads an Excel XML pricelist file and returns the products, their localizations, prices,
        /// branches, branch localizations and the pricelist, all built from that one file.
        /// </summary>
        Tuple<List<Product>, List<ProductLocalization>, List<Price>, List<ProductBranch>, List<ProductBranchLocalization>, Pricelist> ExportPricelistFromXlsXmlFile(string filePath, LocalizationCulture localizationCulture);
    }
}
