/*
 * Gives the area of a flat rectangle, two lengths multiplied together and by Count, through
 * CalculateSubtractableArea, with no angle or cosine involved. Lengths and Descriptions are filled
 * on first read and cached, and Title is looked up on each read.
 */
using System;
using System.Collections.Generic;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class RectangularCutShape : RoofBase, Calculables.IAreaCalculable
    {
        #region Roof

        #region Lengths

        /// <summary>
        /// Two zeros on first read. CalculateSubtractableArea reads both indexes, so an assigned
        /// list needs at least two entries.
        /// </summary>
        private List<double> lengths;
        public override List<double> Lengths
        {
            get
            {
                return lengths ??
                    (lengths = new List<double>() { 0, 0 });
            }
            set { lengths = value; }
        }

        #endregion // Lengths

        #region Area

        /// <summary>
        /// A plain stored value, independent of Lengths. Nothing here sets it from
        /// CalculateSubtractableArea.
        /// </summary>
        public double Area { get; set; }

        /// <summary>
        /// Example: Lengths {1.2, 0.8} with Count 2 gives 1.92. A Count of 0 gives 0.
        /// </summary>
        public override double CalculateSubtractableArea()
        {
            return Lengths[0] * Lengths[1] * Count;
        }

        #endregion // Area

        #endregion // Roof

        #region Descriptions

        private List<string> descriptions;

        public override List<string> Descriptions
        {
            get
            {
                // Twelve entries, with only the first two labelled.
                return descriptions ?? (descriptions = new List<string>() { 
                    Extensions.GetLiteral("RoofD1Width"),
                    Extensions.GetLiteral("RoofD2Length"),
                    "", "", "", "", "", "", "", "", "", "" });
            }
            set
            {
                descriptions = value;
            }
        }

        #endregion // Descriptions

        #region Title

        public override string Title
        {
            get
            {
                return Extensions.GetLiteral("BowWindowRectangularCut");
            }
        }

        #endregion // Title

        
    }
}
