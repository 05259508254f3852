/*
 * Models a triangular roof face from two lengths, the base A at index 0 and the height V at index
 * 1. It has one ridge, one gutter, one edge and one valley run, and each has a one-slot count list
 * and a side list built lazily from it. The side entries are bound to formulas: ridge and gutter
 * use the base, while edge and valley use the slant from the base midpoint to the apex. Area is
 * recomputed until a value is assigned, and the assignment seals the shape.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Shapes
{
    [Serializable]
    public class TriangleShape : ShapeBase, ILength, GarbeVia.BusinessLayer.Calculables.IAreaCalculable, IRidge, IGutter, IEdge, IValley
    {
        private List<int> ridgeCount;
        private List<SideBase> ridgeProperty;
        private List<SideBase> gutterProperty;
        private List<int> gutterCount;
        private List<SideBase> edgeProperty;
        private List<int> edgeCount;
        private List<SideBase> valleyProperty;
        private List<int> valleyCount;
        private List<double> lengths;

        #region IRidge Members

        public List<int> RidgeCount
        {
            // One slot, since this shape has only side A.
            get { return ridgeCount ?? (ridgeCount = new List<int>() { 0 }); }
            set { ridgeCount = value; }
        }
        public List<SideBase> RidgeProperty
        {
            get
            {
                // Built once from RidgeCount[0] on first read and then cached; later count changes
                // do not rebuild it unless null is assigned.
                return ridgeProperty ?? (ridgeProperty =
                    this.CreatePropertyList<SideBase>(RidgeCount[0], new CalculationFormula(CalculateRidgeLength), this));
            }
            set { ridgeProperty = value; }
        }
        public List<string> RidgeSides
        {
            get { return new List<string> { "A" }; }
        }

        public override double CalculateRidgeLength()
        {
            return Lengths[0];
        }

        #endregion

        #region IGutter Members

        public List<SideBase> GutterProperty
        {
            get
            {
                // Cached on first read in the same way as RidgeProperty, with each entry measuring
                // the base A.
                return gutterProperty ?? (gutterProperty =
                     this.CreatePropertyList<SideBase>(GutterCount[0], new CalculationFormula(CalculateGutterLength), this));
            }
            set { gutterProperty = value; }
        }
        public List<int> GutterCount
        {
            get { return gutterCount ?? (gutterCount = new List<int>() { 0 }); }
            set { gutterCount = value; }
        }
        public List<string> GutterSides
        {
            get { return new List<string> { "A" }; }
        }

        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }
        #endregion

        #region IEdge Members

        public List<SideBase> EdgeProperty
        {
            get
            {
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
        /// Half the base and the height form the legs; for example, A = 6 and V = 4 give sqrt(9 +
        /// 16) = 5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[0] / 2, 2) + Math.Pow(Lengths[1], 2));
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
            get { return new List<string> { "B" }; }
        }

        /// <summary>
        /// Same slant as CalculateEdges, so edges and valleys get equal lengths.
        /// </summary>
        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Lengths[0] / 2, 2) + Math.Pow(Lengths[1], 2));
        }

        #endregion

        public List<double> Lengths
        {
            get { return lengths ?? (lengths = new List<double>() { 0, 0 }); }
            // Only a list of exactly two values is accepted; any other size leaves the current
            // lengths in place.
            set { if (value.Count == LengthCount) lengths = value; }
        }

        public int LengthCount
        {
            get { return 2; }
        }

        public List<string> Sides
        {
            get { return new List<string> { "A", "V" }; }
        }

        public double Area
        {
            get
            {
                // Recomputes and stores the area while the shape is unsealed; once sealed, it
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
        /// For example, A = 6, V = 4 and Count = 1 give 6 * 4 / 2 = 12.
        /// </summary>
        public override double CalculateArea()
        {
            return Lengths[0] * Lengths[1] / 2 * Count;
        }
	}
}
