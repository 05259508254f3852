using System.Collections.Generic;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (trieda) uchováva informácie o doskách (board).
    /// </summary>
    public interface IBoard
    {
        /// <summary>
        /// Gets or sets the board count.
        /// </summary>
        /// <value>The board count.</value>
        List<int> BoardCount { get; set; }
        /// <summary>
        /// Gets the board sides.
        /// </summary>
        /// <value>The board sides.</value>
        List<string> BoardSides { get; }
        /// <summary>
        /// Gets or sets the board Property.
        /// </summary>
        /// <value>The board Property.</value>
        List<SideBase> BoardProperty { get; set; }

    }
}
