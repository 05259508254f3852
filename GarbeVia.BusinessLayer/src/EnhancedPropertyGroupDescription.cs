using System.Linq;
using System.Windows.Data;
using GarbeVia.BusinessLayer.Model;
using System.Globalization;

namespace GarbeVia.BusinessLayer
{
    public class EnhancedPropertyGroupDescription : PropertyGroupDescription
    {
        private LocalizationCulture _localizationCulture;

        /// <summary>
        /// Gets or sets the localization culture.
        /// </summary>
        /// <value>The localization culture.</value>
        public LocalizationCulture LocalizationCulture
        {
            get { return _localizationCulture; }
            set { _localizationCulture = value; }
        }

       
        /// <summary>
        /// Products are grouped by their branch name in the chosen localization culture; all other
        /// items use the normal property grouping.
        /// </summary>
        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            if (item is Product)
            {
                // Throws NullReferenceException if LocalizationCulture is unset or no localization
                // matches it, because FirstOrDefault returns null.
                return ((Product)item).ProductBranch.ProductBranchLocalizations.
                    Where(p => p.LocalizationCulture.Id == LocalizationCulture.Id).
                    FirstOrDefault().ProductBranchName;
            }
            else
            {
                return base.GroupNameFromItem(item, level, culture);
            }

        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PropertyGroupDescription" /> class.
        /// </summary>
        /// <param name="propertyName">Name of the property on the collection's items to group by.</param>
        public EnhancedPropertyGroupDescription(string propertyName) : base(propertyName) { }
    }
}
