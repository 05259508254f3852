/*
 * Computes surface area and ridge, gutter, gable, valley and edge lengths for an L-shaped saddle
 * roof from eight horizontal Lengths and two pitch Angles. The area is split into four trapezoid
 * terms: the first two use Angles[0] and the last two use Angles[1]. Each sloped height is a
 * horizontal run divided by the cosine of its angle. Area caches and seals its value as the other
 * roof shapes do, and each Property list is created lazily from the matching Calculate method.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class SedlovaLRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable, IValley, IEdge
    {
        /// <summary>
        /// The calculations read all indices 0 through 7. Assigning null falls back to eight zeros,
        /// but a shorter list throws when it is indexed.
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
            // Each term is the sum of two parallel edges times a sloped height, halved. Here the
            // edges are Lengths[0] and Lengths[0] − Lengths[4], with Lengths[2] as the run.
            double area1 = (2 * Lengths[0] - Lengths[4]) * (Lengths[2] / Math.Cos(Angles[0].DegToRad())) / 2;
            double area2 = (Lengths[0] - Lengths[4] + Lengths[7]) * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) / 2;
            double area3 = (2 * Lengths[3] - Lengths[2]) * (Lengths[4] / Math.Cos(Angles[1].DegToRad())) / 2;
            double area4 = (Lengths[3] - Lengths[2] + Lengths[6]) * (Lengths[5] / Math.Cos(Angles[1].DegToRad())) / 2;
            // With Lengths {12, 4, 4, 10, 4, 4, 2, 2} and both angles 0, the terms are 40, 20, 32
            // and 16, for a total of 108. A Lengths[4] above 2 × Lengths[0] makes the first term
            // negative, and it is added as it is.
            return area1 + area2 + area3 + area4;
        }
        public override double CalculateRidgeLength()
        {
            // Two ridge pieces are joined: Lengths[0] shortened by Lengths[4], and Lengths[3]
            // shortened by Lengths[2]. The example values give 8 + 6 = 14.
            return Lengths[0] - Lengths[4] + (Lengths[3] - Lengths[2]);
        }
        public override double CalculateGutterLength()
        {
            // Adds two long eaves and two short ones: 12 + 10 + 2 + 2 = 26 with the example
            // values.
            return Lengths[0] + Lengths[3] + Lengths[6] + Lengths[7];
        }
        /// <summary>
        /// Each gable end joins one slope from each wing. The left end pairs Lengths[1] at
        /// Angles[0] with Lengths[4] at Angles[1], and the right end uses Lengths[2] and Lengths[5]
        /// in the same way.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return
                Lengths[1] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[4] / Math.Cos(Angles[1].DegToRad());
        }
        public override double CalculateGableRight()
        {
            return
                Lengths[2] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[5] / Math.Cos(Angles[1].DegToRad());
        }
        /// <summary>
        /// Takes the hypotenuse of the sloped run of Lengths[1] and the horizontal Lengths[5]. With
        /// the example values and angle 0 this is √(16 + 16) ≈ 5.657.
        /// </summary>
        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Lengths[1] / Math.Cos(Angles[0].DegToRad()), 2) + Math.Pow(Lengths[5], 2));
        }
        /// <summary>
        /// Same rule as CalculateValleys, applied to the sloped Lengths[2] and the horizontal
        /// Lengths[4], which gives ≈ 5.657 for the example.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[2] / Math.Cos(Angles[0].DegToRad()), 2) + Math.Pow(Lengths[4], 2));
        }

        public List<SideBase> RidgeProperty
        {
            // Created once on the first read from CalculateRidgeLength with count 1, and reused
            // until the setter replaces it. The Gutter, Gable, Edge and Valley lists work the same
            // way.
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
        public List<SideBase> EdgeProperty
        {
            get { return edgeProperty ?? (edgeProperty = this.CreatePropertyList<SideBase>(1, CalculateEdges, this)); }
            set { edgeProperty = value; }
        } private List<SideBase> edgeProperty;
        public List<int> EdgeCount { get; set; }
        /// <summary>
        /// As with every Sides getter here, this returns null, so consumers must check for null
        /// before iterating.
        /// </summary>
        public List<string> EdgeSides
        {
            get { return null; }
        }
        public List<SideBase> ValleyProperty
        {
            get { return valleyProperty ?? (valleyProperty = this.CreatePropertyList<SideBase>(1, CalculateValleys, this)); }
            set { valleyProperty = value; }
        } private List<SideBase> valleyProperty;
        public List<int> ValleyCount { get; set; }
        public List<string> ValleySides
        {
            get { return null; }
        }
    }
}
