/*
 * Models a shape with three measured lengths whose ridge, gutter, edge and valley members are each
 * derived from those lengths. Each feature pairs a count list, lazily defaulted to a single zero,
 * with a property list built once, on first read, by CreatePropertyList from the first count and a
 * delegate to the matching Calculate method. Ridge and gutter lengths come from Lengths[0]. Edge
 * and valley lengths are the diagonal of Lengths[1] and Lengths[2]. Area is recomputed from
 * Lengths on each read unless Sealed is set, which the Area setter does.
 */
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Shapes
{
    [Serializable()]
    public class ParallelogramShape : ShapeBase, ILength, IAreaCalculable, IRidge, IGutter, IEdge, IValley
    {
        #region Sides Interface
        #region Sides Properties

        #region IRidge

        #region RidgeCount
        /// <summary>
        /// Only the first element is read, as the entry count passed to CreatePropertyList; the
        /// getter substitutes a one-element list holding zero whenever the field is null.
        /// </summary>
        List<int> ridgeCount;
        public List<int> RidgeCount
        {
            get
            {
                if (ridgeCount == null)
                    ridgeCount = new List<int>() { 0 };
                return ridgeCount;
            }
            set
            {
                ridgeCount = value;
            }
        }
        #endregion

        #region RidgeProperty
        List<SideBase> ridgeProperty;

        public List<SideBase> RidgeProperty
        {
            get
            {
                // The result is cached, so changing RidgeCount afterwards has no effect until
                // RidgeProperty is set to null or replaced; a delegate to CalculateRidgeLength is
                // passed rather than a computed length.
                if (ridgeProperty == null)
                    ridgeProperty = this.CreatePropertyList<SideBase>(RidgeCount[0], new CalculationFormula(CalculateRidgeLength), this);


                return ridgeProperty;
            }
            set { ridgeProperty = value; }
        }
        #endregion
        #endregion

        public List<string> RidgeSides
        {
            // A fresh list is built on every read, so a caller editing the returned list does not
            // change later results.
            get { return new List<string>() { "A" }; }
        }
        public override double CalculateRidgeLength()
        {
            return Lengths[0];
        }

        #region IGutter

        #region GutterProperty
        List<SideBase> gutterProperty;
        public List<SideBase> GutterProperty
        {
            get
            {
                if (gutterProperty == null)
                    gutterProperty = this.CreatePropertyList<SideBase>(GutterCount[0], new CalculationFormula(CalculateGutterLength), this);
                return gutterProperty;
            }
            set
            {
                gutterProperty = value;
            }
        }
        #endregion

        #region GutterCount
        List<int> gutterCount;
        public List<int> GutterCount
        {
            get
            {
                if (gutterCount == null)
                    gutterCount = new List<int>() { 0 };
                return gutterCount;
            }
            set
            {
                gutterCount = value;
            }
        }
        #endregion

        #endregion

        public List<string> GutterSides
        {
            get { return new List<string>() { "A" }; }
        }

        public override double CalculateGutterLength()
        {
            return Lengths[0];
        }

        #region IEdge

        #region EdgeProperty
        List<SideBase> edgeProperty;
        public List<SideBase> EdgeProperty
        {
            get
            {
                if (edgeProperty == null)
                    edgeProperty = this.CreatePropertyList<SideBase>(EdgeCount[0], new CalculationFormula(CalculateEdges), this);
                return edgeProperty;
            }
            set
            {
                edgeProperty = value;
            }
        }
        #endregion

        #region EdgeCount
        List<int> edgeCount;
        public List<int> EdgeCount
        {
            get
            {
                if (edgeCount == null)
                    edgeCount = new List<int>() { 0 };
                return edgeCount;
            }
            set
            {
                edgeCount = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Pythagorean diagonal of the second and third lengths: with Lengths [x, 3, 4] the result
        /// is sqrt(9 + 16) = 5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[2], 2));
        }

        public List<string> EdgeSides
        {
            get { return new List<string>() { "C" }; }
        }

        #region IValley

        #region ValleyProperty
        List<SideBase> valleyProperty;
        public List<SideBase> ValleyProperty
        {
            get
            {
                if (valleyProperty == null)
                    valleyProperty = this.CreatePropertyList<SideBase>(ValleyCount[0], new CalculationFormula(CalculateValleys), this);


                return valleyProperty;
            }
            set { valleyProperty = value; }
        }
        #endregion

        #region ValleyCount
        List<int> valleyCount;
        public List<int> ValleyCount
        {
            get
            {
                if (valleyCount == null)
                    valleyCount = new List<int>() { 0 };
                return valleyCount;
            }
            set
            {
                // Unlike the other count setters, an empty list is rejected and the previous list
                // is kept, so ValleyCount[0] stays readable by ValleyProperty.
                if (value.Count > 0) valleyCount = value;
            }
        }
        #endregion

        #endregion

        public List<string> ValleySides
        {
            get { return new List<string>() { "C" }; }
        }
        public override double CalculateValleys()
        {
            return Math.Sqrt(Math.Pow(Lengths[1], 2) + Math.Pow(Lengths[2], 2));
        }

        #endregion

        #region ILength
        List<double> lengths;
        public List<double> Lengths
        {
            get
            {
                // Defaults to three zeros so every calculation that indexes up to Lengths[2] works
                // before any lengths are assigned.
                if (lengths == null)
                    lengths = new List<double> { 0, 0, 0 };
                return lengths;
            }
            set
            {
                // A list of any other size is ignored without error, which keeps indexes 0 to 2
                // valid for CalculateArea, CalculateEdges and CalculateValleys.
                if (value.Count == LengthCount)
                    lengths = value;
            }
        }
        public int LengthCount
        {
            get { return 3; }
        }

        #endregion

        #region ISides
        public List<string> Sides
        {
            get { return new List<string>() { "A", "B", "V" }; }
        }
        #endregion

        #region IAreaCalculable
        public double Area
        {
            get
            {
                // While not sealed, each read recalculates and overwrites the cached value, so it
                // follows later changes to Lengths.
                if (!Sealed)
                    SealedArea = CalculateArea();

                return SealedArea;
            }
            set
            {
                // Assigning an area seals the shape, so later reads return this value instead of
                // recalculating, as long as Sealed stays true.
                Sealed = true;
                SealedArea = value;
            }
        }
        private double SealedArea { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Uses the first and third lengths times Count: Lengths [10, x, 3] with Count 2 gives 10 *
        /// 3 * 2 = 60.
        /// </summary>
        public override double CalculateArea()
        {
            return Lengths[0] * Lengths[2] * Count; ;
        }
    }
}
