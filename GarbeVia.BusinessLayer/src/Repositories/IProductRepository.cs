using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Rozhranie predpisuje štruktúru repozitáru produktov a cenníkov v aplikácií.
    /// </summary>
    public interface IProductRepository
    {
        /// <summary>
        /// Gets the product for a given catalogue ID and a pricelist.
        /// </summary>
        /// <param name="catalogId">Katalógové číslo produktu.</param>
        /// <param name="usedPricelist">Cenník, v ktorom sa produkt hľadá.</param>
        /// <returns>Inštancia príslušného produktu.</returns>
        Product GetProductByCatalogId(String catalogId, Pricelist usedPricelist);

        /// <summary>
        /// Gets a collection of all products for a given pricelist.
        /// </summary>
        /// <param name="usedPricelist">Pricelist that contains products</param>
        /// <returns>Collection of products.</returns>
        System.Collections.Generic.ICollection<Product> GetAllProductsByPricelist(Pricelist usedPricelist);
    }

}
