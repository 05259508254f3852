/*
 * Works out the area and edge lengths of a roof made of two sloped parts, from six lengths and two
 * angles. Each part's area is a trapezoid divided by the cosine of that part's own angle, and the
 * two parts are added. Board, gutter, gables and valley are each computed by a Calculate method.
 * Area caches CalculateArea in SealedArea until Sealed is set. Each side list is built on first
 * read by CreatePropertyList, which receives the matching Calculate method as a CalculationFormula
 * delegate along with this object.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class PultovaLRoofShape : RoofBase, Calculables.IAreaCalculable, IGutter, IGable, IValley, IBoard
    {

        #region Roof

        #region Lengths

        /// <summary>
        /// Six zeros on first read. Indexes 0 through 5 are all read by the Calculate methods, so a
        /// list assigned through the setter needs at least six entries or those methods throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<double> lengths;
        public override List<double> Lengths
        {
            get
            {
                return lengths ??
                    (lengths = new List<double>() { 0, 0, 0, 0, 0, 0 });
            }
            set { lengths = value; }
        }

        #endregion // Lengths

        #region Angles

        /// <summary>
        /// Index 0 slopes the part built from Lengths 0, 1 and 3. Index 1 slopes the part built
        /// from Lengths 2, 4 and 5.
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
        /// Recomputes on each read while Sealed is false and stores the result in SealedArea.
        /// Assigning a value sets Sealed, after which that value is returned unchanged.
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
        /// Adds two trapezoids: (Lengths[0] + Lengths[3]) * Lengths[1] and (Lengths[2] +
        /// Lengths[5]) * Lengths[4]. Each is halved and divided by the cosine of its own angle.
        /// Example: Lengths {4, 3, 2, 2, 2, 3} with Angles {60, 0}. The first part is 6 * 3 / 0.5 /
        /// 2 = 18, the second is 5 * 2 / 1 / 2 = 5, so the area is 23.
        /// </summary>
        public override double CalculateArea()
        {
            return ((Lengths[0] + Lengths[3]) * Lengths[1]) / Math.Cos(Angles[0].DegToRad()) / 2
                + ((Lengths[2] + Lengths[5]) * Lengths[4]) / Math.Cos(Angles[1].DegToRad()) / 2;
        }

        #endregion // Area

        #region Calculation of single lengths

        /// <summary>
        /// Sum of the first and last lengths. With the example above, 4 + 3 = 7.
        /// </summary>
        public override double CalculateBoard()
        {
            return Lengths[0] + Lengths[5];
        }

        /// <summary>
        /// Sum of Lengths[3] and Lengths[2]. With the example above, 2 + 2 = 4.
        /// </summary>
        public override double CalculateGutterLength()
        {
            return Lengths[3] + Lengths[2];
        }

        /// <summary>
        /// Left gable slopes Lengths[1] by Angles[0], while the right gable slopes Lengths[4] by
        /// Angles[1]. Each side uses its own part's angle.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Lengths[1] / Math.Cos(Angles[0].DegToRad());
        }

        public override double CalculateGableRight()
        {
            return Lengths[4] / Math.Cos(Angles[1].DegToRad());
        }

        /// <summary>
        /// Hypotenuse of Lengths[1] and the sloped Lengths[4]. Example: Lengths[1] = 3, Lengths[4]
        /// = 4 and Angles[1] = 0 give sqrt(9 + 16) = 5. Angles[0] does not affect this result.
        /// </summary>
        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow((Lengths[4] / Math.Cos(Angles[1].DegToRad())), 2));
        }

        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IGutter

        /// <summary>
        /// Created on first read with a count of 1 and CalculateGutterLength, then cached until
        /// replaced through the setter.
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

        #region Interface IValley

        /// <summary>
        /// Created on first read with a count of 1 and CalculateValleys as its formula.
        /// </summary>
        private List<SideBase> valleyProperty;
        public List<SideBase> ValleyProperty
        {
            get
            {
                return valleyProperty ?? (valleyProperty = this.CreatePropertyList<SideBase>(1,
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

        #region Interface IBoard

        /// <summary>
        /// Created on first read with a count of 1 and CalculateBoard as its formula.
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
