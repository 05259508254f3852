/*
 * Works out the area and edge lengths of a roof face from two lengths and one angle. The second
 * length is divided by the cosine of the angle, and the first length is used unchanged. Area
 * returns CalculateArea's result and keeps a copy in SealedArea until Sealed is set. After that it
 * returns the stored value. Each side list for gutter, gables and board is built on first read by
 * CreatePropertyList, which receives one of the Calculate methods as a CalculationFormula delegate
 * along with this object.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class PultovaClassicRoofShape : RoofBase, Calculables.IAreaCalculable, IGutter, IGable, IBoard
    {

        #region Roof

        #region Lengths

        /// <summary>
        /// Null until Lengths is first read. The getter then fills it with two zeros, so index 0
        /// and index 1 always exist on a fresh object. A list assigned through the setter with
        /// fewer than two entries makes the Calculate methods throw ArgumentOutOfRangeException.
        /// </summary>
        private List<double> lengths;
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

        /// <summary>
        /// Created on first read as a single zero, which is the only angle the calculations read
        /// (index 0).
        /// </summary>
        private List<double> angles;
        public override List<double> Angles
        {
            get
            {
                return angles ??
                    (angles = new List<double>() { 0 });
            }
            set { angles = value; }
        }

        #endregion // Angles

        #region Area

        /// <summary>
        /// While Sealed is false, every read recomputes the area and also writes it into
        /// SealedArea. Setting the property turns Sealed on, so later reads return the assigned
        /// value and ignore changes to Lengths or Angles.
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
        /// The second length is converted to a sloped length through the angle, then multiplied by
        /// the first. Example: Lengths {5, 4} with Angles {60} gives cos 0.5, so 5 * (4 / 0.5) =
        /// 40. With all zeros the result is 0, since cos 0 is 1.
        /// </summary>
        public override double CalculateArea()
        {
            return Lengths[0] * (Lengths[1] / Math.Cos(Angles[0].DegToRad()));
        }

        #endregion // Area

        #region Calculation of single lengths

        public override double CalculateBoard()
        {
            return Lengths[0];
        }

        /// <summary>
        /// Board and gutter both equal Lengths[0] unchanged.
        /// </summary>
        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        /// <summary>
        /// Sloped length from Lengths[1] and Angles[0], for example 4 / cos 60 = 8. Near 90 degrees
        /// the cosine approaches zero and the result grows very large.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Lengths[1] / Math.Cos(Angles[0].DegToRad());
        }

        /// <summary>
        /// Uses the same inputs as CalculateGableLeft, so both gable lengths are always equal.
        /// </summary>
        public override double CalculateGableRight()
        {
            return Lengths[1] / Math.Cos(Angles[0].DegToRad());
        }

        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IGutter

        /// <summary>
        /// Built on first read with a count of 1 and CalculateGutterLength as its formula, then
        /// kept until the setter replaces it.
        /// </summary>
        private List<SideBase> gutterProperty;
        public List<SideBase> GutterProperty
        {
            get
            {
                return gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1,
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

        /// <summary>
        /// Same lazy construction as gutterProperty, with CalculateGableLeft as the formula.
        /// </summary>
        private List<SideBase> gableLeftProperty;
        public List<SideBase> GableLeftProperty
        {
            get
            {
                return gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(1,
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
                return gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(1,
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

        #region Interface IBoard

        /// <summary>
        /// Built lazily with a count of 1 and CalculateBoard as its formula.
        /// </summary>
        private List<SideBase> boardProperty;
        public List<SideBase> BoardProperty
        {
            get
            {
                return boardProperty ?? (boardProperty = this.CreatePropertyList<SideBase>(1,
                    new CalculationFormula(CalculateBoard), this));
            }
            set
            {
                boardProperty = value;
            }
        }

        public List<int> BoardCount { get; set; }

        public List<string> BoardSides { get { return null; } }

        #endregion // IBoard

        #endregion // Sides

    }
}
