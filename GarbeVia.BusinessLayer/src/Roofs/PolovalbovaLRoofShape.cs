using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// L-plan half-hipped roof. The outline follows ValbovaLRoofShape: Lengths[0] and [3] are the
    /// outer lengths of the two wings, [2] and [1] their widths, [5] and [4] their inner eaves;
    /// Lengths[6] is the hip width and [7] the hip depth of the half hip at each free wing end.
    /// Angles[0] and [3] are the main and hip pitch of the wing spanned by Lengths[2], Angles[1]
    /// and [2] those of the other wing.
    /// </summary>
    [Serializable]
    public class PolovalbovaLRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable, IValley, IEdge
    {
        /// <summary>
        /// Lists assigned from outside must keep eight lengths and four angles, because every
        /// formula indexes them directly.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0, 0, 0 }); set => lengths = value; }
        public override List<double> Angles { get => angles ?? (angles = new List<double> { 0, 0, 0, 0 }); set => angles = value; }

        private List<double> lengths;
        private List<double> angles;

        public double Area
        {
            get
            {
                // Reads recompute until Area is set; after that the entered value is always
                // returned.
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
            // The four slopes of a gable L, each ridge running from the free end to the junction
            // at half the other wing's width. With all pitches 0 and 10, 6, 6, 8, 2, 4 the slopes
            // give 25.5 + 16.5 + 19.5 + 10.5 = 72, the plan area.
            double OuterAreaA = (Lengths[0] + (Lengths[0] - Lengths[1] / 2)) * (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad())) / 2;
            double InnerAreaA = (Lengths[5] + (Lengths[0] - Lengths[1] / 2)) * (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad())) / 2;
            double OuterAreaB = (Lengths[3] + (Lengths[3] - Lengths[2] / 2)) * (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad())) / 2;
            double InnerAreaB = (Lengths[4] + (Lengths[3] - Lengths[2] / 2)) * (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad())) / 2;

            // Each half hip takes its triangular footprint from the wing's slopes and lays it at
            // the hip pitch, as in PolovalbovaClassicRoofShape.
            double HipA = Lengths[6] * Lengths[7] / 2 / Math.Cos(Angles[3].DegToRad()) - Lengths[6] * Lengths[7] / 2 / Math.Cos(Angles[0].DegToRad());
            double HipB = Lengths[6] * Lengths[7] / 2 / Math.Cos(Angles[2].DegToRad()) - Lengths[6] * Lengths[7] / 2 / Math.Cos(Angles[1].DegToRad());

            return OuterAreaA + InnerAreaA + OuterAreaB + InnerAreaB + HipA + HipB;
        }

        public override double CalculateRidgeLength()
        {
            // Both wing ridges from the junction to the half hip, which shortens each by the hip
            // depth: (10 - 3 - 1) + (8 - 3 - 1) = 10.
            return Lengths[0] - Lengths[1] / 2 - Lengths[7] + Lengths[3] - Lengths[2] / 2 - Lengths[7];
        }

        public override double CalculateGutterLength()
        {
            // Eaves along the four long sides and the bases of the two hips; the lower gables
            // carry no gutter.
            return Lengths[0] + Lengths[3] + Lengths[4] + Lengths[5] + 2 * Lengths[6];
        }

        /// <summary>
        /// As in SedlovaLRoofShape, each side takes one rake of every gable end: the lower gable
        /// rises from the eave to the base of the hip, so its run is half of the width left
        /// beside the hip.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return
                (Lengths[2] - Lengths[6]) / 2 / Math.Cos(Angles[0].DegToRad()) +
                (Lengths[1] - Lengths[6]) / 2 / Math.Cos(Angles[1].DegToRad());
        }

        public override double CalculateGableRight()
        {
            return
                (Lengths[2] - Lengths[6]) / 2 / Math.Cos(Angles[0].DegToRad()) +
                (Lengths[1] - Lengths[6]) / 2 / Math.Cos(Angles[1].DegToRad());
        }

        public override double CalculateValleys()
        {
            // A single valley at the inside corner, from the wing half-widths, as in
            // ValbovaLRoofShape.
            return Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + Math.Pow(Lengths[2] / 2, 2));
        }

        public override double CalculateEdges()
        {
            // The hip at the outer corner mirrors the valley; each half hip adds two hips, the
            // hypotenuse of half the hip width and the sloped hip depth.
            double EdgeCorner = Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + Math.Pow(Lengths[2] / 2, 2));

            double EdgeA = 2 * Math.Sqrt(Math.Pow(Lengths[6] / 2, 2) + Math.Pow(Lengths[7] / Math.Cos(Angles[3].DegToRad()), 2));
            double EdgeB = 2 * Math.Sqrt(Math.Pow(Lengths[6] / 2, 2) + Math.Pow(Lengths[7] / Math.Cos(Angles[2].DegToRad()), 2));

            return EdgeCorner + EdgeA + EdgeB;
        }

        public List<SideBase> RidgeProperty
        {
            // Built on first read; later changes to Lengths or Angles reach it through the
            // formula until the shape is sealed.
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

        public List<SideBase> GableLeftProperty
        {
            get => gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(1, this.CalculateGableLeft, this));
            set => gableLeftProperty = value;
        }

        public List<SideBase> GableRightProperty
        {
            get => gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(1, this.CalculateGableRight, this));
            set => gableRightProperty = value;
        }

        public List<int> GableLeftCount { get; set; }

        public List<int> GableRightCount { get; set; }

        public List<string> GableLeftSides
        {
            get
            {
                return null;
            }
        }

        public List<string> GableRightSides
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
        private List<SideBase> gableLeftProperty;
        private List<SideBase> gableRightProperty;
        private List<SideBase> edgeProperty;
        private List<SideBase> valleyProperty;
    }
}
