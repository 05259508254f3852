namespace GarbeVia.BusinessLayer.Calculables
{
    /// <summary>
    /// Interface, ktorý zaručuje, že korešpondujúci objekt je možné spracovať pomocou kalkulačných modulov
    /// </summary>
    public interface IAreaCalculable
    {

        /// <summary>
        /// Sčítaná plocha
        /// </summary>
        double Area { get; set; }

        /// <summary>
        /// Odčítaná plocha
        /// </summary>
        double SubtractableArea { get; }

        /// <summary>
        /// Spočíta výslednú plochu (na zaklade atributov korešpondujúceho objektu)
        /// </summary>
        double CalculateArea();

        /// <summary>
        /// Spočíta odčítanú plochu (na zaklade atributov korešpondujúceho objektu)
        /// </summary>
        double CalculateSubtractableArea();

    }
}
