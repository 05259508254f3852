using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Tent roof on a rectangle: four triangular faces meet in one apex, so there is no ridge.
    /// Lengths[0] and Lengths[1] are the sides of the rectangle; Angles[0] is the pitch of the two
    /// faces over the long sides Lengths[0], which fixes the apex height and so the pitch of the
    /// other two faces.
    /// </summary>
    [Serializable]
    public class StanovaClassicRoofShape : RoofBase, IAreaCalculable, IGutter, IEdge
    {
        /// <summary>
        /// A fresh instance gets zero-filled lists so the formulas can index them; lists assigned
        /// later must hold at least two lengths and one angle.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0 }); set => lengths = value; }
        public override List<double> Angles { get => angles ?? (angles = new List<double> { 0 }); set => angles = value; }

        private List<double> lengths;
        private List<double> angles;

        public double Area
        {
            get
            {
                // Until a value is assigned, every read recalculates and caches the result; after
                // an assignment the entered value is returned.
                return Sealed ? SealedArea : SealedArea = CalculateArea();
            }

            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }

        private double SealedArea { get; set; }

        /// <summary>
        /// The apex stands half of Lengths[1] times tan(Angles[0]) above the eaves. Each face is a
        /// triangle over one side; its slope height is the hypotenuse of the apex height and half
        /// of the other side. Example: 8 by 6 at 45° gives a height of 3, long faces 2 × 8 × 4.243
        /// / 2 = 33.941 and short faces 2 × 6 × 5 / 2 = 30, together 63.941.
        /// </summary>
        public override double CalculateArea()
        {
            double height = Lengths[1] / 2 * Math.Tan(Angles[0].DegToRad());

            double LongFaces = Lengths[0] * (Lengths[1] / 2 / Math.Cos(Angles[0].DegToRad()));
            double ShortFaces = Lengths[1] * Math.Sqrt(Math.Pow(height, 2) + Math.Pow(Lengths[0] / 2, 2));

            return LongFaces + ShortFaces;
        }

        public override double CalculateGutterLength()
        {
            // Eaves run around the whole rectangle, so 8 by 6 gives 28.
            return 2 * (Lengths[0] + Lengths[1]);
        }

        public override double CalculateEdges()
        {
            // Four hips from the corners to the apex, each the diagonal of half of both sides and
            // the apex height: 4 × √(16 + 9 + 9) = 23.324 for 8 by 6 at 45°.
            double height = Lengths[1] / 2 * Math.Tan(Angles[0].DegToRad());

            return 4 * Math.Sqrt(Math.Pow(Lengths[0] / 2, 2) + Math.Pow(Lengths[1] / 2, 2) + Math.Pow(height, 2));
        }

        public List<SideBase> GutterProperty
        {
            // Created lazily from CalculateGutterLength; the formula follows later changes to the
            // lengths until the shape is sealed.
            get => gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1, this.CalculateGutterLength, this));
            set => gutterProperty = value;
        }

        public List<int> GutterCount { get; set; }

        public List<string> GutterSides
        {
            get
            {
                return null;
            }
        }

        public List<SideBase> EdgeProperty
        {
            get => edgeProperty ?? (edgeProperty = this.CreatePropertyList<SideBase>(1, this.CalculateEdges, this));
            set => edgeProperty = value;
        }

        public List<int> EdgeCount { get; set; }

        public List<string> EdgeSides
        {
            get
            {
                return null;
            }
        }

        private List<SideBase> gutterProperty;
        private List<SideBase> edgeProperty;
    }
}
