/*
 * Sorts beta regions, or projectants by their beta region, by the region name localized in the
 * default interface culture. Localizations are read from the data context on first use and cached
 * in a static list, and the sort direction is a static field, so both are shared by every comparer
 * instance and the direction must be set before a sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Comparers
{
    public class BetaRegionComparer : IComparer<BetaRegion>, System.Collections.IComparer
    {
        public static ListSortDirection ListSortDirection;
        public static LocalizationCulture LocalizationCulture;

        private static List<BetaRegionLocalization> localizationsTreshold;
        /// <summary>
        /// Filled on the first read and then kept, so localizations added later or a changed
        /// default interface culture are not picked up by later reads.
        /// </summary>
        public static List<BetaRegionLocalization> LocalizationsTreshold
        {
            get
            {
                if (localizationsTreshold == null)
                {
                    localizationsTreshold = AppContext.Current.DataContext.BetaRegionLocalizations.Where(
                        item => item.LocalizationCultureId == Settings.DefaultSettings.DefaultInterfaceCulture.CultureId).ToList();
                }
                return localizationsTreshold;
            }
        }

        public int Compare(BetaRegion x, BetaRegion y)
        {
            BetaRegionLocalization xLocalization = GetLocalization(x);
            BetaRegionLocalization yLocalization = GetLocalization(y);
            if (ListSortDirection == ListSortDirection.Ascending)
                return string.Compare(xLocalization.BetaRegionName, yLocalization.BetaRegionName);
            if (ListSortDirection == ListSortDirection.Descending)
                return string.Compare(yLocalization.BetaRegionName, xLocalization.BetaRegionName);
            return 1;
        }

        /// <summary>
        /// Lets untyped lists of Projectant items be sorted by their region; when either item is
        /// not a Projectant it returns 1.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x is Projectant && y is Projectant)
            {
                return Compare(((Projectant)x).BetaRegion, ((Projectant)y).BetaRegion);
            }
            return 1;
        }

        private BetaRegionLocalization GetLocalization(BetaRegion region)
        {
            // First throws InvalidOperationException when a region has no localization in the
            // cached list.
            return LocalizationsTreshold.Where(item => item.BetaRegionId == region.BetaRegionId).First();
        }
    }
}
