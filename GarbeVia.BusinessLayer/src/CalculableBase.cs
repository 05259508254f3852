using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Calculable base.
    /// </summary>
    [Serializable]
    public class CalculableBase
    {
        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateArea()
        {
            // Every measure in the base returns 0. A shape overrides only the measures that apply
            // to it, and the rest read as zero.
            return 0;
        }

        /// <summary>
        /// Calculates the length of the ridge.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateRidgeLength()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the length of the gutter.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateGutterLength()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the length of the left gable.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateGableLeft()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the length of the right gable.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateGableRight()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the edges.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateEdges()
        {
            return 0;
        }
        
        /// <summary>
        /// Calculates the valleys.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateValleys()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the board.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateBoard()
        {
            return 0;
        }

        /// <summary>
        /// Calculates the width, in which the boarding can be substracted.
        /// </summary>
        /// <returns></returns>
        public virtual double CalculateSubtractableArea()
        {
            // Per the summary, this gives the width over which boarding may be subtracted, despite
            // the "Area" name.
            return 0;
        }

        /// <summary>
        /// Gets the subtractable area.
        /// </summary>
        /// <value>The subtractable area.</value>
        public double SubtractableArea
		{
			// This is recomputed on every read and never cached, so an override's cost is paid on
			// each access.
			get { return CalculateSubtractableArea(); }
		}

		private int count = 0;
        public int Count
        {
			get { return count; }
			set { count = value; }
        }

		private int shapeNumber;
		public int ShapeNumber 
		{
			get { return shapeNumber; }
			set { shapeNumber = value; }
		}

		private bool sealed_;
		public bool Sealed 
		{
			get { return sealed_; }
			set { sealed_ = value; }
		}

		private bool foil_;
		public bool Foil 
		{
			get { return foil_; }
			set { foil_ = value; }
		}

        /// <summary>
        /// Creates the property list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="count">The count.</param>
        /// <param name="formula">The formula.</param>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        internal List<T> CreatePropertyList<T>(int count, CalculationFormula formula, CalculableBase parent) where T : ICalculable, new()
        {
            // This builds count fresh items. A count of zero or less gives an empty list, because
            // the loop never runs.
            List<T> newList = new List<T>();
            for (int i = 0; i < count; i++)
            {
                // All items share the same formula and parent references. The initializer assigns
                // them after T's parameterless constructor, so that constructor sees neither.
                newList.Add(new T() { Calculation = formula, Parent = parent });
            }
            return newList;
        }
    }
}
