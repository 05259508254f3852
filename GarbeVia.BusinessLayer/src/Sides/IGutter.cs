using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (triedao) uchováva informácie o odkvapových žľabov (gutters).
    /// </summary>
    public interface IGutter
    {
        /// <summary>
        /// Gets or sets the gutter count.
        /// </summary>
        /// <value>The gutter count.</value>
        List<int> GutterCount { get; set; }
        /// <summary>
        /// Gets the gutter sides.
        /// </summary>
        /// <value>The gutter sides.</value>
        List<string> GutterSides { get; }
        /// <summary>
        /// Gets or sets the gutter Property.
        /// </summary>
        /// <value>The gutter Property.</value>
        List<SideBase> GutterProperty { get; set; }

    }
}
