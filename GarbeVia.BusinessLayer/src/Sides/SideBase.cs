/*
 * Holds one measured side, whose value comes either from a bound formula or from a stored number.
 */
using System;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Sides
{
    [Serializable]
    public class SideBase : ICalculable
    {
        public CalculationFormula Calculation { get; set; }
        private double mvalue;

        /// <summary>
        /// When a formula is bound and the parent is unsealed, each read recomputes the value and
        /// caches it in SealedValue.
        /// </summary>
        public double Value
        {
            get
            {
                if (Calculation == null)
                    return SealedValue;
                else
                    return Parent.Sealed ? SealedValue : SealedValue = Calculation();
            }
            set
            {
                // A manual write seals the whole parent, so every formula-bound side of that
                // parent stops recomputing.
                if (Parent != null) Parent.Sealed = true;
                SealedValue = value;
            }
        }

        public double SealedValue
        {
            get { return mvalue; }
            set { mvalue = value; }
        }

        public CalculableBase Parent { get; set; }
    }
}
