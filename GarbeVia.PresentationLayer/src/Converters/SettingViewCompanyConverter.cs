using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using GarbeVia.BusinessLayer.BetaService;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// Shows a company's contact person ("Name Surname") from the lists SettingsViewCompanies
    /// loads. The value is a company Id (the grid column) or the company itself (the sorting
    /// comparer).
    /// </summary>
    public class SettingViewCompanyConverter : IValueConverter
    {
        public static List<ServiceCompany> Companies { get; set; }

        public static List<ServiceUser> Users { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Guid companyId;
            if (value is ServiceCompany)
                companyId = ((ServiceCompany)value).Id;
            else if (value is Guid)
                companyId = (Guid)value;
            else
                return string.Empty;

            // A company without a contact, or lists not loaded yet, shows an empty text.
            ServiceUser contact = Users == null ? null : Users.FirstOrDefault(item => item.CompanyId == companyId);
            return contact == null ? string.Empty : string.Format("{0} {1}", contact.Name, contact.Surname);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
