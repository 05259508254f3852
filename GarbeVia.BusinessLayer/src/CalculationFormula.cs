namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Predpis pre vykonanie výpočtu. Tejto zmene sa vypísuje všetok kód potrebný na výpočet - jeho implementácia je v
    /// aplikácii GarbeVia.
    /// </summary>
    /// <returns>Hodnota s typu <see cref="System.Double"/>.</returns>
    public delegate double CalculationFormula();
}
