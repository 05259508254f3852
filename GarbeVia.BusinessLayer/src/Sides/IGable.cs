using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Sides
{
    /// <summary>
    /// Rozhranie informujúce, že daný objekt (triedao) uchováva informácie o štítoch (gables).
    /// </summary>
    public interface IGable
    {
        /// <summary>
        /// Gets or sets the gable left count.
        /// </summary>
        /// <value>The gable left count.</value>
        List<int> GableLeftCount { get; set; }
        /// <summary>
        /// Gets or sets the gable right count.
        /// </summary>
        /// <value>The gable right count.</value>
        List<int> GableRightCount { get; set; }
        /// <summary>
        /// Gets the gable left sides.
        /// </summary>
        /// <value>The gable left sides.</value>
        List<string> GableLeftSides { get; }
        /// <summary>
        /// Gets the gable right sides.
        /// </summary>
        /// <value>The gable right sides.</value>
        List<string> GableRightSides { get; }
        /// <summary>
        /// Gets or sets the gable left Property.
        /// </summary>
        /// <value>The gable left Property.</value>
        List<SideBase> GableLeftProperty { get; set; }
        /// <summary>
        /// Gets or sets the gable right Property.
        /// </summary>
        /// <value>The gable right Property.</value>
        List<SideBase> GableRightProperty { get; set; }

    }
}
