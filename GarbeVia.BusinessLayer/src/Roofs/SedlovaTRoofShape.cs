/*
 * Computes surface area and ridge, gutter, gable and valley lengths for a T-shaped saddle roof
 * from eight horizontal Lengths and two pitch Angles. The area adds a rectangular main term, two
 * trapezoid terms at Angles[0] and a fourth term at Angles[1]. Each uses a horizontal run divided
 * by the cosine of its angle as the sloped height. Area caches and seals its value like the other
 * roof shapes, and the Property lists are built lazily from the Calculate methods.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class SedlovaTRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable, IValley
    {
        /// <summary>
        /// The calculations read all eight indices. A null assignment restores eight zeros, while a
        /// shorter list throws when indexed.
        /// </summary>
        public override List<double> Lengths
        {
            get { return lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0, 0, 0 }); }
            set { lengths = value; }
        } private List<double> lengths;
        public override List<double> Angles
        {
            get { return angles ?? (angles = new List<double> { 0, 0 }); }
            set { angles = value; }
        } private List<double> angles;

        public double Area
        {
            get { return Sealed ? SealedArea : SealedArea = CalculateArea(); }
            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }
        private double SealedArea { get; set; }
        public override double CalculateArea()
        {
            double area1 = Lengths[0] * (Lengths[2] / Math.Cos(Angles[0].DegToRad()));
            double area2 = (2 * Lengths[5] + Lengths[4]) * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) / 2;
            double area3 = (2 * Lengths[7] + Lengths[4]) * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) / 2;
            double area4 = (2 * Lengths[6] + Lengths[1]) * (Lengths[4] / Math.Cos(Angles[1].DegToRad()));
            // With Lengths {10, 3, 5, 6, 4, 2, 1, 2} and both angles 0, area1 = 50, area2 = (4 +
            // 4) × 3 / 2 = 12, area3 = 12 and area4 = (2 + 3) × 4 = 20, for a total of 94. Unlike
            // area2 and area3, area4 is not halved.
            return area1 + area2 + area3 + area4;
        }
        public override double CalculateRidgeLength()
        {
            // The example values give 10 + 6 − 5 = 11. A Lengths[2] larger than Lengths[0] +
            // Lengths[3] produces a negative ridge.
            return Lengths[0] + Lengths[3] - Lengths[2];
        }
        public override double CalculateGutterLength()
        {
            // Lengths[6] is counted twice: 10 + 2 × 1 + 2 + 2 = 16 with the example values.
            return Lengths[0] + 2 * Lengths[6] + Lengths[7] + Lengths[5];
        }
        /// <summary>
        /// Sums three sloped runs: Lengths[1] and Lengths[2] at Angles[0], and Lengths[4] at
        /// Angles[1]. This gives 3 + 5 + 4 = 12 at angle 0, and CalculateGableRight repeats the
        /// identical formula.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return
                Lengths[1] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[2] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[4] / Math.Cos(Angles[1].DegToRad());
        }
        public override double CalculateGableRight()
        {
            return
                Lengths[1] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[2] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[4] / Math.Cos(Angles[1].DegToRad());
        }
        public override double CalculateValleys()
        {
            // Doubles a single valley, the hypotenuse of the sloped Lengths[4] and the horizontal
            // Lengths[1]: 2 × √(16 + 9) = 10 with the example values.
            return 2 * Math.Sqrt(Math.Pow(Lengths[4] / Math.Cos(Angles[1].DegToRad()), 2) + Math.Pow(Lengths[1], 2));
        }

        public List<SideBase> RidgeProperty
        {
            // Built on the first read from CalculateRidgeLength with count 1, then kept until the
            // setter replaces it. Every other Property getter below repeats this pattern.
            get { return ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(1, CalculateRidgeLength, this)); }
            set { ridgeProperty = value; }
        } private List<SideBase> ridgeProperty;
        public List<int> RidgeCount { get; set; }
        public List<string> RidgeSides
        {
            get { return null; }
        }
        public List<SideBase> GutterProperty
        {
            get { return gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1, CalculateGutterLength, this)); }
            set { gutterProperty = value; }
        } private List<SideBase> gutterProperty;
        public List<int> GutterCount { get; set; }
        public List<string> GutterSides
        {
            get { return null; }
        }
        public List<SideBase> GableLeftProperty
        {
            get { return gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(1, CalculateGableLeft, this)); }
            set { gableLeftProperty = value; }
        } private List<SideBase> gableLeftProperty;
        public List<SideBase> GableRightProperty
        {
            get { return gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(1, CalculateGableRight, this)); }
            set { gableRightProperty = value; }
        } private List<SideBase> gableRightProperty;
        public List<int> GableLeftCount { get; set; }
        public List<int> GableRightCount { get; set; }
        public List<string> GableLeftSides
        {
            get { return null; }
        }
        public List<string> GableRightSides
        {
            get { return null; }
        }
        public List<SideBase> ValleyProperty
        {
            // Is given CalculateValleys, whose result already covers both valleys rather than one.
            get { return valleyProperty ?? (valleyProperty = this.CreatePropertyList<SideBase>(1, CalculateValleys, this)); }
            set { valleyProperty = value; }
        } private List<SideBase> valleyProperty;
        public List<int> ValleyCount { get; set; }
        public List<string> ValleySides
        {
            // Returns null, as do all the Sides getters in this class.
            get { return null; }
        }
    }
}
