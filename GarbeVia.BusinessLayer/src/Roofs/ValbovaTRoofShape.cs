/*
 * Computes area, ridge, gutter, valley and edge lengths from seven lengths and four angles in
 * degrees. A main part of length Lengths[0] and width Lengths[2] uses pitch Angles[0], with
 * Angles[3] at both of its ends. A second part of width Lengths[1] uses pitch Angles[1] and end
 * angle Angles[2]. Area recalculates on each read until assigned, which seals it. The four
 * property lists are built once through CreatePropertyList.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class ValbovaTRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IValley, IEdge
    {
        /// <summary>
        /// Seven default zeros cover Lengths[0] to Lengths[6], the highest index read by the gutter
        /// sum.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0, 0 }); set => lengths = value; }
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
            // TrapezoidArea1 and TrapezoidArea3 both use slope height Lengths[2]/2/cos(Angles[0]);
            // TrapezoidArea3 takes as its short side the main ridge, shortened by the end run at
            // both ends.
            double TrapezoidArea1 =
                (Lengths[0] + (Lengths[0] - Lengths[1] / 2 - Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad()) / Math.Tan(Angles[3].DegToRad()))) * Lengths[2] / 2 /
                Math.Cos(Angles[0].DegToRad()) / 2;
            double TriangleArea1 = Lengths[2] * (Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Sin(Angles[3].DegToRad());

            double TriangleArea3 = Lengths[1] * (Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad())) / Math.Sin(Angles[2].DegToRad()) / 2;
            // Short side is the second part's ridge: Lengths[3] less half of Lengths[2] less its
            // own end run; Lengths[4] is the other side.
            double TrapezoidArea2 =
                (Lengths[4] + (Lengths[3] - Lengths[2] / 2 - Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad()) / Math.Tan(Angles[2].DegToRad()))) *
                (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()));
            double TrapezoidArea3 = (Lengths[0] + (Lengths[0] - 2 * (Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Tan(Angles[3].DegToRad()))) *
                (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad())) / 2;

            // Lengths[1] times the main part's slope height, halved; it is the only term
            // subtracted from the total.
            double Rect1 = Lengths[1] * Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad()) / 2;

            return TrapezoidArea1 + TriangleArea1 + TriangleArea3 +
                TrapezoidArea3 - Rect1 + TrapezoidArea2;
        }

        public override double CalculateRidgeLength()
        {
            // Main ridge plus the second part's ridge. Example Lengths {12, 4, 6, 10} with all
            // angles 45: (12-2*3)+(10-3-2)=6+5=11.
            return Lengths[0] - 2 * (Lengths[2] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Tan(Angles[3].DegToRad())
                + (Lengths[3] - Lengths[2] / 2 - Lengths[1] / 2 * Math.Tan(Angles[1].DegToRad()) / Math.Tan(Angles[2].DegToRad()));
        }

        public override double CalculateGutterLength()
        {
            // Lengths[2] and Lengths[4] count twice, while Lengths[3] does not enter the gutter
            // sum.
            return Lengths[0] + 2 * Lengths[2] + 2 * Lengths[4] + Lengths[5] + Lengths[1] + Lengths[6];
        }

        public override double CalculateValleys()
        {
            // Two equal valleys, each from the slope depth of the Lengths[1] part and half of
            // Lengths[2]; with 4 and 6 at 45° the total is 2·√17≈8.25.
            return 2 *
                Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + Math.Pow(Lengths[2] / 2 , 2));
        }

        public override double CalculateEdges()
        {
            double Edge21 = 2 * Math.Sqrt(Math.Pow(Lengths[1] / 2 * (Math.Tan(Angles[1].DegToRad()) / Math.Sin(Angles[2].DegToRad())), 2) +
                Math.Pow(Lengths[1] / 2, 2));

            // Four edges because Angles[3] ends both sides of the main part; at 45° with
            // Lengths[2]=6 each is √27≈5.20, total ≈20.78.
            double Edge22 = 4 * Math.Sqrt(Math.Pow(Lengths[2] / 2 * (Math.Tan(Angles[0].DegToRad()) / Math.Sin(Angles[3].DegToRad())), 2) +
                Math.Pow(Lengths[2] / 2, 2));

            return Edge21 + Edge22;
        }

        public List<SideBase> RidgeProperty
        {
            // Built on first read and then kept; assigning null makes the next read build a new
            // list.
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
