/*
 * Orders service companies by street followed by building number, compared as one text and
 * reversed for a descending sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GarbeVia.BusinessLayer.BetaService;

namespace GarbeVia.BusinessLayer.Comparers
{
    public class StreetAddressComparer : IComparer<ServiceCompany>, System.Collections.IComparer
    {
        public static ListSortDirection ListSortDirection { get; set; }


        /// <summary>
        /// Arguments of any other type fail the cast and throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            return Compare((ServiceCompany)x, (ServiceCompany)y);
        }

        public int Compare(ServiceCompany x, ServiceCompany y)
        {
            // Building numbers compare as text, so "Main 10" sorts before "Main 9".
            int result = String.Compare(
                String.Format("{0} {1}", x.Street, x.BuildingNumber),
                String.Format("{0} {1}", y.Street, y.BuildingNumber));
            if (ListSortDirection == ListSortDirection.Descending)
                result *= -1;
            return result;
        }
    }
}
