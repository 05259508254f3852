using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (triedao) uchováva informácie o hrebeňoch (ridges).
    /// </summary>
    public interface IRidge
    {
        /// <summary>
        /// Gets or sets the ridge count.
        /// </summary>
        /// <value>The ridge count.</value>
        List<int> RidgeCount { get; set; }
        /// <summary>
        /// Gets the ridge sides.
        /// </summary>
        /// <value>The ridge sides.</value>
        List<string> RidgeSides { get; }
        /// <summary>
        /// Gets or sets the ridge Property.
        /// </summary>
        /// <value>The ridge Property.</value>
        List<SideBase> RidgeProperty { get; set; }

    }
}
