/*
 * Orders products by catalog number read as two numbers split at the first dot or comma. The first
 * part is compared, then the second, and the static sort direction flips the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Comparers
{
    public class ProductCatalogNumberComparer : IComparer<Product>, System.Collections.IComparer
    {
        public static ListSortDirection ListSortDirection;

        public int Compare(Product x, Product y)
        {
            double[] xValue = GetProductCatalogNumberValue(x);
            double[] yValue = GetProductCatalogNumberValue(y);

            if (xValue[0] < yValue[0] || (xValue[0] == yValue[0] && xValue[1] < yValue[1]))
            {
                if (ListSortDirection == ListSortDirection.Ascending)
                    return -1;
                return 1;
            }
            if (xValue[0] == yValue[0] && xValue[1] == yValue[1])
                return 0;

            if (ListSortDirection == ListSortDirection.Ascending)
                return 1;
            return -1;
        }

        /// <summary>
        /// For example "2.10" becomes [2, 10] and "2.9" becomes [2, 9], so 2.10 sorts after 2.9 in
        /// ascending order; a catalog number without a dot or comma makes Substring throw.
        /// </summary>
        private double[] GetProductCatalogNumberValue(Product product)
        {
            string catalogNumber = product.CatalogNumber;
            catalogNumber = catalogNumber.Replace(".", ",");
            return new double[] {
                Convert.ToDouble(catalogNumber.Substring(0, catalogNumber.IndexOf(','))), 
                Convert.ToDouble(catalogNumber.Substring(catalogNumber.IndexOf(',') + 1))
            };
        }

        public int Compare(object x, object y)
        {
            if (x is Product && y is Product)
            {
                return Compare((Product)x, (Product)y);
            }
            // Items that are not both products compare as equal.
            return 0;
        }
    }
}
