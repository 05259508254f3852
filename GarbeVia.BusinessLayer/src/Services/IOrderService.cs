/*
 * Declares the order service contract. It covers exporting orders to XLS or PDF files or to byte
 * pairs, saving and loading order files and streams, and storing, listing and deleting orders in
 * the database. It also reads localized building types and product families, checks the internet
 * connection and sends email. As an IService, each implementation also supplies a Name.
 */
using System;
using System.IO;
using GarbeVia.BusinessLayer.Model;
using System.Collections.Generic;
using System.Windows;
using System.Data;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu servisu pre operácie nad objednávkami a dodatkovými opismi v aplikácií.
    /// </summary>
    public interface IOrderService : IService
    {
        /// <summary>
        /// Picks the format by an ExportTypes value and returns a string-keyed byte array instead
        /// of writing to a path; suffix defaults to null.
        /// </summary>
        KeyValuePair<string, byte[]> GetExport(Order order, ExportTypes exportType, string suffix = null);
        /// <summary>
        /// isXls2000 defaults to false; ExportTypes has a matching Xls2000 member for each of the
        /// three XLS exports.
        /// </summary>
        void ExportInvestorXls(Order order, string path, bool isXls2000 = false);
        void ExportProjectantXls(Order order, string path, bool isXls2000 = false);
        void ExportRooferXls(Order order, string path, bool isXls2000 = false);
        void ExportInvestorPdf(Order order, string path);
        void ExportInvestorPdfExtended(Order order, string path);
        void ExportOrderListXls(System.Data.DataTable data, string filePath);
        void SaveFile(Order order, string path);
        Order LoadFile(String path, Boolean ApplyNewPricelist);
        Order LoadStream(Stream stream, Boolean ApplyNewPricelist);
        /// <summary>
        /// Overloaded for both Order and BetaOrder, so either model can be saved directly.
        /// </summary>
        void SaveOrderIntoDatabase(Order order);
        
        void SaveOrderIntoDatabase(BetaOrder order);

        BuildingTypeLocalization GetBuildingTypeLocalization(LocalizationCulture localization, BuildingType buildingType);

        System.Collections.Generic.ICollection<BuildingTypeLocalization> GetAllBuildingTypeLocalizations(LocalizationCulture culture);

        System.Collections.Generic.ICollection<ProductFamily> GetAllProductFamilies();

        System.Collections.Generic.ICollection<BetaOrderMetadata> GetAllBetaOrdersFromDatabase();
        
        Order GetProperOrderFromBetaOrder(BetaOrder betaOrder);

        void DeleteBetaOrderFromDatabase(BetaOrderMetadata betaOrder);

        bool IsConnectedToInternet();

        /// <summary>
        /// Mirrors IBetaService.SendEmail but takes Lists where that method takes arrays.
        /// </summary>
        void SendEmail(List<String> recipients, List<String> ccRecipients, List<String> bccRecipients, String subject, String body, List<KeyValuePair<String, byte[]>> attachements);
        void AddOrEditProjectant(Projectant projectant);
        bool OrderMetadataExistsInDatabase(Guid id);

        bool OrderExistsInDatabase(Guid id);

        List<Synchronization.BetaOrderSynchronizationObject> GetAllMetadatasDirectly();
    }
}
