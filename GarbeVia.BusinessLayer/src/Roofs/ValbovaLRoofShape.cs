/*
 * Computes area, ridge, gutter, valley and edge lengths from six lengths and four angles in
 * degrees. The formulas split the roof into two parts: one with width Lengths[2], pitch Angles[0]
 * and end angle Angles[3], the other with width Lengths[1], pitch Angles[1] and end angle
 * Angles[2]. Area recalculates on each read until assigned, which seals it. The ridge, gutter,
 * edge and valley property lists are created once on first read via CreatePropertyList with the
 * matching calculation.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class ValbovaLRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IValley, IEdge
    {
        /// <summary>
        /// Six default zeros cover Lengths[0] to Lengths[5], all of which enter the gutter sum.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0}); set => lengths = value; }
        public override List<double> Angles { get => angles ?? (angles = new List<double> { 0, 0, 0, 0 }); set => angles = value; }

        private List<double> lengths;
        private List<double> angles;

        public double Area
        {
            get
            {
                return Sealed ? SealedArea : SealedArea = CalculateArea();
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
            // Short side is the first part's ridge portion: Lengths[0] less half of Lengths[1]
            // less the end run set by Angles[3]; TrapezoidArea4 reuses it with Lengths[5] as its
            // other side.
            double TrapezoidArea1 =
                (Lengths[0] + (Lengths[0] - Lengths[1] / 2 - Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad()) / Math.Tan(Angles[3].DegToRad()))) *
                (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad())) / 2;
            // Outer slope of the wing spanned by Lengths[1]; its slope height uses that wing's
            // pitch Angles[1], as its inner slope TrapezoidArea3 does.
            double TrapezoidArea2 =
                (Lengths[3]+(Lengths[3] - Lengths[2] / 2 - Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad()) / Math.Tan(Angles[2].DegToRad()))) *
                (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad())) / 2;

            // End triangles of the two parts, each with its part's width as base and the rise
            // divided by sin of that part's end angle as slant height.
            double TriangleArea2 = Lengths[1]*(Lengths[1]/2*Math.Tan(Angles[1].DegToRad()))/Math.Sin(Angles[2].DegToRad()) / 2; 
            double TriangleArea3 = Lengths[2] * (Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Sin(Angles[3].DegToRad()) / 2;

            // TrapezoidArea3 shares TrapezoidArea2's ridge portion and slope height but takes
            // Lengths[4] as its other side.
            double TrapezoidArea3 = (Lengths[4] + (Lengths[3] - Lengths[2] / 2 - Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad()) / Math.Tan(Angles[2].DegToRad()))) *
                (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad())) / 2;
            double TrapezoidArea4 = (Lengths[5] + (Lengths[0] - Lengths[1] / 2 - Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad()) / Math.Tan(Angles[3].DegToRad()))) * 
                (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad())) / 2;

            return TrapezoidArea1+ TrapezoidArea2 + TriangleArea2 + TriangleArea3 + TrapezoidArea3+ TrapezoidArea4;
        }

        public override double CalculateRidgeLength()
        {
            // Sum of the two ridge portions the trapezoids use. Example Lengths {10, 4, 6, 12}
            // with every angle 45: (12-3-2)+(10-2-3)=7+5=12.
            return Lengths[3] - Lengths[2] / 2 - Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad()) / Math.Tan(Angles[2].DegToRad()) +
                Lengths[0] - Lengths[1] / 2 - Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad()) / Math.Tan(Angles[3].DegToRad());
        }

        public override double CalculateGutterLength()
        {
            return Lengths[0] + Lengths[1] + Lengths[2] + Lengths[3] + Lengths[4] + Lengths[5];
        }


        public override double CalculateValleys()
        {
            // A single valley from the slope depth of the Lengths[1] part and half of Lengths[2];
            // with Lengths[1]=4 and Lengths[2]=6 at 45°: √(2.83²+3²)=√17≈4.12.
            return Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + (Math.Pow(Lengths[2] / 2 , 2)));
        }

        public override double CalculateEdges()
        {
            // Same expression as CalculateValleys, so the valley length is counted again within
            // the edge total.
            double EdgeValley = Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + (Math.Pow(Lengths[2] / 2, 2)));

            // Two sloped edges at the Angles[2] end of the Lengths[1] part; Edge22 adds two at the
            // Angles[3] end of the Lengths[2] part.
            double Edge21 = 2 * Math.Sqrt(Math.Pow(Lengths[1] / 2 * (Math.Tan(Angles[1].DegToRad()) / Math.Sin(Angles[2].DegToRad())), 2) +
                Math.Pow(Lengths[1] / 2, 2));

            double Edge22 = 2 * Math.Sqrt(Math.Pow(Lengths[2] / 2 * (Math.Tan(Angles[0].DegToRad()) / Math.Sin(Angles[3].DegToRad())), 2) +
                Math.Pow(Lengths[2] / 2, 2));

            return EdgeValley + Edge21 + Edge22;
        }

        public List<SideBase> RidgeProperty
        {
            get => ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(1, this.CalculateRidgeLength, this));
            set => ridgeProperty = value;
        }

        public List<int> RidgeCount { get; set; }

        public List<string> RidgeSides
        {
            get
            {
                return null;
            }
        }

        public List<SideBase> GutterProperty
        {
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

        public List<SideBase> ValleyProperty
        {
            get => valleyProperty ?? (valleyProperty = this.CreatePropertyList<SideBase>(1, this.CalculateValleys, this));
            set => valleyProperty = value;
        }

        public List<int> ValleyCount { get; set; }

        public List<string> ValleySides
        {
            get
            {
                return null;
            }
        }

        private List<SideBase> ridgeProperty;
        private List<SideBase> gutterProperty;
        private List<SideBase> edgeProperty;
        private List<SideBase> valleyProperty;
    }
}
