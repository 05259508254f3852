/*
 * Models a trapezoid whose parallel sides A and B are Lengths[0] and Lengths[1] and whose height
 * is Lengths[2]; the slanted side is computed from these three values. For each roof element it
 * keeps a count list with one entry per side the element may sit on. It also keeps a property
 * list, built lazily from those counts and the matching length functions and joined in the order
 * of the count list. Area is the trapezoid area times Count, recomputed on each read until a value
 * is assigned, which seals it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Shapes
{
    /// <summary>
    /// Shape that contains 2 parallel sides, A and B. Main sides' length is A, and the side at B has B-A less units
    /// Gable is A side, Gutter is B side.
    /// Height is defined in X
    /// </summary>
    [Serializable()]
    public class OneSideTrapezoidShape : ShapeBase, ILength, IAreaCalculable, IRidge, IGutter, IGable, IEdge, IValley
    {
        #region Ridge
        /// <summary>
        /// One count per ridge side in A, B, X order, matching RidgeSides, with three zeros by
        /// default; a replacing list needs at least three entries, since RidgeProperty and
        /// TotalRidgeCount read indexes 0 to 2.
        /// </summary>
        private List<int> ridgeCount;
        public List<int> RidgeCount
        {
            get
            {
                return ridgeCount ?? (ridgeCount = new List<int> { 0, 0, 0 });
            }
            set
            {
                ridgeCount = value;
            }
        }
        private List<SideBase> ridgeProperty;
        public List<SideBase> RidgeProperty
        {
            // Built once from the counts in place at the first read and then cached; changing
            // RidgeCount later does not rebuild it unless the list is set to null.
            get { return ridgeProperty ?? (ridgeProperty = CreatePropertyList<SideBase>(RidgeCount[0], CalculateRidgeLength, this).Concat(CreatePropertyList<SideBase>(RidgeCount[1], CalculateRidgeLengthB, this)).Concat(CreatePropertyList<SideBase>(RidgeCount[2], CalculateRidgeLengthX, this)).ToList()); }
            set { ridgeProperty = value; }
        }

        public List<string> RidgeSides
        {
            get { return new List<string> { "A", "B", "X" }; }
        }

        public int TotalRidgeCount
        {
            get { return RidgeCount[0] + RidgeCount[1] + RidgeCount[2]; }
        }

        /// <summary>
        /// Ridge lengths are the raw stored lengths: A, B and the height X.
        /// </summary>
        public override double CalculateRidgeLength() { return Lengths[0]; }
        public double CalculateRidgeLengthB() { return Lengths[1]; }
        public double CalculateRidgeLengthX() { return Lengths[2]; }
        #endregion Ridge

        #region Gutter
        private List<SideBase> gutterProperty;
        /// <summary>
        /// Property list for Gutters. 0 -> Side A, 1 -> Side B
        /// </summary>
        public List<SideBase> GutterProperty
        {
            // Gutters exist only on the parallel sides A and B, so this list joins two groups, A
            // entries first.
            get { return gutterProperty ?? (gutterProperty = CreatePropertyList<SideBase>(GutterCount[0], CalculateGutterLength, this).Concat(CreatePropertyList<SideBase>(GutterCount[1], CalculateGutterLengthB, this)).ToList()); }
            set { gutterProperty = value; }
        }
        private List<int> gutterCount;
        /// <summary>
        /// Gutter count for gutters. 0 -> Side A -> 1 Side B
        /// </summary>
        public List<int> GutterCount
        {
            get { return gutterCount ?? (gutterCount = new List<int> { 0, 0 }); }
            set { gutterCount = value; }
        }


        public int TotalGutterCount
        {
            get { return GutterCount[0] + GutterCount[1]; }
        }

        public List<string> GutterSides
        {
            get { return new List<string> { "A", "B" }; }
        }

        public override double CalculateGutterLength() { return Lengths[0]; }
        public double CalculateGutterLengthB() { return Lengths[1]; }
        #endregion Gutter

        #region Gable
        private List<SideBase> gableLeftProperty, gableRightProperty;
        /// <summary>
        /// Property list for Gable
        /// </summary>
        public List<SideBase> GableLeftProperty
        {
            // Left and right gables share the same A, B and X length functions and differ only in
            // their counts.
            get { return gableLeftProperty ?? (gableLeftProperty = CreatePropertyList<SideBase>(GableLeftCount[0], CalculateGableA, this).Concat(CreatePropertyList<SideBase>(GableLeftCount[1], CalculateGableB, this)).Concat(CreatePropertyList<SideBase>(GableLeftCount[2], CalculateGableX, this)).ToList()); }
            set { gableLeftProperty = value; }
        }
        public List<SideBase> GableRightProperty
        {
            get { return gableRightProperty ?? (gableRightProperty = CreatePropertyList<SideBase>(GableRightCount[0], CalculateGableA, this).Concat(CreatePropertyList<SideBase>(GableRightCount[1], CalculateGableB, this)).Concat(CreatePropertyList<SideBase>(GableRightCount[2], CalculateGableX, this)).ToList()); }
            set { gableRightProperty = value; }
        }

        /// <summary>
        /// Holds three counts, for A, B and X in the order of GableLeftSides, and
        /// TotalGableLeftCount sums all of them.
        /// </summary>
        private List<int> gableLeftCount;
        /// <summary>
        /// Gable count for gables. 0 -> Side A -> 1 Side B
        /// </summary>
        public List<int> GableLeftCount
        {
            get { return gableLeftCount ?? (gableLeftCount = new List<int> { 0, 0, 0 }); }
            set { gableLeftCount = value; }
        }
        private List<int> gableRightCount;
        /// <summary>
        /// Gable count for gables. 0 -> Side A -> 1 Side B
        /// </summary>
        public List<int> GableRightCount
        {
            get { return gableRightCount ?? (gableRightCount = new List<int> { 0, 0, 0 }); }
            set { gableRightCount = value; }
        }
        public int TotalGableRightCount
        {
            get { return GableRightCount.Sum(); }
        }
        public int TotalGableLeftCount
        {
            get { return GableLeftCount.Sum(); }
        }

        public List<string> GableLeftSides
        {
            get { return new List<string> { "A", "B", "X" }; }
        }

        public List<string> GableRightSides
        {
            get { return new List<string> { "A", "B", "X" }; }
        }

        public double CalculateGableA() { return Lengths[0]; }
        public double CalculateGableB() { return Lengths[1]; }
        public double CalculateGableX() { return Lengths[2]; }
        #endregion Gable

        #region Edge
        private List<int> edgeCount;
        public List<int> EdgeCount
        {
            get { return edgeCount ?? (edgeCount = new List<int> { 0 }); }
            set { edgeCount = value; }
        }
        private List<SideBase> edgeProperty;
        public List<SideBase> EdgeProperty
        {
            // The edge list has a single group, for the slanted side Y.
            get { return edgeProperty ?? (edgeProperty = CreatePropertyList<SideBase>(EdgeCount[0], CalculateEdges, this)); }
            set { edgeProperty = value; }
        }
        public override double CalculateEdges() {
            // The slanted side Y is the hypotenuse of the height and the difference of the
            // parallel sides: with A = 10, B = 6 and X = 3 it is sqrt(4² + 3²) = 5, and because
            // the difference is squared, it does not matter whether A or B is longer.
            return Math.Sqrt(Math.Pow(Lengths[0] - Lengths[1], 2) + Math.Pow(Lengths[2], 2));
        }

        public List<string> EdgeSides
        {
            get { return new List<string> { "Y" }; }
        }

        public int TotalEdgeCount
        {
            get { return EdgeCount.Sum(); }
        }
        #endregion Edge

        #region Valley
        private List<SideBase> valleyProperty;
        public List<SideBase> ValleyProperty
        {
            get { return valleyProperty ?? (valleyProperty = CreatePropertyList<SideBase>(ValleyCount[0], CalculateValleys, this)); }
            set { valleyProperty = value; }
        }
        private List<int> valleyCount;
        public List<int> ValleyCount
        {
            get { return valleyCount ?? (valleyCount = new List<int> { 0 }); }
            // An empty list is ignored, so ValleyProperty can read index 0 of whatever list is
            // kept; any non-empty list replaces the counts.
            set { if (value.Count > 0)valleyCount = value; }
        }

        public List<string> ValleySides
        {
            get { return new List<string> { "Y" }; }
        }
        /// <summary>
        /// Gives the same slanted length as CalculateEdges, because valleys also lie on side Y.
        /// </summary>
        public override double CalculateValleys() {
            return Math.Sqrt(Math.Pow(Lengths[0] - Lengths[1], 2) + Math.Pow(Lengths[2], 2));
        }

        public int TotalValleyCount
        {
            get { return ValleyCount.Sum(); }
        }
        #endregion Valley

        private List<double> lengths;
        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public List<double> Lengths
        {
            // Defaults to three zeros, so areas and side lengths stay 0 until lengths are set.
            get { return lengths ?? (lengths = new List<double> { 0d, 0d, 0d }); }
            // A list not holding exactly LengthCount (3) values is silently ignored, which keeps
            // the index reads in the length functions in range.
            set { if (value.Count == LengthCount)lengths = value; }
        }

        public int LengthCount
        {
            get { return 3; }
        }

        public List<string> Sides
        {
            // Labels for the three Lengths entries; the third is labelled V here, while the
            // element side lists call it X.
            get { return new List<string> { "A", "B", "V" }; }
        }

        public double Area
        {
            get
            {
                // An unsealed shape recomputes the area from its current lengths on every read;
                // once Area has been assigned, reads return that value and later length changes no
                // longer affect it.
                if (!this.Sealed)
                {
                    // CalculateArea returns (A + B) × X / 2 times Count: with A = 10, B = 6, X = 4
                    // and Count = 2 it gives 16 × 4 / 2 × 2 = 64.
                    this.SealedArea = CalculateArea();
                }
                return this.SealedArea;
            }
            set
            {
                this.Sealed = true;
                this.SealedArea = value;
            }
        }
        private double sealedArea;
        private double SealedArea
        {
            get { return sealedArea; }
            set { sealedArea = value; }
        }

        /// <summary>
        /// Height is not treated as Side.
        /// </summary>
        public override double CalculateArea() { return ((Lengths[0] + Lengths[1]) * Lengths[2] / 2) * Count; }
    }
}
