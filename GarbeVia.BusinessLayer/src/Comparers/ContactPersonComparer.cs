/*
 * Orders service companies by the contact text that a static value converter produces for each
 * one, negating the result for a descending sort. Converter must be assigned before any
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Data;
using GarbeVia.BusinessLayer.BetaService;

namespace GarbeVia.BusinessLayer.Comparers
{
    public class ContactPersonComparer : System.Collections.IComparer, IComparer<ServiceCompany>
    {
        public static IValueConverter Converter { get; set; }
        public static ListSortDirection ListSortDirection { get; set; }

        public int Compare(object x, object y)
        {
            return Compare((ServiceCompany)x, (ServiceCompany)y);
        }

        public int Compare(ServiceCompany x, ServiceCompany y)
        {
            // The converter receives the whole company with ServiceUser as the target type, and
            // its result is cast to string.
            string xContact = (string)Converter.Convert(x, typeof(ServiceUser), null, null);
            string yContact = (string)Converter.Convert(y, typeof(ServiceUser), null, null);
            int result = String.Compare(xContact, yContact);
            if (ListSortDirection == ListSortDirection.Descending)
                result *= -1;
            return result;
        }
    }
}
