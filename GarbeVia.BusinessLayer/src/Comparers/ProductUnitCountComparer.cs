/*
 * Orders products by UnitCount, ascending or descending according to the static ListSortDirection
 * shared by all instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Comparers
{
    public class ProductUnitCountComparer : System.Collections.IComparer
    {
        public static ListSortDirection ListSortDirection;

        public int Compare(object x, object y)
        {
            // Any pair where either item is not a Product returns 1, so the first item counts as
            // greater whatever the direction.
            if (x is Product && y is Product)
            {
                Product xProduct = (Product)x;
                Product yProduct = (Product)y;

                if (xProduct.UnitCount < yProduct.UnitCount)
                {
                    if (ListSortDirection == ListSortDirection.Ascending)
                        return -1;
                    return 1;
                }
                if (xProduct.UnitCount == yProduct.UnitCount)
                    return 0;

                if (ListSortDirection == ListSortDirection.Ascending)
                    return 1;
                return -1;
            }
            else
                return 1;
        }
    }
}
