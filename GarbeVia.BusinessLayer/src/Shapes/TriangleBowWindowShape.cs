/*
 * Models a triangular bow-window face from four lengths named V, V1, D1 and D2, at indexes 0 to 3.
 * It has one edge, one valley and left and right gable runs, and each has a one-slot count list.
 * Each also has a side list that is built lazily from that count. Each side entry is bound to a
 * formula that reads Lengths. Area follows the same rule as the other shapes: it is recomputed
 * until a value is assigned, and the assignment seals the shape.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Shapes
{
    [Serializable]
    public class TriangleBowWindowShape : ShapeBase, ILength, GarbeVia.BusinessLayer.Calculables.IAreaCalculable, IEdge, IValley, IGable
    {
        private List<SideBase> edgeProperty;
        private List<int> edgeCount;
        private List<SideBase> valleyProperty;
        private List<int> valleyCount;
        private List<SideBase> gableLeftProperty;
        private List<SideBase> gableRightProperty;
        private List<int> gableLeftCount;
        private List<int> gableRightCount;
        private List<double> lengths;

        #region IEdge Members

        public List<SideBase> EdgeProperty
        {
            get
            {
                // Built once from EdgeCount[0] on first read and then cached; changing the count
                // afterwards has no effect unless null is assigned.
                return edgeProperty ?? (edgeProperty =
                    this.CreatePropertyList<SideBase>(EdgeCount[0], new CalculationFormula(CalculateEdges), this));
            }
            set { edgeProperty = value; }
        }
        public List<int> EdgeCount
        {
            get { return edgeCount ?? (edgeCount = new List<int>() { 0 }); }
            set { edgeCount = value; }
        }


        /// <summary>
        /// Combines the difference between V and V1 with D1; for example, V = 5, V1 = 2 and D1 = 4
        /// give sqrt(9 + 16) = 5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[0] - Lengths[1], 2) + Math.Pow(Lengths[2], 2));
        }

        public List<string> EdgeSides
        {
            get { return new List<string> { "B" }; }
        }

        #endregion

        #region IValley Members

        public List<SideBase> ValleyProperty
        {
            get
            {
                return valleyProperty ?? (valleyProperty =
                    this.CreatePropertyList<SideBase>(ValleyCount[0], new CalculationFormula(CalculateValleys), this));
            }
            set { valleyProperty = value; }
        }
        public List<int> ValleyCount
        {
            get { return valleyCount ?? (valleyCount = new List<int>() { 0 }); }
            // An empty list is ignored and the previous count stays.
            set { if (value.Count > 0) valleyCount = value; }
        }

        public List<string> ValleySides
        {
            get { return new List<string> { "A" }; }
        }

        /// <summary>
        /// The inner root is the diagonal of D1 and D2, and it is squared again before V is added.
        /// The result equals sqrt(D1² + D2² + V²); for example, D1 = 2, D2 = 3 and V = 6 give
        /// sqrt(4 + 9 + 36) = 7.
        /// </summary>
        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Math.Sqrt(Math.Pow(Lengths[2], 2) + Math.Pow(Lengths[3], 2)), 2) + Math.Pow(Lengths[0], 2));
        }

        #endregion

        #region IGable Members

        public List<SideBase> GableLeftProperty
        {
            get
            {
                // Each gable list is cached on first read from its own one-slot count.
                return gableLeftProperty ?? (gableLeftProperty =
                    this.CreatePropertyList<SideBase>(GableLeftCount[0], new CalculationFormula(CalculateGableLeft), this));
            }
            set { gableLeftProperty = value; }
        }

        public List<SideBase> GableRightProperty
        {
            get
            {
                return gableRightProperty ?? (gableRightProperty =
                    this.CreatePropertyList<SideBase>(GableRightCount[0], new CalculationFormula(CalculateGableRight), this));
            }
            set { gableRightProperty = value; }
        }
        public List<int> GableLeftCount
        {
            get { return gableLeftCount ?? (gableLeftCount = new List<int>() { 0 }); }
            set { gableLeftCount = value; }
        }
        public List<int> GableRightCount
        {
            get { return gableRightCount ?? (gableRightCount = new List<int>() { 0 }); }
            set { gableRightCount = value; }
        }

        public List<string> GableLeftSides
        {
            get { return new List<string> { "H" }; }
        }
        public List<string> GableRightSides
        {
            get { return new List<string> { "H" }; }
        }

        /// <summary>
        /// The left and right gables use the same formula, sqrt(V1² + D2²); for example, V1 = 3 and
        /// D2 = 4 give 5.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[3], 2));
        }

        public override double CalculateGableRight()
        {
            return Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[3], 2));
        }
        #endregion

        public List<double> Lengths
        {
            // The default holds four values, matching LengthCount. The setter only takes lists
            // whose count equals LengthCount, so a list of any other size is rejected and the old one
            // stays.
            get { return lengths ?? (lengths = new List<double>() { 0, 0, 0, 0 }); }
            set { if (value.Count == LengthCount) lengths = value; }
        }

        public int LengthCount
        {
            get { return 4; }
        }

        public List<string> Sides
        {
            get { return new List<string> { "V", "V1", "D1", "D2" }; }
        }

        public double Area
        {
            get
            {
                // Recomputes and stores the area while the shape is unsealed; after sealing, it
                // returns the stored value.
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
        /// The gable length is the base and D1 is the height; for example, a gable of 5 with D1 = 2
        /// and Count = 1 gives 5 * 2 / 2 = 5.
        /// </summary>
        public override double CalculateArea()
        {
            return (Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[3], 2)) * Lengths[2] / 2) * Count;
        }
	}
}
