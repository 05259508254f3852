/*
 * Models a shape with two measured lengths, A and B, from which its ridge, gutter, gable, edge and
 * board members are derived. Each feature pairs a count list, lazily defaulted to a single zero,
 * with a property list built once, on first read, by CreatePropertyList from that count's first
 * element and a delegate to the feature's Calculate method. Ridge, gutter and board lengths are
 * Lengths[0]. Left gable, right gable and edge lengths are Lengths[1]. Area is Lengths[0] *
 * Lengths[1] * Count, recalculated on each read unless Sealed is set, which assigning Area does.
 */
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Shapes
{
    [Serializable()]
    public class RectangleShape : ShapeBase, IRidge, IGutter, IGable, ILength, IAreaCalculable, IEdge, IBoard
    {
        #region Sides Interface
        #region Sides Properties
        
        #region IRidge

        #region RidgeCount
        /// <summary>
        /// Only element 0 is read, as the number of ridge entries handed to CreatePropertyList; a
        /// null field is replaced on read by a one-element list holding zero.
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
            set {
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
                // Built only when the field is null, so RidgeCount must hold the wanted count
                // before the first read; later count changes need RidgeProperty set to null or
                // replaced to take effect.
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
            // A new list is returned on each read, so editing it does not affect this shape.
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

        #region IGable

        #region GableLeftProperty
        List<SideBase> gableLeftProperty;
        public List<SideBase> GableLeftProperty
        {
            get
            {
                // Reads GableLeftCount[0] on the first access; assigning an empty GableLeftCount
                // before that would make this index fail, since that setter accepts any list.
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
                // The right gable is built independently of the left one, with its own count and
                // cache, even though both delegates yield the same length.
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
        /// <summary>
        /// Left and right gable counts are separate lists, so the two sides can have different
        /// numbers of entries while sharing one length formula.
        /// </summary>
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
            get { return new List<string>() { "B" }; }
        }
        public List<string> GableRightSides
        {
            get { return new List<string>() { "B" }; }
        }
        
        /// <summary>
        /// Both gable lengths are side B: with Lengths [6, 2.5] the left and right gables each
        /// return 2.5.
        /// </summary>
        public override double CalculateGableLeft()
        {
            return Lengths[1];
        }

        public override double CalculateGableRight()
        {
            return Lengths[1];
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
        /// The edge follows side B, not a diagonal, so with Lengths [6, 2.5] it returns 2.5.
        /// </summary>
        public override double CalculateEdges()
        {
            return Lengths[1];
        }

        public List<string> EdgeSides
        {
            get { return new List<string>() { "B" }; }
        }

        #region IBoard

        #region BoardProperty
        List<SideBase> boardProperty;
        public List<SideBase> BoardProperty
        {
            get
            {
                // Cached like the other feature lists, so BoardCount must be set before
                // BoardProperty is first read.
                if (boardProperty == null)
                    boardProperty = this.CreatePropertyList<SideBase>(BoardCount[0], new CalculationFormula(CalculateBoard), this);
                return boardProperty;
            }
            set
            {
                boardProperty = value;
            }
        }
        #endregion
        
        #region BoardCount
        List<int> boardCount;
        public List<int> BoardCount
        {
            get
            {
                if (boardCount == null)
                    boardCount = new List<int>() { 0 };
                return boardCount;
            }
            set
            {
                boardCount = value;
            }
        }
        #endregion

        /// <summary>
        /// Boards follow side A, giving the same value as the ridge and gutter: with Lengths [6,
        /// 2.5] it returns 6.
        /// </summary>
        public override double CalculateBoard()
        {
            return Lengths[0];
        }
        #endregion

        public List<string> BoardSides
        {
            get { return new List<string>() { "A" }; }
        }

        #endregion

        #region ILength
        List<double> lengths;
        public List<double> Lengths
        {
            get
            {
                // Defaults to two zeros so every Calculate method can index Lengths[0] and
                // Lengths[1] before any values are assigned.
                if (lengths == null)
                    lengths = new List<double> { 0, 0 };
                return lengths;
            }
            set
            {
                // A list whose size differs from LengthCount is dropped without error and the old
                // lengths stay, so indexes 0 and 1 remain valid.
                if (value.Count == LengthCount)
                    lengths = value;
            }
        }
        public int LengthCount
        {
            get { return 2; }
        }

        #endregion

        #region ISides
        public List<string> Sides
        {
            get { return new List<string>() { "A", "B" }; }
        }
        #endregion

        #region IAreaCalculable
        public double Area
        {
            get
            {
                // While not sealed, every read recomputes and stores the area, so changes to
                // Lengths or Count show up immediately.
                if (!Sealed)
                    SealedArea=CalculateArea();

                return SealedArea;
            }
            set
            {
                // Assigning an area seals it, so later reads return this value and no longer
                // follow Lengths, as long as Sealed remains true.
                Sealed = true;
                SealedArea = value;
            }
        }
        private double SealedArea{ get; set; }
        #endregion

        #endregion

        /// <summary>
        /// Multiplies both sides by Count: Lengths [4, 2.5] with Count 3 gives 4 * 2.5 * 3 = 30.
        /// </summary>
        public override double CalculateArea()
        {
            return Lengths[0] * Lengths[1] * Count; ;
        }
    }
}
