using System.Reflection;

namespace GarbeVia.BusinessLayer
{

    /// <summary>
    /// Rozhranie pre metódu výpočtu. Ukladá sa ako atribút tzv. postupného výpočtu.
    /// </summary>
    public interface ICalculation
    {
        /// <summary>
        /// Metóda priamo vykonaná pri výpočtu.
        /// </summary>
        /// <param name="order">Inštancia objednávky.</param>
        /// <returns>Výsledná hodnota, typ double.</returns>
        double PerformCalculation(Order order, bool foilConsumption = false);

        /// <summary>
        /// Referencia na overridovanú metódu vykonávajúcu výpočet.
        /// </summary>
        MethodInfo CalculationPerformer { get; set; }

    }

}
