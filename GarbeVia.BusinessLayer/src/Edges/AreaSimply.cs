/*
 * Calculable item described only by a single area value.
 */
using System;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class AreaSimply : CalculableBase, Calculables.IAreaCalculable
    {
        private double area;
        /// <summary>
        /// Area of side in millimetres.
        /// </summary>
        public double Area
        {
            get { return area; }
            set { area = value; }
        }
    }
}
