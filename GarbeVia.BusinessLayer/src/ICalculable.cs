using System;

namespace GarbeVia.BusinessLayer
{

    /// <summary>
    /// Rozhranie informujúce, že daný objekt je schopný vykonávať výpočty. Predpisuje implementáciu prílušných
    /// výpočnátých hodnôt.
    /// </summary>
    public interface ICalculable
    {
        /// <summary>
        /// Gets or sets the calculation delegate (= method).
        /// </summary>
        CalculationFormula Calculation
        {
            // The delegate that produces the value when a calculation runs.
            get;
            set;
        }

        /// <summary>
        /// Výpočná hodnota. Táto hodnota sa používa pri výpočtoch pokiaľ nie je daná tri pravidlami.
        /// </summary>
        Double Value
        {
            // Input value used in calculations unless rules decide it.
            get;
            set;
        }

        /// <summary>
        /// Uzatvorená hodnota uchováva výslednú hodnotu po vykonaní výpočtu.
        /// </summary>
        Double SealedValue
        {
            // Holds the result after the calculation has run, kept apart from the input Value.
            get;
            set;
        }

        /// <summary>
        /// Parent for this calculation - Used for each but surfaces where it is the order itself. Removes the need to
        /// have a separate reference on the order.
        /// </summary>
        CalculableBase Parent
        {
            // The order itself is the parent for everything except surfaces.
            get;
            set;
        }

    }

}
