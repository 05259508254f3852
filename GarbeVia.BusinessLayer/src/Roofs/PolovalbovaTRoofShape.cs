using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// T-plan half-hipped roof. The outline follows ValbovaTRoofShape: a main body Lengths[0] long
    /// and Lengths[2] wide, a wing Lengths[1] wide whose ridge reaches Lengths[3] from the main
    /// body's back eave, wing side eaves Lengths[4] and front eaves Lengths[5] and [6] beside the
    /// wing; Lengths[7] is the hip width and [8] the hip depth of the half hip at each of the three
    /// free ends. Angles[0] and [3] are the main and hip pitch of the main body, Angles[1] and [2]
    /// those of the wing.
    /// </summary>
    [Serializable]
    public class PolovalbovaTRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable, IValley, IEdge
    {
        /// <summary>
        /// Assigned lists must provide nine lengths and four angles.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0, 0, 0, 0 }); set => lengths = value; }
        public override List<double> Angles { get => angles ?? (angles = new List<double> { 0, 0, 0, 0 }); set => angles = value; }

        private List<double> lengths;
        private List<double> angles;

        public double Area
        {
            get
            {
                // Returns the entered value once set; otherwise it recalculates and caches on
                // every read.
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
            // Both main slopes in full, less the triangle of the front slope that the wing covers
            // between its valleys, plus both wing slopes from the wing eave up to the main ridge.
            // With all pitches 0 and 12, 4, 6, 10, 4, 4, 4: 72 - 6 + 22 = 88, the plan area.
            double MainArea = 2 * Lengths[0] * (Lengths[2] / 2 / Math.Cos(Angles[0].DegToRad()));
            double CoveredArea = Lengths[1] * (Lengths[2] / 2) / Math.Cos(Angles[0].DegToRad()) / 2;
            double WingArea = (Lengths[4] + (Lengths[3] - Lengths[2] / 2)) * (Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()));

            // Each half hip takes its triangular footprint from the slopes and lays it at the hip
            // pitch: two on the main body, one on the wing.
            double HipsMain = 2 * (Lengths[7] * Lengths[8] / 2 / Math.Cos(Angles[3].DegToRad()) - Lengths[7] * Lengths[8] / 2 / Math.Cos(Angles[0].DegToRad()));
            double HipWing = Lengths[7] * Lengths[8] / 2 / Math.Cos(Angles[2].DegToRad()) - Lengths[7] * Lengths[8] / 2 / Math.Cos(Angles[1].DegToRad());

            return MainArea - CoveredArea + WingArea + HipsMain + HipWing;
        }

        public override double CalculateRidgeLength()
        {
            // Main ridge shortened by a hip depth at both ends, plus the wing ridge from the main
            // ridge to its half hip: 12 - 2 + (10 - 3 - 1) = 16.
            return Lengths[0] - 2 * Lengths[8] + (Lengths[3] - Lengths[2] / 2 - Lengths[8]);
        }

        public override double CalculateGutterLength()
        {
            // Back eave, the two front eaves, both wing side eaves and the bases of the three
            // hips.
            return Lengths[0] + Lengths[5] + Lengths[6] + 2 * Lengths[4] + 3 * Lengths[7];
        }

        /// <summary>
        /// As in SedlovaTRoofShape, each side takes one rake of every gable end: two of the main
        /// body and one of the wing, each rising over half the width left beside the hip.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return
                2 * (Lengths[2] - Lengths[7]) / 2 / Math.Cos(Angles[0].DegToRad()) +
                (Lengths[1] - Lengths[7]) / 2 / Math.Cos(Angles[1].DegToRad());
        }

        public override double CalculateGableRight()
        {
            return
                2 * (Lengths[2] - Lengths[7]) / 2 / Math.Cos(Angles[0].DegToRad()) +
                (Lengths[1] - Lengths[7]) / 2 / Math.Cos(Angles[1].DegToRad());
        }

        public override double CalculateValleys()
        {
            // The wing meets the main roof in two symmetrical valleys, as in ValbovaTRoofShape.
            return 2 *
                Math.Sqrt(Math.Pow(Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()), 2) + Math.Pow(Lengths[2] / 2, 2));
        }

        public override double CalculateEdges()
        {
            // Two hips per half hip: four on the main body, two on the wing.
            double EdgeMain = 4 * Math.Sqrt(Math.Pow(Lengths[7] / 2, 2) + Math.Pow(Lengths[8] / Math.Cos(Angles[3].DegToRad()), 2));
            double EdgeWing = 2 * Math.Sqrt(Math.Pow(Lengths[7] / 2, 2) + Math.Pow(Lengths[8] / Math.Cos(Angles[2].DegToRad()), 2));

            return EdgeMain + EdgeWing;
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
