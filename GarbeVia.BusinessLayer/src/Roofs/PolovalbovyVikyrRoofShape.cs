using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Half-hipped dormer: a gable dormer (front Lengths[0], side eaves Lengths[1], ridge
    /// Lengths[2] measured from the gable front) whose gable carries a half hip Lengths[3] wide and
    /// Lengths[4] deep, pitched at Angles[2]. Angles[0] pitches the slopes and Angles[1] is the
    /// pitch of the main roof. The area it adds and the area it cuts from the main roof are both
    /// multiplied by Count.
    /// </summary>
    [Serializable]
    public class PolovalbovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IRidge, IGutter, IGable, IEdge, IValley
    {

        #region Roof

        #region Lengths

        private List<double> lengths;
        /// <summary>
        /// 0 - Front Width,
        /// 1 - Eave Length,
        /// 2 - Ridge Length,
        /// 3 - Hip Width,
        /// 4 - Hip Depth
        /// </summary>
        public override List<double> Lengths
        {
            get
            {
                return lengths ??
                    (lengths = new List<double>() { 0, 0, 0, 0, 0 });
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
                    (angles = new List<double>() { 0, 0, 0 });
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
            // The gable dormer's slopes, less the hip footprint at the slope pitch, plus the hip
            // at its own pitch, as in PolovalbovaClassicRoofShape; with all pitches 0 the hip
            // changes nothing.
            return ((Lengths[1] + Lengths[2]) * (Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad())) - Lengths[3] * Lengths[4] / 2 / Math.Cos(Angles[0].DegToRad()) + Lengths[3] * Lengths[4] / 2 / Math.Cos(Angles[2].DegToRad())) * Count;
        }

        public override double CalculateSubtractableArea()
        {
            // Cut-out in the main roof: the footprint of the gable dormer, sloped by the main roof
            // pitch Angles[1], times Count.
            return Lengths[0] * (Lengths[1] + Lengths[2]) / 2 / Math.Cos(Angles[1].DegToRad()) * Count;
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
                    Extensions.GetLiteral("RoofD1Width"),
                    Extensions.GetLiteral("RoofD2Length"),
                    Extensions.GetLiteral("RoofD3Length"),
                    Extensions.GetLiteral("RoofD4Width"),
                    Extensions.GetLiteral("RoofD5Length"),
                    "", "", "", "",
                    Extensions.GetLiteral("RoofS1Angle"),
                    Extensions.GetLiteral("RoofS2RoofAngle"),
                    Extensions.GetLiteral("RoofS3HipAngle") });
            }
            set
            {
                descriptions = value;
            }
        }

        #endregion // Descriptions

        #region Calculation of single lengths

        public override double CalculateRidgeLength()
        {
            // The half hip shortens the ridge by its depth.
            return Lengths[2] - Lengths[4];
        }

        public override double CalculateGutterLength()
        {
            // Eaves along both side walls; the lower gable carries none.
            return 2 * Lengths[1];
        }

        public override double CalculateGableLeft()
        {
            // The lower gable rake rises over half the width left beside the hip.
            return (Lengths[0] - Lengths[3]) / 2 / Math.Cos(Angles[0].DegToRad());
        }

        public override double CalculateGableRight()
        {
            return (Lengths[0] - Lengths[3]) / 2 / Math.Cos(Angles[0].DegToRad());
        }

        public override double CalculateEdges()
        {
            // Two hips, each the hypotenuse of half the hip width and the sloped hip depth.
            return 2 * Math.Sqrt(Math.Pow(Lengths[3] / 2, 2) + Math.Pow(Lengths[4] / Math.Cos(Angles[2].DegToRad()), 2));
        }

        public override double CalculateValleys()
        {
            // Each slope meets the main roof along a valley from the end of its eave to the end of
            // the ridge.
            return 2 * Math.Sqrt(Math.Pow(Lengths[2] - Lengths[1], 2) + Math.Pow(Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad()), 2));
        }

        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IRidge

        private List<SideBase> ridgeProperty;
        public List<SideBase> RidgeProperty
        {
            get
            {
                // The list holds Count entries, one per dormer, fixed at the first read.
                return ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateRidgeLength), this));
            }
            set
            {
                ridgeProperty = value;
            }
        }

        public List<int> RidgeCount { get; set; }

        public List<string> RidgeSides { get { return null; } }

        #endregion // IRidge

        #region Interface IGutter

        private List<SideBase> gutterProperty;
        public List<SideBase> GutterProperty
        {
            get
            {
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

        #region Interface IGable

        private List<SideBase> gableLeftProperty;
        public List<SideBase> GableLeftProperty
        {
            get
            {
                return gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateGableLeft), this));
            }
            set
            {
                gableLeftProperty = value;
            }
        }

        private List<SideBase> gableRightProperty;
        public List<SideBase> GableRightProperty
        {
            get
            {
                return gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateGableRight), this));
            }
            set
            {
                gableRightProperty = value;
            }
        }

        public List<int> GableLeftCount { get; set; }

        public List<int> GableRightCount { get; set; }

        public List<string> GableLeftSides { get { return null; } }

        public List<string> GableRightSides { get { return null; } }

        #endregion // IGable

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

        #region Interface IValley

        private List<SideBase> valleyProperty;
        public List<SideBase> ValleyProperty
        {
            get
            {
                return valleyProperty ?? (valleyProperty = this.CreatePropertyList<SideBase>(Count,
                    new CalculationFormula(CalculateValleys), this));
            }
            set
            {
                valleyProperty = value;
            }
        }

        public List<int> ValleyCount { get; set; }

        public List<string> ValleySides { get { return null; } }

        #endregion // IValley

        #endregion // Sides

        #region Title

        public override string Title
        {
            get
            {
                return Extensions.GetLiteral("BowWindowPolovalbovy");
            }
        }

        #endregion // Title

    }
}
