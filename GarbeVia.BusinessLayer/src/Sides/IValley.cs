using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (triedao) uchováva informácie o spojovacích žľaboch (valleys).
    /// </summary>
    public interface IValley
    {
        /// <summary>
        /// Gets or sets the valley count.
        /// </summary>
        /// <value>The valley count.</value>
        List<int> ValleyCount { get; set; }
        /// <summary>
        /// Gets the valley sides.
        /// </summary>
        /// <value>The valley sides.</value>
        List<string> ValleySides { get; }
        /// <summary>
        /// Gets or sets the valley Property.
        /// </summary>
        /// <value>The valley Property.</value>
        List<SideBase> ValleyProperty { get; set; }

    }
}
