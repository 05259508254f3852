using System;
using GarbeVia.BusinessLayer.Model;
using System.Linq;

namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Rozhranie predpisuje štruktúru repozitáru užívateľov pre rozdielne operácie nad entitami <see cref="GarbeVia.BusinessLayer.Model.User"/>.
    /// </summary>
    public interface IUserRepository
    {

        /// <summary>
        /// Vytvorí a vráti novú inštanciu regulárneho používateľa (<see cref="GarbeVia.BusinessLayer.Model.User"/>).
        /// </summary>
        /// <returns>Nová inštancia regulárneho používateľa (<see cref="GarbeVia.BusinessLayer.Model.User"/>).</returns>
        User Create();

        /// <summary>
        /// Vráti užívateľa na základe jeho ID pre dátový kontext.
        /// </summary>
        /// <param name="id">ID používateľa.</param>
        /// <returns>Používateľ alebo null, ak nie je nájdený.</returns>
        User Get(Guid id);

        /// <summary>
        /// Vráti užívateľa na základe jeho prihlasovacieho mena pre dátový kontext.
        /// </summary>
        /// <param name="login">Prihlasovacie meno používateľa.</param>
        /// <returns>Používateľ alebo null, ak nie je nájdený.</returns>
        User Get(String login);

        /// <summary>
        /// Vráti všetky entity <see cref="GarbeVia.BusinessLayer.Model.User"/> v databáze.
        /// </summary>
        /// <returns>Všetky entity <see cref="GarbeVia.BusinessLayer.Model.User"/> v databáze.</returns>
        IQueryable<User> GetAll();

        /// <summary>
        /// Pridá/aktualizuje použivateľa do/v dátovom kontexte.
        /// </summary>
        /// <param name="user">Inštancia používateľa pre uloženie do kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak používateľ nemôže byť uložený.</exception>
        void Save(User user);

        /// <summary>
        /// Odstráni používateľa z dátového kontextu.
        /// </summary>
        /// <param name="user">Inštancia používateľa pre odstránenie z kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak používateľ nemôže byť odstránený.</exception>
        void Remove(User user);

        /// <summary>
        /// Checks a login name and plain password against the stored hash and returns the matching
        /// user, or null when the name is unknown or the password does not match. Implementations
        /// receive the password unhashed and hash it themselves before comparing, so callers must
        /// not pass a hash in.
        /// </summary>
        User Validate(String login, String password);

    }

}
