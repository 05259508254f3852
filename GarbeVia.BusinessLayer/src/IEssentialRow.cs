namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu základného riadku.
    /// </summary>
    public interface IEssentialRow
    {
        /// <summary>
        /// Katalógové číslo produktu.
        /// </summary>
        string ProductCatalogNumber { get; set; }

        /// <summary>
        /// Produkt.
        /// </summary>
        Model.Product Product { get; set; }

        /// <summary>
        /// Kontextová objednávka.
        /// </summary>
        Order Order { get; set; }
    }

}
