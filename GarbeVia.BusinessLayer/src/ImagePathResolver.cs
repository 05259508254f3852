using System;
using System.Data.Entity.Core.Objects;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using GarbeVia.BusinessLayer.Model;
using System.Windows.Controls;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// This class provides method for retrieve proper image.
    /// </summary>
    public class ImagePathResolver
    {
        private Order order;

        /// <summary>
        /// Gets the snow map file path.
        /// </summary>
        /// <value>The snow map file path.</value>
        public BitmapImage SnowMapFilePath
        {
            // Czech orders get the big PNG map; Slovak orders and any other country, including the
            // empty Guid, fall back to the same JPG.
            get
            {
                if (countryGuid.Equals(SupportedLanguages.CzechCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreasBig.png"));
                }
                else if (countryGuid.Equals(SupportedLanguages.SlovakCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreas.jpg"));
                }
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreas.jpg"));
            }
        }

        /// <summary>
        /// Gets the region map file path.
        /// </summary>
        /// <value>The region map file path.</value>
        public BitmapImage RegionMapFilePath
        {
            // Only this image really varies by country: Slovak orders get the Slovak region map,
            // and every other country falls back to the Czech one.
            get
            {
                if (countryGuid.Equals(SupportedLanguages.CzechCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzechBetaRegions.png"));
                }
                else if (countryGuid.Equals(SupportedLanguages.SlovakCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SlovakBetaRegions.png"));
                }
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzechBetaRegions.png"));
            }
        }

        /// <summary>
        /// Gets the snow map file path for preview.
        /// </summary>
        /// <value>The snow map file path for preview.</value>
        public BitmapImage SnowMapFilePreviewPath
        {
            // All three branches return the same image, so the country currently has no effect
            // here.
            get
            {
                if (countryGuid.Equals(SupportedLanguages.CzechCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreasLookup.png"));
                }
                else if (countryGuid.Equals(SupportedLanguages.SlovakCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreasLookup.png"));
                }
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/CzSnowAreasLookup.png"));
            }
        }

        /// <summary>
        /// Gets the snow map file path for agenda.
        /// </summary>
        /// <value>The snow map file path for agenda.</value>
        public BitmapImage SnowMapAgendaPath
        {
            // Same image in every branch; a per-country image only needs a change to the matching
            // branch.
            get
            {
                if (countryGuid.Equals(SupportedLanguages.CzechCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowAreasAgenda.png"));
                }
                else if (countryGuid.Equals(SupportedLanguages.SlovakCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowAreasAgenda.png"));
                }
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowAreasAgenda.png"));
            }
        }

        /// <summary>
        /// Gets the roof placing chart path.
        /// </summary>
        /// <value>The roof placing chart path.</value>
        public BitmapImage RoofPlacingChartPath
        {
            // Same image in every branch; the country check is only there as a hook for later
            // variants.
            get
            {
                if (countryGuid.Equals(SupportedLanguages.CzechCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowRoofPlacingChart.png"));
                }
                else if (countryGuid.Equals(SupportedLanguages.SlovakCountryGuid))
                {
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowRoofPlacingChart.png"));
                }
                else
                    return new BitmapImage(new Uri("pack://application:,,,/Resources/SnowRoofPlacingChart.png"));
            }
        }

        #region Other properties

        /// <summary>
        /// Gets the country GUID.
        /// </summary>
        /// <value>The country GUID.</value>
        private Guid countryGuid
        {
            // Returns the empty Guid when there is no order, so every image property falls to its
            // default branch. A missing BetaCountry also yields the empty Guid.
            get
            {
                // BetaCountryId is a Guid value and cannot be null; a null order or a missing
                // BetaCountry reaches the empty Guid.
                if (order == null || order.BetaCountry == null)
                {
                    return new Guid();
                }
                else
                    return order.BetaCountry.BetaCountryId;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePathResolver"/> class.
        /// </summary>
        /// <param name="orderReference">The order reference.</param>
        public ImagePathResolver(Order orderReference)
        {
            order = orderReference;
        }
        #endregion
    }
}
