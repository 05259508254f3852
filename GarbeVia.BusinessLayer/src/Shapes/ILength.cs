using GarbeVia.BusinessLayer.Calculables;
using System.Collections.Generic;

namespace GarbeVia.BusinessLayer.Shapes
{
    /// <summary>
    /// Rozhranie pre tvary (shapes), ktoré obsahujú vlastnosť pre uchovanie viacero dĺžkových meraní a ktoré sa
    /// považujú za správne dokonfigurované.
    /// </summary>
    public interface ILength : IAreaCalculable
    {
        /// <summary>
        /// Collection of all lengths.
        /// </summary>
        List<double> Lengths { get; set; }

        /// <summary>
        /// Number of lengths.
        /// </summary>
        int LengthCount { get; }

        /// <summary>
        /// Sides of this shape.
        /// </summary>
        List<string> Sides { get; }

    }

}
