using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Trapezoidal dormer: its roof face narrows from the front eave Lengths[0] to Lengths[2] where
    /// it meets the main roof, over the run Lengths[1] at the pitch Angles[0]; Angles[1] is the
    /// pitch of the main roof. The area it adds and the area it cuts from the main roof are both
    /// multiplied by Count.
    /// </summary>
    [Serializable]
    public class TrapezovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IGutter, IEdge
    {

        #region Roof

        #region Lengths

        private List<double> lengths;
        /// <summary>
        /// 0 - Gutter Width,
        /// 1 - Length,
        /// 2 - Top Width
        /// </summary>
        public override List<double> Lengths
        {
            get
            {
                return lengths ??
                    (lengths = new List<double>() { 0, 0, 0 });
            }
            set { lengths = value; }
        }

        #endregion // Lengths

        #region Angles

        private List<double> angles;
        public override List<double> Angles
        {
            get
            {
                return angles ??
                    (angles = new List<double>() { 0, 0 });
            }
            set { angles = value; }
        }

        #endregion // Angles

        #region Area

        public double Area
        {
            get
            {
                // After the setter seals the area, later changes to lengths, angles or Count no
                // longer affect it.
                return !Sealed ? SealedArea = CalculateArea() : SealedArea;
            }
            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }

        private double SealedArea { get; set; }

        public override double CalculateArea()
        {
            // Trapezoid of the two widths over the sloped run; for example (3 + 1) / 2 × (2 / cos
            // 0°) × Count 2 = 8.
            return (Lengths[0] + Lengths[2]) / 2 * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) * Count;
        }

        public override double CalculateSubtractableArea()
        {
            // Cut-out in the main roof: the same trapezoid in plan, sloped by the main roof pitch
            // Angles[1], times Count.
            return (Lengths[0] + Lengths[2]) / 2 * (Lengths[1] / Math.Cos(Angles[1].DegToRad())) * Count;
        }

        #endregion // Area

        #region Descriptions

        private List<string> descriptions;

        public override List<string> Descriptions
        {
            get
            {
                // Labels fill slots 0–5 for lengths and 9–11 for the angles; the empty strings
                // keep those positions fixed.
                return descriptions ?? (descriptions = new List<string>() { 
                    Extensions.GetLiteral("RoofD1WidthGutter"),
                    Extensions.GetLiteral("RoofD2Length"),
                    Extensions.GetLiteral("RoofD3Width"),
                    "", "", "", "", "", "",
                    Extensions.GetLiteral("RoofS1Angle"),
                    Extensions.GetLiteral("RoofS2RoofAngle"),
                    "" });
            }
            set
            {
                descriptions = value;
            }
        }

        #endregion // Descriptions

        #region Calculation of single lengths

        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        public override double CalculateEdges()
        {
            // The two slanted sides of the face, each the hypotenuse of half the width difference
            // and the sloped run; 3, 2, 1 at 0° give 2 × √5 = 4.472.
            return 2 * Math.Sqrt(Math.Pow((Lengths[0] - Lengths[2]) / 2, 2) + Math.Pow(Lengths[1] / Math.Cos(Angles[0].DegToRad()), 2));
        }

        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IGutter

        private List<SideBase> gutterProperty;
        public List<SideBase> GutterProperty
        {
            get
            {
                // The list holds Count entries, one per dormer, fixed at the first read.
                return gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateGutterLength), this));
            }
            set
            {
                gutterProperty = value;
            }
        }

        public List<int> GutterCount { get; set; }

        public List<string> GutterSides { get { return null; } }

        #endregion // IGutter

        #region Interface IEdge

        private List<SideBase> edgeProperty;
        public List<SideBase> EdgeProperty
        {
            get
            {
                return edgeProperty ?? (edgeProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateEdges), this));
            }
            set
            {
                edgeProperty = value;
            }
        }

        public List<int> EdgeCount { get; set; }

        public List<string> EdgeSides { get { return null; } }

        #endregion // IEdge

        #endregion // Sides

        #region Title

        public override string Title
        {
            get
            {
                return Extensions.GetLiteral("BowWindowTrapezovy");
            }
        }

        #endregion // Title

    }
}
