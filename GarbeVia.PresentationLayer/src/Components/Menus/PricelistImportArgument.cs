using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Input of the price-list import worker: the XML file and the culture of its product names.
    /// </summary>
    public class PricelistImportArgument
    {
        public string FilePath { get; set; }

        public LocalizationCulture LocalizationCulture { get; set; }
    }
}
