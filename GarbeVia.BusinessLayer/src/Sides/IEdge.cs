using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (triedao) uchováva informácie o okapových rohoch (edge).
    /// </summary>
    public interface IEdge
    {
        /// <summary>
        /// Gets or sets the edge count.
        /// </summary>
        /// <value>The edge count.</value>
        List<int> EdgeCount { get; set; }
        /// <summary>
        /// Gets the edge sides.
        /// </summary>
        /// <value>The edge sides.</value>
        List<string> EdgeSides { get; }
        /// <summary>
        /// Gets or sets the edge Property.
        /// </summary>
        /// <value>The edge Property.</value>
        List<SideBase> EdgeProperty { get; set; }

    }
}
