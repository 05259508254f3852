using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu kalkulačného servisu pre výpočty v aplikácií.
    /// </summary>
    public interface ICalculationService : IService
    {
        /// <summary>
        /// Získa výpočet pre konkrétny produkt pomocou repozitáru. Pre jeden typ produktu by nemali existovať
        /// viacnásobné výpočty.
        /// </summary>
        /// <param name="product">Inštancia produktu.</param>
        /// <returns>Inštancia implementácie rozrhania s výpočtom.</returns>
        ICalculation GetCalculation(Product product);

        /// <summary>
        /// Vykoná všetky výpočty pre danú objednávku.
        /// </summary>
        /// <param name="order">Objednávka.</param>
        void PerformCalculations(ref Order order, bool foilConsumption = false);

        /// <summary>
        /// Aktuálny typ používaného repozitáru pre výpočty.
        /// </summary>
        ICalculationRepository ActualRepository { get; set; }
    }
}
