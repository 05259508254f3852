using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Repositories
{

    /// <summary>
    /// Rozhranie predpisuje štruktúru takého repozitáru pre informácie o výpočtoch.
    /// </summary>
    public interface ICalculationRepository
    {
        /// <summary>
        /// Vráti všetky výpočty ako slovník dvojíc idProduktu : inštancia výpočtu.
        /// Implementuje pattern singleton.
        /// </summary>
        /// <returns>Slovník dvojíc idProduktu : inštancia výpočtu.</returns>
        List<KeyValuePair<String, ICalculation>> GetAll();

        /// <summary>
        /// Vráti pre daný produkt objekt s príslušnou implementáciou výpočtu a aj s overridovanou metódou vykonávajúcu
        /// výpočet.
        /// </summary>
        /// <param name="catalogId">Katalógové číslo produktu.</param>
        /// <returns>Inštancia s triedy implementujúcej rozhranie <see cref="ICalculation"/>.</returns>
        ICalculation GetCalculationByCatalogId(string catalogId);

        /// <summary>
        /// Gets or sets the assembly type.
        /// </summary>
        /// <value>The assembly type.</value>
        Type TypeReference { get; set; }

    }

}
