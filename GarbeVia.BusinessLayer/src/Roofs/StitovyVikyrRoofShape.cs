using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Gable dormer without side walls: its two slopes, pitched at Angles[0], run from the ridge
    /// Lengths[1] down onto the main roof, so each slope is a triangle and there are no eaves.
    /// Lengths[0] is the width of the triangular front; Angles[1] is the pitch of the main roof.
    /// The area it adds and the area it cuts from the main roof are both multiplied by Count.
    /// </summary>
    [Serializable]
    public class StitovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IRidge, IGable, IValley
    {

        #region Roof

        #region Lengths

        private List<double> lengths;
        /// <summary>
        /// 0 - Front Width,
        /// 1 - Ridge Length
        /// </summary>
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
            // Two triangles of the ridge length over half the front width sloped by Angles[0]; for
            // example 3 × (2 / cos 0°) × Count 1 = 6.
            return Lengths[1] * (Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad())) * Count;
        }

        public override double CalculateSubtractableArea()
        {
            // Cut-out in the main roof: the triangular footprint of front width by ridge length,
            // sloped by the main roof pitch Angles[1], times Count.
            return Lengths[0] * Lengths[1] / 2 / Math.Cos(Angles[1].DegToRad()) * Count;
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
                    "", "", "", "", "", "", "",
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

        public override double CalculateRidgeLength()
        {
            return Lengths[1];
        }

        public override double CalculateGableLeft()
        {
            return Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad());
        }

        public override double CalculateGableRight()
        {
            // The front gable is symmetric, so the right rake equals the left one.
            return Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad());
        }

        public override double CalculateValleys()
        {
            // Each slope meets the main roof along a valley from the front corner to the back end
            // of the ridge; 4 and 3 at 0° give 2 × √13 = 7.211.
            return 2 * Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad()), 2));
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
                return Extensions.GetLiteral("BowWindowStitovy");
            }
        }

        #endregion // Title

    }
}
