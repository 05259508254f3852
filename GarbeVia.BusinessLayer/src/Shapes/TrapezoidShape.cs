/*
 * Models a trapezoid roof face whose five lengths are named by Sides: A and B are the parallel
 * sides, V is the height between them, and A1 and A2 are two offsets. Each run type (ridge,
 * gutter, edge, valley) keeps a two-slot count list, one slot for each side. Each run type also
 * has a lazily built list of side entries, and each entry carries a formula that reads Lengths.
 * Area is recomputed on each read until a value is assigned, which seals the shape and freezes the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Sides;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Shapes
{
    [Serializable]
    public class TrapezoidShape : ShapeBase, ILength, GarbeVia.BusinessLayer.Calculables.IAreaCalculable, IRidge, IGutter, IEdge, IValley
    {
        /// <summary>
        /// Slot 0 counts side A and slot 1 counts side B; the same layout holds for every count
        /// list in this class.
        /// </summary>
        private List<int> ridgeCount;
        private List<SideBase> ridgeProperty;
        private List<SideBase> gutterProperty;
        private List<int> gutterCount;
        private List<SideBase> edgeProperty;
        private List<int> edgeCount;
        private List<SideBase> valleyProperty;
        private List<int> valleyCount;
        /// <summary>
        /// Indexed in the order of Sides: 0 = A, 1 = B, 2 = V, 3 = A1, 4 = A2.
        /// </summary>
        private List<double> lengths;

        #region IRidge Members

        public List<int> RidgeCount
        {
            get { return ridgeCount ?? (ridgeCount = new List<int>() { 0, 0 }); }
            set { ridgeCount = value; }
        }
        public List<SideBase> RidgeProperty
        {
            get
            {
                // Built only on first read from the counts current at that time, then cached, so
                // later changes to RidgeCount do not rebuild it unless null is assigned. Side A
                // entries come first, followed by side B entries.
                return ridgeProperty ?? (ridgeProperty =
                    this.CreatePropertyList<SideBase>(RidgeCount[0], new CalculationFormula(CalculateRidgeLength), this)
                    .Concat(this.CreatePropertyList<SideBase>(RidgeCount[1], new CalculationFormula(CalculateRidgeLengthB), this)).ToList());
            }
            set { ridgeProperty = value; }
        }
        public List<string> RidgeSides
        {
            get { return new List<string> { "A", "B" }; }
        }
        public int TotalRidgeCount
        {
            get { return (RidgeCount[0] + RidgeCount[1]); }
        }
        public override double CalculateRidgeLength()
        {
            return Lengths[0];
        }
        /// <summary>
        /// The formula for the side B entries, so B ridges take length B while A ridges take length
        /// A.
        /// </summary>
        private double CalculateRidgeLengthB()
        {
            return Lengths[1];
        }
        #endregion

        #region IGutter Members

        public List<SideBase> GutterProperty
        {
            get
            {
                // Cached on first read in the same way as RidgeProperty, with the A entries using
                // length A and the B entries using length B.
                return gutterProperty ?? (gutterProperty =
                    this.CreatePropertyList<SideBase>(GutterCount[0], new CalculationFormula(CalculateGutterLength), this)
                    .Concat(this.CreatePropertyList<SideBase>(GutterCount[1], new CalculationFormula(CalculateGutterLengthB), this)).ToList());
            }
            set { gutterProperty = value; }
        }
        public List<int> GutterCount
        {
            get { return gutterCount ?? (gutterCount = new List<int>() { 0, 0 }); }
            set { gutterCount = value; }
        }
        public int TotalGutterCount
        {
            get { return (GutterCount[0] + GutterCount[1]); }
        }
        public List<string> GutterSides
        {
            get { return new List<string> { "A", "B" }; }
        }

        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        public double CalculateGutterLengthB()
        {
            return Lengths[1];
        }

        #endregion

        #region IEdge Members

        public List<SideBase> EdgeProperty
        {
            get
            {
                return edgeProperty ?? (edgeProperty =
                    this.CreatePropertyList<SideBase>(EdgeCount[0], new CalculationFormula(CalculateEdges), this)
                    .Concat(this.CreatePropertyList<SideBase>(EdgeCount[1], new CalculationFormula(CalculateEdgesB), this)).ToList());
            }
            set { edgeProperty = value; }
        }
        public List<int> EdgeCount
        {
            get { return edgeCount ?? (edgeCount = new List<int>() { 0, 0 }); }
            set { edgeCount = value; }
        }
        public int TotalEdgeCount
        {
            get { return (EdgeCount[0] + EdgeCount[1]); }
        }
        /// <summary>
        /// Slant along offset A1 over height V; for example, A1 = 4 and V = 3 give sqrt(16 + 9) =
        /// 5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[3], 2) + Math.Pow(Lengths[2], 2));
        }
        /// <summary>
        /// Same slant, using offset A2 in place of A1.
        /// </summary>
        public double CalculateEdgesB()
        {
            return Math.Sqrt(Math.Pow(Lengths[4], 2) + Math.Pow(Lengths[2], 2));
        }

        public List<string> EdgeSides
        {
            get { return new List<string> { "X", "Y" }; }
        }

        #endregion

        #region IValley Members

        public List<SideBase> ValleyProperty
        {
            get
            {
                return valleyProperty ?? (valleyProperty =
                    this.CreatePropertyList<SideBase>(ValleyCount[0], new CalculationFormula(CalculateValleys), this)
                    .Concat(this.CreatePropertyList<SideBase>(ValleyCount[1], new CalculationFormula(CalculateValleysB), this)).ToList());
            }
            set { valleyProperty = value; }
        }
        public List<int> ValleyCount
        {
            get { return valleyCount ?? (valleyCount = new List<int>() { 0, 0 }); }
            // An empty list is ignored and the previous counts stay.
            set { if (value.Count > 0) valleyCount = value; }
        }
        public int TotalValleyCount
        {
            get { return (ValleyCount[0] + ValleyCount[1]); }
        }

        public List<string> ValleySides
        {
            get { return new List<string> { "X", "Y" }; }
        }

        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Lengths[3], 2) + Math.Pow(Lengths[2], 2));
        }

        public double CalculateValleysB()
        {
            return Math.Sqrt(Math.Pow(Lengths[4], 2) + Math.Pow(Lengths[2], 2));
        }
        #endregion

        public List<double> Lengths
        {
            // Five zeros by default, one slot for each name in Sides.
            get { return lengths ?? (lengths = new List<double>() { 0, 0, 0, 0, 0 }); }
            set { lengths = value; }
        }

        public int LengthCount
        {
            get { return 5; }
        }

        public List<string> Sides
        {
            get { return new List<string> { "A", "B", "V", "A1", "A2" }; }
        }

        public double Area
        {
            get
            {
                // While the shape is not sealed, each read recomputes the area and stores it. Once
                // sealed, the stored value is returned unchanged.
                return !Sealed ? SealedArea = CalculateArea() : SealedArea;
            }
            set
            {
                // An assigned area seals the shape, so later changes to Lengths no longer affect
                // Area.
                Sealed = true;
                SealedArea = value;
            }
        }

        private double SealedArea { get; set; }

        public override double CalculateArea()
        {
            // Trapezoid area times the shape's Count; for example, A = 4, B = 6, V = 3 and Count =
            // 2 give (10 * 3 / 2) * 2 = 30.
            return (((Lengths[0] + Lengths[1]) * Lengths[2]) / 2) * Count;
        }
	}
}
