/*
 * Converts Settings to and from a TransferSettings that holds the two default cultures as Guid
 * ids. GetTransferSettings builds a new object, reading the Id of each default culture and copying
 * counters, sync dates, credentials and proxy; GetProperSettings resolves the ids through
 * AppContext.Current.DataContext.
 */
using System;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.BusinessLayer
{
    [Serializable]
    public class TransferSettings : Settings
    {
        public Guid GeographicCultureId { get; set; }
        public Guid InterfaceCultureId { get; set; }

        public static Settings GetProperSettings(TransferSettings transferSettings)
        {
            var dataContext = AppContext.Current.DataContext;

            // The cast keeps the same instance, so the argument itself is updated and returned; a
            // culture id with no matching row leaves that default null.
            var settings = transferSettings as Settings;
            settings.DefaultGeographicCulture = dataContext.LocalizationCultures.Where(item => item.CultureId == transferSettings.GeographicCultureId).FirstOrDefault();
            settings.DefaultInterfaceCulture = dataContext.LocalizationCultures.Where(item => item.CultureId == transferSettings.InterfaceCultureId).FirstOrDefault();

            return settings;
        }

        public static TransferSettings GetTransferSettings(Settings properSettings)
        {
            // Both default cultures must be set on the source, since their Id is read without a
            // null check.
            return new TransferSettings
            {
                GeographicCultureId = properSettings.DefaultGeographicCulture.Id,
                InterfaceCultureId = properSettings.DefaultInterfaceCulture.Id,
                TotalConfigurationCount = properSettings.TotalConfigurationCount,
                LastConfigurationDate = properSettings.LastConfigurationDate,
                LastDocumentsDownloadDate = properSettings.LastDocumentsDownloadDate,
                LastOrdersDownloadDate = properSettings.LastOrdersDownloadDate,
                LastOthersSynchronizationDate = properSettings.LastOthersSynchronizationDate,
                UserName = properSettings.UserName,
                Password = properSettings.Password,
                WebProxy = properSettings.WebProxy
            };
        }
    }
}
