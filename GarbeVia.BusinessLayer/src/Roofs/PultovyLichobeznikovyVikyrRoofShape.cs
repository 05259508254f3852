/*
 * Works out two trapezoid areas multiplied by Count: one added through CalculateArea and one
 * returned by CalculateSubtractableArea. Each trapezoid is divided by the cosine of its own angle.
 * Area caches CalculateArea in SealedArea unless Sealed is set. Descriptions supplies localised
 * labels fetched through Extensions.GetLiteral on first read. Each side list is built lazily by
 * CreatePropertyList with Count as its size, a Calculate method as its formula, and this object.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class PultovyLichobeznikovyVikyrRoofShape : RoofBase, Calculables.IAreaCalculable, IGutter
    {

        #region Roof

        #region Lengths

        /// <summary>
        /// Six zeros on first read. CalculateArea reads indexes 0, 1 and 3, and
        /// CalculateSubtractableArea reads 2, 4 and 5. A list assigned with fewer entries makes
        /// those methods throw ArgumentOutOfRangeException.
        /// </summary>
        private List<double> lengths;
        /// <summary>
        /// 0 - Gutter Length,
        /// 1 - Gable Left,
        /// 2 - Gable Right,
        /// 3 - Rood Width,
        /// 4 - Toller Length Left,
        /// 5 - Tooler Length Right
        /// </summary>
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
        /// Two zeros on first read. Index 0 belongs to CalculateArea and index 1 to
        /// CalculateSubtractableArea.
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
        /// Recomputes and stores into SealedArea on each read while Sealed is false. Assigning a
        /// value sets Sealed and freezes the result.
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
        /// Trapezoid with parallel sides Lengths[0] and Lengths[3] and height Lengths[1], sloped by
        /// Angles[0] and multiplied by Count. Example: {2, 3, _, 1} with Angles[0] = 60 gives (3 *
        /// 3) / 0.5 / 2 = 9, and with Count 2 the result is 18. A Count of 0 makes the area 0.
        /// </summary>
        public override double CalculateArea()
        {
            return (((Lengths[0] + Lengths[3]) * Lengths[1]) / Math.Cos(Angles[0].DegToRad()) / 2) * Count;
        }

        /// <summary>
        /// Same trapezoid formula on the other inputs: parallel sides Lengths[5] and Lengths[4],
        /// height Lengths[2], sloped by Angles[1] and multiplied by Count. Example: {_, _, 2, _, 1,
        /// 1} with Angles[1] = 0 gives 2 * 2 / 1 / 2 = 2 per item.
        /// </summary>
        public override double CalculateSubtractableArea()
        {
            return (((Lengths[5] + Lengths[4]) * Lengths[2]) / Math.Cos(Angles[1].DegToRad()) / 2) * Count; ;
        }

        #endregion // Area

        #region Descriptions

        /// <summary>
        /// Filled on first read and cached. Later reads return the same strings until the setter
        /// replaces the list.
        /// </summary>
        private List<string> descriptions;

        public override List<string> Descriptions
        {
            get
            {
                // Twelve entries: six length labels, three empty strings, two angle labels and a
                // final empty string.
                return descriptions ?? (descriptions = new List<string>() { 
                    Extensions.GetLiteral("RoofD1WidthGutter"),
                    Extensions.GetLiteral("RoofD2Length"),
                    Extensions.GetLiteral("RoofD3Length"),
                    Extensions.GetLiteral("RoofD4RoofWidth"),
                    Extensions.GetLiteral("RoofD5WindowWidth"),
                    Extensions.GetLiteral("RoofD6WindowWidth"),
                    "", "", "",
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

        /// <summary>
        /// Gutter length is Lengths[0] taken unchanged.
        /// </summary>
        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        #endregion // Calculation

        #endregion // Roof

        #region Sides

        #region Interface IGutter

        /// <summary>
        /// Sized by Count when first read. The list keeps that size if Count changes later, unless
        /// the setter replaces it.
        /// </summary>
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
        /// CalculateGableLeft, CalculateGableRight, CalculateEdges and CalculateValleys are used
        /// here as inherited from RoofBase, because this class declares none of them.
        /// </summary>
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

        /// <summary>
        /// Built lazily with Count entries, with CalculateEdges as its formula.
        /// </summary>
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

        /// <summary>
        /// Returns null on every read.
        /// </summary>
        public List<string> EdgeSides { get { return null; } }


        /// <summary>
        /// Built lazily with Count entries, with CalculateValleys as its formula.
        /// </summary>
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

        #endregion // IEdge

        #endregion // Sides

        #region Title

        /// <summary>
        /// Fetched through GetLiteral on every read and not cached, unlike Descriptions.
        /// </summary>
        public override string Title
        {
            get
            {
                return Extensions.GetLiteral("BowWindowPultovyLichobeznikovy");
            }
        }

        #endregion // Title


    }
}
