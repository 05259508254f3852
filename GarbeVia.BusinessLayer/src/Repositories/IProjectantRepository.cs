using System;
using GarbeVia.BusinessLayer.Model;
using System.Linq;

namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Rozhranie predpisuje štruktúru repozitáru projektantov pre rozdielne operácie nad entitami <see cref="GarbeVia.BusinessLayer.Model.Projectant"/>.
    /// </summary>
    public interface IProjectantRepository
    {

        /// <summary>
        /// Vytvorí a vráti novú inštanciu projektanta (<see cref="GarbeVia.BusinessLayer.Model.Projectant"/>).
        /// </summary>
        /// <returns>Nová inštancia projektanta (<see cref="GarbeVia.BusinessLayer.Model.Projectant"/>).</returns>
        Projectant Create();

        /// <summary>
        /// Vráti projektanta na základe jeho ID záznamu v dátovom kontexte.
        /// </summary>
        /// <param name="id">ID projektanta.</param>
        /// <returns>Projektant alebo null, ak nie je nájdený.</returns>
        Projectant Get(Guid id);

        /// <summary>
        /// Vráti projektanta na základe jeho identifikačného čísla organizácie (IČO) záznamu v dátovom kontexte.
        /// </summary>
        /// <param name="projectantIco"></param>
        /// <returns></returns>
        Projectant GetByICO(String projectantIco);

        /// <summary>
        /// Vráti všetky entity <see cref="GarbeVia.BusinessLayer.Model.Projectant"/> v databáze.
        /// </summary>
        /// <returns>Všetky entity <see cref="GarbeVia.BusinessLayer.Model.Projectant"/> v databáze.</returns>
        IQueryable<Projectant> GetAll();

        /// <summary>
        /// Pridá/aktualizuje projektanta do/v dátovom kontexte.
        /// </summary>
        /// <param name="projectant">Inštancia projektanta pre uloženie do kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak projektant nemôže byť uložený.</exception>
        void Save(Projectant projectant);

        /// <summary>
        /// Odstráni projektanta z dátového kontextu.
        /// </summary>
        /// <param name="projectant">Inštancia projektanta pre odstránenie z kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak projektant nemôže byť odstránený.</exception>
        void Remove(Projectant projectant);
    }

}
