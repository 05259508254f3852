/*
 * Models a right-triangle roof face whose two legs sit in Lengths. The Calculate overrides derive
 * every other length from them: the ridge and gutter from leg B, both gables from leg A, the edge
 * and valley from the hypotenuse, and the area from both legs. Each side interface pairs a count
 * list, which defaults to a single 0, with a SideBase list. That list is built on its first read
 * from index 0 of the count, using a CalculationFormula wrapping the matching Calculate method,
 * and is then cached. Counts must therefore be set before the first read of their property list.
 * Area follows the legs until a value is entered by hand.
 */
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Shapes
{
    /// <summary>
    /// A right-triangle roof face with legs A and B. B is the ridge and gutter, A is both gables,
    /// and the hypotenuse U is the edge and valley.
    /// </summary>
    [Serializable()]
    public class RightTriangleShape : ShapeBase, ILength, IAreaCalculable, IRidge, IGutter, IEdge, IValley, IGable
    {
        #region Sides Interface
        #region Sides Properties

        #region IRidge

        #region RidgeCount
        /// <summary>
        /// The number of ridge entries RidgeProperty is built with; only index 0 is read.
        /// </summary>
        List<int> ridgeCount;
        public List<int> RidgeCount
        {
            get
            {
                // Index 0 must exist, because RidgeProperty reads it when the list is first built.
                if (ridgeCount == null)
                    ridgeCount = new List<int>() { 0 };
                return ridgeCount;
            }
            set
            {
                // A list assigned here needs at least one entry before RidgeProperty is first
                // read, because that read takes index 0. Assigning null brings back the default {
                // 0 } on the next get.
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
                // Created once from RidgeCount[0] and then cached. Later count changes need a new
                // list assigned through the setter.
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
            // A new list is made on each read, so changing the returned list changes nothing on
            // the shape.
            get { return new List<string>() { "B" }; }
        }
        /// <summary>
        /// On this shape the ridge follows leg B, not A as on the rectangle and parallelogram.
        /// </summary>
        public override double CalculateRidgeLength()
        {
            return Lengths[1];
        }

        #region IGutter

        #region GutterProperty
        List<SideBase> gutterProperty;
        public List<SideBase> GutterProperty
        {
            get
            {
                // This is the same lazy build as the ridge, here from GutterCount[0] and
                // CalculateGutterLength.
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
                // Unlike ValleyCount, this setter takes any list, including an empty one. At least
                // one entry is needed before GutterProperty is first built.
                gutterCount = value;
            }
        }
        #endregion

        #endregion

        public List<string> GutterSides
        {
            get { return new List<string>() { "B" }; }
        }

        public override double CalculateGutterLength()
        {
            // Gutter and ridge both follow leg B, so legs 3 and 4 give 4 for each.
            return Lengths[1];
        }

        #region IGable

        #region GableLeftProperty
        List<SideBase> gableLeftProperty;
        public List<SideBase> GableLeftProperty
        {
            get
            {
                // Left and right gables keep separate counts and lists, though both take their
                // length from leg A.
                if (gableLeftProperty == null)
                    gableLeftProperty = this.CreatePropertyList<SideBase>(GableLeftCount[0], new CalculationFormula(CalculateGableLeft), this);
                return gableLeftProperty;
            }
            set
            {
                gableLeftProperty = value;
            }
        }
        #endregion

        #region GableRightProperty
        List<SideBase> gableRightProperty;
        public List<SideBase> GableRightProperty
        {
            get
            {
                if (gableRightProperty == null)
                    gableRightProperty = this.CreatePropertyList<SideBase>(GableRightCount[0], new CalculationFormula(CalculateGableRight), this);
                return gableRightProperty;
            }
            set
            {
                gableRightProperty = value;
            }
        }
        #endregion

        #region GableLeftCount
        List<int> gableLeftCount;
        public List<int> GableLeftCount
        {
            get
            {
                if (gableLeftCount == null)
                    gableLeftCount = new List<int>() { 0 };
                return gableLeftCount;
            }
            set
            {
                // As with the other counts, index 0 must exist when GableLeftProperty is first
                // read; null is reset to { 0 } by the getter.
                gableLeftCount = value;
            }
        }
        #endregion

        #region GableRightCount
        List<int> gableRightCount;
        public List<int> GableRightCount
        {
            get
            {
                if (gableRightCount == null)
                    gableRightCount = new List<int>() { 0 };
                return gableRightCount;
            }
            set
            {
                gableRightCount = value;
            }
        }
        #endregion
        #endregion

        public List<string> GableLeftSides
        {
            // Both gable side lists name A, matching CalculateGableLeft and CalculateGableRight.
            get { return new List<string>() { "A" }; }
        }
        public List<string> GableRightSides
        {
            get { return new List<string>() { "A" }; }
        }

        /// <summary>
        /// Both gables take leg A, so the left and right lengths are always equal.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Lengths[0];
        }

        public override double CalculateGableRight()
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
                // The edge list is built from EdgeCount[0] with CalculateEdges, the hypotenuse.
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
        /// The hypotenuse U, e.g. legs 3 and 4 give 5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Math.Sqrt(Math.Pow(Lengths[0], 2) + Math.Pow(Lengths[1], 2));
        }

        public List<string> EdgeSides
        {
            // U names the hypotenuse, which is derived and so is not among Sides.
            get { return new List<string>() { "U" }; }
        }

        #region IValley

        #region ValleyProperty
        List<SideBase> valleyProperty;
        public List<SideBase> ValleyProperty
        {
            get
            {
                // ValleyCount's setter never stores an empty list, so index 0 is present here
                // whatever was assigned.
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
                // An empty list is ignored, so ValleyCount[0] stays readable.
                if(value.Count>0) valleyCount = value;
            }
        }
        #endregion

        #endregion

        public List<string> ValleySides
        {
            get { return new List<string>() { "U" }; }
        }

        /// <summary>
        /// The valley runs along the same hypotenuse as the edge, so both always give the same
        /// length.
        /// </summary>
        public override double CalculateValleys()
        {
            // This is the same formula as CalculateEdges; legs 6 and 8 give 10.
            return Math.Sqrt(Math.Pow(Lengths[0], 2) + Math.Pow(Lengths[1], 2));
        }

        #endregion

        #region ILength
        List<double> lengths;
        public List<double> Lengths
        {
            get
            {
                // Two zeros by default, so every Calculate method can read indexes 0 and 1 on a
                // new shape and returns 0.
                if (lengths == null)
                    lengths = new List<double> { 0, 0 };
                return lengths;
            }
            set
            {
                // Lists whose size is not two are ignored, so the previous lengths stay.
                if (value.Count == LengthCount)
                    lengths = value;
            }
        }
        public int LengthCount
        {
            // The Lengths setter compares against this, so a three-value list, for example, leaves
            // the old lengths in place.
            get { return 2; }
        }

        #endregion

        #region ISides
        public List<string> Sides
        {
            // Only the entered legs are listed, in the order of Lengths: A is Lengths[0] and B is
            // Lengths[1].
            get { return new List<string>() { "A", "B" }; }
        }
        #endregion

        #region IAreaCalculable
        public double Area
        {
            get
            {
                // The area is recalculated on each read until a value is entered by hand.
                if (!Sealed)
                    SealedArea = CalculateArea();

                // Once sealed, changes to Lengths or Count no longer change the returned value.
                return SealedArea;
            }
            set
            {
                // Entering an area fixes it, and the calculated value is no longer used.
                Sealed = true;
                SealedArea = value;
            }
        }
        /// <summary>
        /// Only Area writes this: it holds the last calculated value while unsealed and the entered
        /// one after.
        /// </summary>
        private double SealedArea { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Half of leg times leg, times Count, e.g. 3 × 4 × 0.5 × 2 = 12.
        /// </summary>
        public override double CalculateArea()
        {
            // Count multiplies the face area, so Count 0 gives 0 whatever the legs.
            return Lengths[0] * Lengths[1] * 0.5 * Count; ;
        }
    }
}
