/*
 * Works out two rectangular sloped areas multiplied by Count: one through CalculateArea and one
 * through CalculateSubtractableArea. In each, one length is divided by the cosine of an angle and
 * multiplied by another length. Area caches CalculateArea in SealedArea unless Sealed is set.
 * Gutter and gable lists are created lazily by CreatePropertyList with Count as the size and a
 * Calculate method as the formula. Labels come from Extensions.GetLiteral.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Pultový vikýř
    /// </summary>
    [Serializable]
    public class PultovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IGutter, IGable
    {

        #region Roof

        #region Lengths

        /// <summary>
        /// Four zeros on first read. Indexes 0 and 1 feed CalculateArea and the side lengths, and
        /// indexes 2 and 3 feed CalculateSubtractableArea. A shorter assigned list causes
        /// ArgumentOutOfRangeException in those methods.
        /// </summary>
        private List<double> lengths;
        /// <summary>
        /// 0 - Gutter Length,
        /// 1 - Gable Left,
        /// 2 - Gable Right,
        /// 3 - Rood Width
        /// </summary>
        public override List<double> Lengths
        {
            get
            {
                return lengths ??
                    (lengths = new List<double>() { 0, 0, 0, 0 });
            }
            set { lengths = value; }
        }

        #endregion // Lengths

        #region Angles

        /// <summary>
        /// Index 0 slopes the CalculateArea rectangle and index 1 slopes the
        /// CalculateSubtractableArea one.
        /// </summary>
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

        /// <summary>
        /// While Sealed is false, every read recomputes the area and writes it into SealedArea.
        /// Assigning a value sets Sealed, so later reads return that value regardless of Lengths.
        /// </summary>
        public double Area
        {
            get
            {
                return !Sealed ? SealedArea = CalculateArea() : SealedArea;
            }
            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }

        private double SealedArea { get; set; }

        /// <summary>
        /// Lengths[0] times the sloped Lengths[1], multiplied by Count. Example: {3, 2} with
        /// Angles[0] = 60 gives 3 * (2 / 0.5) = 12, and with Count 2 the result is 24. Near 90
        /// degrees the cosine approaches zero and the area grows very large.
        /// </summary>
        public override double CalculateArea()
        {
            return Lengths[0] * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) * Count;
        }

        /// <summary>
        /// Lengths[3] times Lengths[2] sloped by Angles[1], multiplied by Count. Example: {_, _, 1,
        /// 2} with Angles[1] = 0 and Count 3 gives 2 * 1 * 3 = 6.
        /// </summary>
        public override double CalculateSubtractableArea()
        {
            return Lengths[3] * (Lengths[2] / Math.Cos(Angles[1].DegToRad())) * Count; ;
        }

        #endregion // Area

        #region Descriptions

        /// <summary>
        /// Filled on first read and cached until the setter replaces it.
        /// </summary>
        private List<string> descriptions;

        public override List<string> Descriptions
        {
            get
            {
                // Twelve entries: four length labels, five empty strings, two angle labels and a
                // final empty string.
                return descriptions ?? (descriptions = new List<string>() { 
                    Extensions.GetLiteral("RoofD1Gutter"),
                    Extensions.GetLiteral("RoofD2SimpleLength"),
                    Extensions.GetLiteral("RoofD3Length"),
                    Extensions.GetLiteral("RoofD4Width"), "", "", "", "", "",
                    Extensions.GetLiteral("RoofS1Angle"),
                    Extensions.GetLiteral("RoofS2RoofAngle"), "" });
            }
            set
            {
                descriptions = value;
            }
        }

        #endregion // Descriptions

        #region Calculation of single lengths

        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        /// <summary>
        /// Lengths[1] divided by the cosine of Angles[0], for example 2 / cos 60 = 4.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Lengths[1] / Math.Cos(Angles[0].DegToRad());
        }

        /// <summary>
        /// Reads Lengths[1] and Angles[0], the same inputs as CalculateGableLeft, so the two gables
        /// come out equal.
        /// </summary>
        public override double CalculateGableRight()
        {
            return Lengths[1] / Math.Cos(Angles[0].DegToRad());
        }


        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IGutter

        private List<SideBase> gutterProperty;
        /// <summary>
        /// Created on first read with Count entries and kept at that size until replaced, even if
        /// Count changes afterwards.
        /// </summary>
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

        /// <summary>
        /// Not initialised, so it stays null until assigned.
        /// </summary>
        public List<int> GutterCount { get; set; }

        /// <summary>
        /// Returns null on every read.
        /// </summary>
        public List<string> GutterSides { get { return null; } }

        #endregion // IGutter

        #region Interface IGable

        private List<SideBase> gableLeftProperty;
        /// <summary>
        /// Lazily created with Count entries, with CalculateGableLeft as its formula.
        /// </summary>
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
        /// <summary>
        /// Lazily created with Count entries, with CalculateGableRight as its formula.
        /// </summary>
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

        #endregion // Sides

        #region Title

        /// <summary>
        /// Looked up through GetLiteral on every read rather than cached.
        /// </summary>
        public override string Title
        {
            get
            {
                return Extensions.GetLiteral("BowWindowPultovy");
            }
        }

        #endregion // Title


        

    }
}
