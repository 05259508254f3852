using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Gable dormer with side walls: two slopes pitched at Angles[0] with eaves Lengths[1] long on
    /// the side walls and a ridge Lengths[2] long that runs on into the main roof; Lengths[0] is
    /// the width of the gable front and Angles[1] the pitch of the main roof. The area it adds and
    /// the area it cuts from the main roof are both multiplied by Count.
    /// </summary>
    [Serializable]
    public class SedlovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IRidge, IGutter, IGable, IValley
    {

        #region Roof

        #region Lengths

        private List<double> lengths;
        /// <summary>
        /// 0 - Front Width,
        /// 1 - Eave Length,
        /// 2 - Ridge Length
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
            // Two slopes between eave and ridge over half the front width sloped by Angles[0]; for
            // example (2 + 3) × (2 / cos 0°) × Count 1 = 10.
            return (Lengths[1] + Lengths[2]) * (Lengths[0] / 2 / Math.Cos(Angles[0].DegToRad())) * Count;
        }

        public override double CalculateSubtractableArea()
        {
            // Cut-out in the main roof: the dormer footprint, front width times the mean of eave
            // and ridge length, sloped by the main roof pitch Angles[1], times Count.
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

        public override double CalculateRidgeLength()
        {
            return Lengths[2];
        }

        public override double CalculateGutterLength()
        {
            // Eaves along both side walls.
            return 2 * Lengths[1];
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
                return Extensions.GetLiteral("BowWindowSedlovy");
            }
        }

        #endregion // Title

    }
}
